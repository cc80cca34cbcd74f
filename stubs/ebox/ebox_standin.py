#!/usr/bin/env python3
"""Stand-in for the E-Box (the experiment box) on USB, for eboxusb.USBContext.

The real box is a USB HID device (a hidraw file on Linux, 64-byte reports). This stand-in serves a
pty in raw mode and links its path at DEVICE (config.ini [Usb] Device): the client writes each
output report as 65 bytes (report id 0 and 64 data bytes) and reads 64-byte input reports.

The reports the client writes carry the command frames of eboxcore.route.ByteCmdManager, one after
another, the last report padded with zeros. The box:
  - on the scan command reports the hardware ids of its modules, again every second until the
    stop-scan command; each input report is [sequence 1..n] [up to 6 records of 9 bytes: the 8-byte
    id (little endian) and the 1-based position] [zero padding] [n in byte 63];
  - on the reset command opens every relay, on a routing frame takes its relay bytes, and on the
    source-mode frame takes the mode;
  - after each command writes its state as JSON to STATE (default DEVICE.json) for tests and users:
    {"scanning", "scans" (id sets sent), "resets", "sourceMode", "relays" (hex of the relay image's data)}.

Start: python3 stubs/ebox/ebox_standin.py [--device PATH] [--state FILE] [--module POS:ID ...]
Without --module the box holds the two modules of the sys.db seed (003_eboxcore/sys.sql).
"""
import argparse
import fcntl
import json
import os
import pty
import select
import signal
import struct
import sys
import termios
import time
import tty

REPORT = 64
RECORDS_PER_REPORT = 6
# The frames of eboxcore.route.ByteCmdManager: FF 01 <command> <data> EE, data length fixed per command.
PREFIX, SUFFIX, DEVICE = 0xFF, 0xEE, 0x01
CMD_SCAN, CMD_RESET, CMD_SOURCE_MODE, CMD_RELAY = 0x01, 0x02, 0x04, 0x05
RELAY_DATA_LENGTH = 164 + 64 * 16 * 2 - 3
FRAME_LENGTH = {CMD_SCAN: 5, CMD_RESET: 5, CMD_SOURCE_MODE: 5, CMD_RELAY: RELAY_DATA_LENGTH + 4}
SEED_MODULES = ["1:-4107282860161826559", "2:-7061644215716871679"]


class Box:
    def __init__(self, modules, state_file):
        self.modules = sorted((int(p), int(i)) for p, i in (m.split(":", 1) for m in modules))
        self.state_file = state_file
        self.scanning = False
        self.scans = 0
        self.resets = 0
        self.source_mode = None
        self.relays = bytes(RELAY_DATA_LENGTH)
        self.next_scan = None
        self.pending = b""
        self.save()

    def scan_reports(self):
        records = [struct.pack("<qB", hid, pos) for pos, hid in self.modules]
        chunks = [records[i:i + RECORDS_PER_REPORT] for i in range(0, len(records), RECORDS_PER_REPORT)] or [[]]
        reports = []
        for seq, chunk in enumerate(chunks, 1):
            body = bytes([seq]) + b"".join(chunk)
            reports.append(body + bytes(REPORT - 1 - len(body)) + bytes([len(chunks)]))
        return reports

    def feed(self, report):
        """Takes one output report's 64 data bytes; runs every whole frame in them."""
        self.pending += report
        self.pending = self.run_frames(self.pending)
        self.save()

    def run_frames(self, data):
        """Runs the whole frames at the start of data and returns the rest (an unfinished frame).
        Bytes outside a frame (the zero padding of a report) are skipped."""
        while data:
            if data[0] != PREFIX:
                data = data[1:]
                continue
            if len(data) < 3:
                return data
            length = FRAME_LENGTH.get(data[2])
            if data[1] != DEVICE or length is None:
                data = data[1:]
                continue
            if len(data) < length:
                return data
            frame, data = data[:length], data[length:]
            if frame[-1] != SUFFIX:
                data = frame[1:] + data
                continue
            cmd, body = frame[2], frame[3:-1]
            if cmd == CMD_SCAN:
                self.scanning = body[0] == 1
                self.next_scan = 0.0 if self.scanning else None
            elif cmd == CMD_RESET:
                self.resets += 1
                self.relays = bytes(RELAY_DATA_LENGTH)
            elif cmd == CMD_SOURCE_MODE:
                self.source_mode = body[0]
            elif cmd == CMD_RELAY:
                self.relays = body
        return data

    def save(self):
        state = {"scanning": self.scanning, "scans": self.scans, "resets": self.resets,
                 "sourceMode": self.source_mode, "relays": self.relays.hex().upper()}
        tmp = self.state_file + ".tmp"
        with open(tmp, "w") as f:
            json.dump(state, f)
        os.replace(tmp, self.state_file)


def main():
    ap = argparse.ArgumentParser(description="E-Box USB stand-in")
    ap.add_argument("--device", default="/tmp/ebox-hidraw")
    ap.add_argument("--state")
    ap.add_argument("--module", action="append", help="POS:HARDWAREID (Int64 as in tb_cmpt_mid)")
    args = ap.parse_args()
    box = Box(args.module or SEED_MODULES, args.state or args.device + ".json")

    master, slave = pty.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(args.device):
        os.remove(args.device)
    os.symlink(os.ttyname(slave), args.device)

    def stop(*_):
        if os.path.islink(args.device):
            os.remove(args.device)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("E-Box stand-in on", args.device, flush=True)

    buf = b""
    while True:
        ready, _, _ = select.select([master], [], [], 0.1)
        if ready:
            try:
                buf += os.read(master, 4096)
            except BlockingIOError:
                pass
            while len(buf) >= REPORT + 1:
                box.feed(buf[1:REPORT + 1])
                buf = buf[REPORT + 1:]
        if box.next_scan is not None and time.monotonic() >= box.next_scan:
            box.next_scan = time.monotonic() + 1.0
            reports = b"".join(box.scan_reports())
            queued = struct.unpack("i", fcntl.ioctl(slave, termios.FIONREAD, b"\0\0\0\0"))[0]
            if queued + len(reports) <= 1024:  # else nobody reads the device: drop this scan
                os.write(master, reports)
                box.scans += 1
                box.save()


if __name__ == "__main__":
    main()
