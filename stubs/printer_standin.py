#!/usr/bin/env python3
"""Stand-in for the printer, a device: not the real printer or its firmware.

It listens on 127.0.0.1 (TCP, port 9100 by default) and on a pseudo-terminal that a COM or
USB printer can be pointed at (--pty names a link to it). It keeps its state (model, serial
number, firmware version, mileage, protocol, settings) in a JSON file, answers the commands
in COMMANDS below from that state, stores the files and raw data written to it, and logs
every command it receives in commands.log.

    python3 stubs/printer_standin.py [--port 9100] [--pty /tmp/printer-pty]
                                     [--state FILE] [--dir printer-standin]
"""
import argparse
import binascii
import json
import os
import re
import select
import socket
import struct
import threading
import time
import tty
import zlib

DEFAULT_STATE = {
    "model": "HLP106B",
    "serial_no": "HLP3150001",
    "produce_date": "20240315",
    "version": [1, 3, 0],
    "mileage": 100000,
    "protocol": "TSPL",
    "speed": 4,
    "density": 8,
    "learn_flag": 1,
}

X1_SEED = 0x35769521
X1_CONFIG_PAGE, X1_FACTORY_RESET, X1_UPDATE = 27, 34, 0x30
QUIET = 1.0  # seconds without a byte that end raw data


def crc32_update(crc, data):
    """CRC-32 (reflected polynomial 0xEDB88320) continued from crc, as the X1 frames carry:
    zlib's CRC-32 without its inversions."""
    return zlib.crc32(data, crc ^ 0xFFFFFFFF) ^ 0xFFFFFFFF


def crc16(data):
    """CRC-16/XMODEM (polynomial 0x1021, start 0), as the YModem blocks carry."""
    return binascii.crc_hqx(data, 0)


class Printer:
    """The state, the log and the stored files, shared by every connection."""

    def __init__(self, state_file, folder):
        self.lock = threading.Lock()
        self.state_file = state_file
        self.folder = folder
        os.makedirs(os.path.join(folder, "files"), exist_ok=True)
        self.state = dict(DEFAULT_STATE)
        if os.path.exists(state_file):
            with open(state_file) as f:
                self.state.update(json.load(f))
        self.save()

    def save(self):
        with open(self.state_file, "w") as f:
            json.dump(self.state, f, indent=1)

    def set(self, key, value):
        with self.lock:
            self.state[key] = value
            self.save()

    def log(self, name, detail=""):
        with self.lock, open(os.path.join(self.folder, "commands.log"), "a") as f:
            f.write("%s %s %s\n" % (time.strftime("%H:%M:%S"), name, detail))

    def store(self, name, data):
        with open(os.path.join(self.folder, "files", os.path.basename(name)), "wb") as f:
            f.write(data)
        self.log("FILE", "%s %d" % (name, len(data)))

    def raw(self, data):
        with self.lock, open(os.path.join(self.folder, "raw.bin"), "ab") as f:
            f.write(data)


class Closed(Exception):
    pass


class Session:
    """One connection: reads commands from a byte stream and answers them."""

    def __init__(self, printer, recv, send):
        self.p = printer
        self.recv = recv          # recv(timeout) -> bytes, b"" on timeout; raises Closed
        self.send = send
        self.buf = b""
        self.page = []

    def fill(self, n, timeout=10.0):
        """True once the buffer holds n bytes; False when none came within timeout."""
        while len(self.buf) < n:
            data = self.recv(timeout)
            if not data:
                return False
            self.buf += data
        return True

    def take(self, n):
        if not self.fill(n):
            raise Closed()
        data, self.buf = self.buf[:n], self.buf[n:]
        return data

    def starts(self, prefix):
        """Whether the stream starts with prefix, waiting briefly for the rest of it."""
        while len(self.buf) < len(prefix) and prefix.startswith(self.buf):
            if not self.fill(len(self.buf) + 1, 0.5):
                return False
        return self.buf.startswith(prefix)

    def until(self, end):
        """The bytes up to end (dropped from the stream), without end."""
        while end not in self.buf:
            if not self.fill(len(self.buf) + 1):
                raise Closed()
        i = self.buf.index(end)
        data, self.buf = self.buf[:i], self.buf[i + len(end):]
        return data

    def line(self):
        return self.until(b"\r\n").decode("utf-8", "replace")

    def raw(self):
        """Bytes that start no command begin raw data, which runs on until the line goes quiet."""
        data, self.buf = self.buf, b""
        try:
            while self.fill(1, QUIET):
                data, self.buf = data + self.buf, b""
        finally:
            self.p.raw(data)
            self.p.log("RAW", "%d bytes" % len(data))

    def run(self):
        try:
            while True:
                if not self.buf and not self.fill(1, 3600):
                    continue
                for prefix, name, handler in COMMANDS:
                    if self.starts(prefix):
                        self.buf = self.buf[len(prefix):]
                        self.command = prefix
                        handler(self, name)
                        break
                else:
                    self.raw()
        except Closed:
            pass

    # Handlers: each gets the command's name once its prefix is taken from the stream.
    def done(self, name):
        self.p.log(name, self.command.hex(" "))

    def reply_mileage(self, name):
        self.p.log(name)
        self.send(struct.pack(">I", self.p.state["mileage"]))

    def reply_version(self, name):
        self.p.log(name)
        self.send(bytes(self.p.state["version"]))

    def reply_idsn(self, name):
        self.p.log(name)
        self.send(self.p.state["serial_no"].encode() + b"\r\n")

    def reply_protocol(self, name):
        self.p.log(name)
        self.send(b"\x01" if self.p.state["protocol"] == "ESC" else b"\x00")

    def clear_learn_flag(self, name):
        self.p.set("learn_flag", 0)
        self.p.log(name)

    def set_idsn(self, name):
        sn = self.line()
        self.p.set("serial_no", sn)
        self.p.log(name, sn)

    def gds_get(self, name):
        para = self.line()
        s = self.p.state
        values = {"mileage": s["mileage"], "mileage_reset": s["mileage"], "serial_no": s["serial_no"],
                  "version": "V" + ".".join(str(v) for v in s["version"]),
                  "factory_produce_time": s["produce_date"]}
        self.p.log(name, para)
        self.send(str(values.get(para, "")).encode() + b"\r\n")

    def gds_do(self, name):
        self.p.log(name, self.line())

    def esc_setting(self, name):
        fn, value = self.take(2)
        key = {0x31: "density", 0x32: "speed"}.get(fn)
        if key:
            self.p.set(key, value)
        self.p.log(name, "%s %d" % (key, value))

    def esc_text(self, name):
        text = self.until(b"\n\x1bd\x03").decode("utf-8", "replace")
        self.p.log(name, text)

    def tspl_cls(self, name):
        self.page = []
        self.p.log(name)

    def text(self, name):
        line = self.line()
        # TSPL: TEXT x,y,"font",rot,xm,ym,"text" (a " in text as \["])   CPCL: TEXT font size x y text
        m = re.match(r'\d+,\d+,"[^"]*",\d+,\d+,\d+,"((?:\\\["\]|[^"])*)"$', line)
        text = m.group(1).replace('\\["]', '"') if m else line.split(" ", 4)[-1]
        self.page.append(text)
        self.p.log(name, text)

    def print_page(self, name):
        self.line()
        self.p.log(name, "|".join(self.page))
        self.page = []

    def cpcl_label(self, name):
        self.page = []
        self.p.log(name, self.line())

    def zpl(self, name):
        block = self.until(b"^XZ").decode("utf-8", "replace")
        if self.starts(b"\r\n"):
            self.take(2)
        m = re.search(r"\^FD(.*?)\^FS", block)
        if m:
            self.p.log("PRINT", m.group(1))
        for code, key in (("PR", "speed"), ("MD", "density")):
            v = re.search(r"\^" + code + r"(\d+)", block)
            if v:
                self.p.set(key, int(v.group(1)))
                self.p.log(name, "%s %s" % (key, v.group(1)))

    def download(self, name):
        file_name = self.until(b'",').decode("utf-8", "replace")
        size = int(self.until(b","))
        self.p.log(name, file_name)
        self.p.store(file_name, self.take(size))

    def dfu(self, name):
        size = int(self.line())
        self.p.log(name, str(size))
        self.p.store("firmware.bin", self.take(size))

    def x1_frame(self, name):
        """0x02, command, 0, length, payload, CRC-32, 0x03; a frame that does not fit is raw data."""
        length = struct.unpack("<H", self.buf[2:4])[0] if self.fill(4, QUIET) else -1
        if length < 0 or not self.fill(length + 9, QUIET) or self.buf[length + 8] != 3 or \
                struct.unpack("<I", self.buf[length + 4:length + 8])[0] != crc32_update(X1_SEED, self.buf[4:length + 4]):
            self.buf = self.command + self.buf
            return self.raw()
        cmd, payload = self.buf[0], self.buf[4:length + 4]
        self.buf = self.buf[length + 9:]
        label = {X1_CONFIG_PAGE: "configuration page", X1_FACTORY_RESET: "factory reset",
                 X1_UPDATE: "update %d bytes" % length}.get(cmd, "cmd %d" % cmd)
        self.p.log(name, label + " CRC ok")
        if cmd == X1_UPDATE:
            self.x1_file = getattr(self, "x1_file", b"") + payload
            if length == 0:
                self.p.store("x1-firmware.bin", self.x1_file)
                self.x1_file = b""

    def ymodem(self, name):
        """YModem receiver: stores the file named in block 0."""
        self.p.log(name)
        self.send(b"C")
        file_name, size, data, eot = None, 0, b"", False
        while True:
            if not self.fill(1):
                self.p.log("YMODEM", "timeout")
                return
            first = self.take(1)[0]
            if first == 0x04:  # EOT
                eot = True
                self.send(b"\x06C")
                continue
            block_len = 1024 if first == 0x02 else 128
            seq, inv = self.take(2)
            block = self.take(block_len)
            crc = struct.unpack(">H", self.take(2))[0]
            if seq != 255 - inv or crc != crc16(block):
                self.send(b"\x15")
                continue
            if seq == 0 and file_name is None:
                parts = block.split(b"\0")
                file_name, size = parts[0].decode(), int(parts[1].split(b" ")[0])
                self.send(b"\x06C")
            elif seq == 0 and eot:  # block numbers wrap: only the block 0 after EOT ends the batch
                self.send(b"\x06")
                self.p.store(file_name, data[:size])
                return
            else:
                data += block
                self.send(b"\x06")


def setting(key):
    """A handler for a text setting command: the number up to the line end is the value."""
    def handler(self, name):
        value = int(self.line())
        self.p.set(key, value)
        self.p.log(name, str(value))
    return handler


S = Session
# Every command the stand-in understands, checked in this order: the byte commands
# FormFunctionTest builds and the ones the library sends (BRITETO.Printer.Command).
COMMANDS = [
    (b"~WC\r\n", "CONFIG_PAGE ZPL", S.done),
    (b"~JC\r\n", "SENSOR_LEARN ZPL", S.done),
    (b"^XA~FAR,P^XZ\r\n", "FACTORY_RESET ZPL", S.done),
    (b"^XA~FAT,B^XZ\r\n", "DOT_TEST ZPL", S.done),
    (b"^XA~FAR,K^XZ\r\n", "RESTORE_KEY ZPL", S.done),
    (b"^XA", "ZPL SETTING", S.zpl),
    (b"SELFTEST\r\n", "CONFIG_PAGE", S.done),
    (b"\x1d\x28\x41\x02\x00\x00\x02", "CONFIG_PAGE ESC", S.done),
    (b"\x1b\x1b\x00", "CONFIG_PAGE X3", S.done),
    (b"\x02", "X1_FRAME", S.x1_frame),
    (b"GAPDETECT\r\n", "SENSOR_LEARN GAP", S.done),
    (b"ZZZLEARN\r\n", "SENSOR_LEARN", S.done),
    (b"\x1b!R", "FACTORY_RESET", S.done),
    (b"\x1dsetr", "FACTORY_RESET X3", S.done),
    (b"\x1d\x66\xff\xff", "LABEL_POSITION", S.done),
    (b"ZZZDENSITYTST\r\n", "DOT_TEST", S.done),
    (b"ZZZGETJOURNEY\n\r", "GET_MILEAGE", S.reply_mileage),
    (b"ZZZGETVERSION\n\r", "GET_VERSION", S.reply_version),
    (b"ZZZGETIDSN\n\r", "GET_IDSN", S.reply_idsn),
    (b"ZZZGETPROTOCOL\n\r", "GET_PROTOCOL", S.reply_protocol),
    (b"ZZZSETIDSN ", "SET_IDSN", S.set_idsn),
    (b"ZZZCLSLEARN\r\n", "CLEAR_LEARN_FLAG", S.clear_learn_flag),
    (b"ZZZGDS GET ", "GDS_GET", S.gds_get),
    (b"ZZZGDS DO ", "GDS_DO", S.gds_do),
    (b"ZZZDFU ", "DFU", S.dfu),
    (b"ZZZYMODEM\r\n", "YMODEM_START", S.ymodem),
    (b"\x1d\x28\x4b\x02\x00", "ESC SETTING", S.esc_setting),
    (b"\x1b@", "PRINT", S.esc_text),
    (b"SPEED ", "SPEED", setting("speed")),
    (b"DENSITY ", "DENSITY", setting("density")),
    (b"! U1 SPEED ", "SPEED", setting("speed")),
    (b"! U1 TONE ", "DENSITY", setting("density")),
    (b"! 0 ", "CPCL_LABEL", S.cpcl_label),
    (b"CLS\r\n", "CLS", S.tspl_cls),
    (b"TEXT ", "TEXT", S.text),
    (b"PRINT", "PRINT", S.print_page),
    (b'DOWNLOAD "', "DOWNLOAD", S.download),
]


def serve_tcp(printer, server):
    while True:
        conn, _ = server.accept()

        def recv(timeout, conn=conn):
            conn.settimeout(timeout)
            try:
                data = conn.recv(4096)
            except socket.timeout:
                return b""
            except OSError:
                raise Closed()
            if not data:
                raise Closed()
            return data

        threading.Thread(target=lambda c=conn, r=recv: (Session(printer, r, c.sendall).run(), c.close()),
                         daemon=True).start()


def open_pty(link):
    """A pseudo-terminal in raw mode, with link pointing at the end the program opens."""
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    return master, slave


def serve_pty(printer, master):
    def recv(timeout):
        if not select.select([master], [], [], timeout)[0]:
            return b""
        return os.read(master, 4096)

    def send(data):
        os.write(master, data)

    # The slave end stays open here so the terminal lives on between the program's opens; a
    # session that ends (a command that stalled) is followed by a new one, as on TCP.
    while True:
        Session(printer, recv, send).run()


def main():
    ap = argparse.ArgumentParser(description="Printer stand-in")
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=9100)
    ap.add_argument("--pty", help="link to create to the pseudo-terminal (COM or USB setting)")
    ap.add_argument("--dir", default="printer-standin", help="folder for the log and stored files")
    ap.add_argument("--state", help="state file (default: DIR/state.json)")
    args = ap.parse_args()
    printer = Printer(args.state or os.path.join(args.dir, "state.json"), args.dir)
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind((args.host, args.port))
    server.listen(5)
    if args.pty:
        master, _slave = open_pty(args.pty)
        threading.Thread(target=serve_pty, args=(printer, master), daemon=True).start()
    print("printer stand-in on %s:%d%s" % (args.host, args.port, " and " + args.pty if args.pty else ""), flush=True)
    serve_tcp(printer, server)


if __name__ == "__main__":
    main()
