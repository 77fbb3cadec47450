/*
 * Each page instance holds one database connection: Page_Load opens it, and postback event
 * handlers such as the button click use it before Page_Unload closes it. The click handler inserts
 * the six text-box values as one row, rebinds the grid and empties the boxes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;


namespace DalleTro
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        /// <summary>
        /// Built from the connection string named ConnectionString in configuration each time a
        /// page object is created.
        /// </summary>
        SqlConnection con1 = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
        protected void Page_Load(object sender, EventArgs e)
        {
            if(con1.State == ConnectionState.Open)
            {
                con1.Close();
            }
            con1.Open();
        }

        // Gives con1 back to the pool once the page has rendered.
        protected void Page_Unload(object sender, EventArgs e)
        {
            con1.Close();
        }

        /// <summary>
        /// Runs after Page_Load in the same request, so con1 is already open here. With no column
        /// list, the six values fill VVV's columns in table order.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            SqlCommand insert = new SqlCommand("insert into VVV values (@v1, @v2, @v3, @v4, @v5, @v6)", con1);
            insert.Parameters.AddWithValue("@v1", TextBox1.Text);
            insert.Parameters.AddWithValue("@v2", TextBox2.Text);
            insert.Parameters.AddWithValue("@v3", TextBox3.Text);
            insert.Parameters.AddWithValue("@v4", TextBox4.Text);
            insert.Parameters.AddWithValue("@v5", TextBox5.Text);
            insert.Parameters.AddWithValue("@v6", TextBox6.Text);
            insert.ExecuteNonQuery();

            // Rebinding after the insert lets the grid show the new row in this response.
            GridView1.DataBind();

            TextBox1.Text ="";
            TextBox2.Text ="";
            TextBox3.Text ="";
            TextBox4.Text ="";
            TextBox5.Text ="";
            TextBox6.Text ="";

           
        }
    }
}
