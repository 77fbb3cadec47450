"""Stand-in for SQL Server, so that DalleTro runs here: not SQL Server itself.

It listens on 127.0.0.1, speaks the part of TDS 7.4 that the site's SqlClient uses, accepts any
login, and hands each statement and its parameters to SQLite in a data file, running the schema
file when that file is new.  Usage: sqlserver.py PORT DATA_FILE SCHEMA_FILE
"""
import os
import socketserver
import sqlite3
import struct
import sys

COLLATION = bytes.fromhex("0904d00034")  # Latin1_General_CI_AS
DONE_ERROR, DONE_COUNT = 0x02, 0x10


def done(status, count=0):
    return struct.pack("<BHHQ", 0xFD, status, 0, count)


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def nvarchar(value):
    if value is None:
        return b"\xff\xff"
    data = str(value).encode("utf-16-le")
    return struct.pack("<H", len(data)) + data


class Reader:
    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, n):
        self.pos += n
        return self.data[self.pos - n:self.pos]

    def unpack(self, fmt):
        return struct.unpack("<" + fmt, self.take(struct.calcsize("<" + fmt)))[0]

    def skip_all_headers(self):
        self.take(self.unpack("I") - 4)

    def nvarchar_value(self):
        max_length = self.unpack("H")
        self.take(5)  # collation
        if max_length != 0xFFFF:
            length = self.unpack("H")
            return None if length == 0xFFFF else self.take(length).decode("utf-16-le")
        if self.unpack("Q") == 0xFFFFFFFFFFFFFFFF:
            return None
        chunks = []
        while True:
            length = self.unpack("I")
            if not length:
                return b"".join(chunks).decode("utf-16-le")
            chunks.append(self.take(length))


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.db = sqlite3.connect(self.server.data_file, isolation_level=None)
        try:
            while True:
                kind, payload = self.receive()
                if kind is None:
                    return
                if kind == 0x12:
                    self.send(self.prelogin())
                elif kind == 0x10:
                    self.send(self.login())
                elif kind == 0x01:
                    reader = Reader(payload)
                    reader.skip_all_headers()
                    self.send(self.execute(payload[reader.pos:].decode("utf-16-le"), {}))
                elif kind == 0x03:
                    self.send(self.rpc(Reader(payload)))
        finally:
            self.db.close()

    def receive(self):
        kind, payload = None, b""
        while True:
            header = self.read(8)
            if len(header) < 8:
                return None, b""
            kind, status, length = struct.unpack(">BBH", header[:4])
            payload += self.read(length - 8)
            if status & 0x01:
                return kind, payload

    def read(self, n):
        data = b""
        while len(data) < n:
            part = self.request.recv(n - len(data))
            if not part:
                break
            data += part
        return data

    def send(self, payload, size=4096):
        chunks = [payload[i:i + size - 8] for i in range(0, len(payload), size - 8)] or [b""]
        for i, chunk in enumerate(chunks):
            last = i == len(chunks) - 1
            self.request.sendall(struct.pack(">BBHHBB", 0x04, last, len(chunk) + 8, 0, (i + 1) % 256, 0) + chunk)

    def prelogin(self):
        # VERSION and ENCRYPTION = 0x02 (not supported), so the login comes in clear
        return (struct.pack(">BHH", 0, 11, 6) + struct.pack(">BHH", 1, 17, 1) + b"\xff"
                + bytes([12, 0, 0, 0, 0, 0]) + b"\x02")

    def login(self):
        collation = bytes([7, len(COLLATION)]) + COLLATION + b"\x00"
        ack = b"\x01" + struct.pack(">I", 0x74000004) + b_varchar("sqlserver.py") + bytes([12, 0, 0, 0])
        return (b"\xe3" + struct.pack("<H", len(collation)) + collation
                + b"\xad" + struct.pack("<H", len(ack)) + ack + done(0))

    def rpc(self, reader):
        reader.skip_all_headers()
        if reader.unpack("H") != 0xFFFF or reader.unpack("H") != 10:
            return self.error("only sp_executesql is taken")
        reader.take(2)  # option flags
        values = []
        while reader.pos < len(reader.data):
            name = reader.take(reader.unpack("B") * 2).decode("utf-16-le")
            reader.take(1)  # status
            if reader.unpack("B") != 0xE7:
                return self.error("only NVARCHAR parameters are taken")
            values.append((name.lstrip("@"), reader.nvarchar_value()))
        statement = values[0][1]
        return self.execute(statement, dict(values[2:]))

    def execute(self, statement, parameters):
        try:
            cursor = self.db.execute(statement, parameters)
        except sqlite3.Error as error:
            return self.error(str(error))
        if cursor.description is None:
            return done(DONE_COUNT, max(cursor.rowcount, 0))
        columns = b"".join(b"\x00\x00\x00\x00\x01\x00\xe7\x40\x1f" + COLLATION + b_varchar(column[0])
                           for column in cursor.description)
        rows = cursor.fetchall()
        return (b"\x81" + struct.pack("<H", len(cursor.description)) + columns
                + b"".join(b"\xd1" + b"".join(nvarchar(value) for value in row) for row in rows)
                + done(DONE_COUNT, len(rows)))

    def error(self, message):
        body = (struct.pack("<IBB", 50000, 1, 16) + struct.pack("<H", len(message))
                + message.encode("utf-16-le") + b_varchar("sqlserver.py") + b_varchar("") + struct.pack("<I", 1))
        return b"\xaa" + struct.pack("<H", len(body)) + body + done(DONE_ERROR)


def main():
    port, data_file, schema_file = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    if not os.path.exists(data_file):
        with sqlite3.connect(data_file) as db, open(schema_file) as schema:
            db.executescript(schema.read())
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", port), Handler)
    server.daemon_threads = True
    server.data_file = data_file
    server.serve_forever()


if __name__ == "__main__":
    main()
