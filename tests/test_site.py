import os
import re
import signal
import sqlite3
import subprocess
import time
import urllib.parse
import urllib.request

import pytest

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
URL = "http://127.0.0.1:8080/WebForm1.aspx"
BOX = "ctl00$ContentPlaceHolder1$TextBox{}"
STAND_IN = "0100007F:C8E9"  # 127.0.0.1:51433 as /proc/net/tcp writes it


@pytest.fixture(scope="module")
def data_file(tmp_path_factory):
    data = str(tmp_path_factory.mktemp("site") / "vvv.db")
    site = subprocess.Popen([os.path.join(ROOT, "start"), data], start_new_session=True)
    try:
        for _ in range(120):
            try:
                urllib.request.urlopen(URL, timeout=60)
                break
            except OSError:
                assert site.poll() is None, "./start stopped"
                time.sleep(1)
        yield data
    finally:
        os.killpg(site.pid, signal.SIGTERM)
        site.wait()


def test_page_lists_stored_rows(data_file):
    with sqlite3.connect(data_file) as db:
        db.execute("INSERT INTO VVV VALUES ('r1', 'r2', 'r3', 'r4', 'r5', 'r6')")
    page = urllib.request.urlopen(URL).read().decode()
    for i in range(1, 7):
        assert f'id="ctl00_ContentPlaceHolder1_L{i}">V{i}</span>' in page
        assert f'name="{BOX.format(i)}"' in page
    assert 'value="Insert"' in page
    assert "<td>r1</td><td>r2</td><td>r3</td><td>r4</td><td>r5</td><td>r6</td>" in page


def test_page_views_give_their_connections_back(data_file):
    for _ in range(20):
        urllib.request.urlopen(URL).read()
    with open("/proc/net/tcp") as tcp:
        rows = [line.split() for line in tcp]
    assert sum(row[2] == STAND_IN and row[3] == "01" for row in rows) <= 2


def test_insert_stores_row_shows_it_and_empties_boxes(data_file):
    page = urllib.request.urlopen(URL).read().decode()
    form = dict(re.findall(r'<input type="hidden" name="([^"]+)" id="[^"]+" value="([^"]*)"', page))
    values = ["a1", "a2", "", "a4", "a5", "a6"]
    form.update({BOX.format(i): value for i, value in enumerate(values, 1)})
    form["ctl00$ContentPlaceHolder1$Button1"] = "Insert"
    page = urllib.request.urlopen(URL, urllib.parse.urlencode(form).encode()).read().decode()
    with sqlite3.connect(data_file) as db:
        assert db.execute("SELECT * FROM VVV").fetchall()[-1] == tuple(values)
    assert "<td>a1</td><td>a2</td><td>&nbsp;</td><td>a4</td><td>a5</td><td>a6</td>" in page
    boxes = re.findall(r'<input type="text"[^>]*>', page)
    assert len(boxes) == 6 and not any("value=" in box for box in boxes)
