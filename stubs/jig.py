#!/usr/bin/env python3
"""Stand-in for the jig hardware (the test jig with the 16-channel touch IC), for running MellaRio
on a machine without the jig. It opens a pseudo-terminal, prints the port to connect to, and
answers the jig's serial protocol (../shared/protocol.md) from its own state, which the program's
requests change. It is not the jig's firmware: the touch state comes from --touch, and the
percent and MFM values are made from it and the registers as the protocol page says."""
import argparse
import os
import pty
import select
import time
import tty

DEFAULT_REGS = {0x01: 0xFF, 0x02: 0xF1, 0x03: 0x07, 0x04: 0xD0, 0x31: 0x0A}
# RP channel codes: 01 CH_DM, 02..0A CH_1..CH_9, 0E..14 CH_10..CH_16
CHANNEL_CODES = [0x01] + list(range(0x02, 0x0B)) + list(range(0x0E, 0x15))
MFM_COLUMNS = 21
MFM_SLOTS = 13


class Jig:
    def __init__(self, touch):
        self.touch = touch
        self.reset()
        self.chip_id = 0x68
        self.relay = 0x80
        self.interval = 100
        self.i2c_speed = 400
        self.fw = "V1.00" + "20201201" + "TOUCH16"
        self.lib = "L1.02" + "20201105"
        self.monitoring = set()

    def reset(self):
        self.regs = {addr: DEFAULT_REGS.get(addr, 0) for addr in range(0x01, 0x60)}

    def answer(self, request):
        """Returns the answers to one request (without '@' and '#'); none for an unknown one."""
        code, data = request[:2], request[2:]
        if code in ("RT", "RP", "RO", "RM") and data in ("E", "D"):
            (self.monitoring.add if data == "E" else self.monitoring.discard)(code)
            return []
        if code == "RR":
            first, count = int(data[0:2], 16), int(data[2:4], 16)
            addrs = [a for a in range(first, first + count) if a in self.regs]
            return ["RR%02X" % len(addrs) + "".join("%02X%02X" % (a, self.regs[a]) for a in addrs)]
        if code == "RW":
            addr, value = int(data[0:2], 16), int(data[2:4], 16)
            self.regs[addr] = value
            return ["RWS%02X%02X%02X" % (addr, value, self.regs[addr])]
        if code == "RX":
            addr = int(data[0:2], 16)
            return ["RX%02X%02X" % (addr, self.regs.get(addr, 0))]
        if code == "RI":
            self.reset()
            return ["RI"]
        if code == "RH":
            self.chip_id = int(data[0:2], 16)
        if code in ("RC", "RH"):
            return [code + "%02X" % self.chip_id]
        if code == "MW":
            self.interval = int(data, 16)
        if code in ("MR", "MW"):
            return [code + "%04X" % self.interval]
        if code == "HP":
            self.i2c_speed = int(data, 16)
        if code in ("HD", "HP"):
            return [code + "%04X" % self.i2c_speed]
        if code == "HW":
            self.relay = (self.relay & 0x80) | (int(data, 16) & 0x0F)
        if code in ("HR", "HW"):
            return [code + "%02X" % self.relay]
        if code == "HF":
            return ["HF" + self.fw]
        if code == "HL":
            return ["HL" + self.lib]
        return []

    def touched(self, code):
        """Whether the channel with this RP code is touched, by the RT bit layout."""
        if code == 0x01:
            return False
        ch = code - 1 if code <= 0x0A else code - 4
        bit = ch - 1 if ch <= 9 else ch + 2
        return (self.touch >> bit) & 1 == 1

    def raw(self, code):
        return (200 if self.touched(code) else 5) * self.regs[0x31]

    def monitor_answers(self):
        out = []
        if "RT" in self.monitoring:
            out.append("RT%05X" % self.touch)
        if "RP" in self.monitoring:
            out += ["RP%02X00%06X" % (code, self.raw(code)) for code in CHANNEL_CODES]
        if "RO" in self.monitoring:
            out.append("RO02%06X" % self.raw(0x02))
        if "RM" in self.monitoring:
            for slot in range(MFM_SLOTS):
                ref = 400 * (slot + 1)
                cols = ""
                for col in range(MFM_COLUMNS):
                    sense = 100 * col + slot
                    cols += "%02X%02X%02X%02X" % ((ref >> 2) & 0xFF, ((ref & 3) << 6) | (sense >> 8) & 0x3F,
                                                  sense & 0xFF, (ref >> 10) & 0xFF)
                out.append("RM%02X" % (slot + 1) + cols)
        return out


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the MellaRio test jig on a pseudo-terminal.")
    parser.add_argument("--touch", default="0", help="touch state in the RT bit layout, hex (default 0)")
    jig = Jig(int(parser.parse_args().touch, 16))

    master, slave = pty.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    print(os.ttyname(slave), flush=True)

    def send(answers):
        for a in answers:
            try:
                os.write(master, ("$" + a + "#").encode())
            except BlockingIOError:
                pass  # nobody reads the port: the answer is lost, as on a real line

    received = ""
    next_tick = time.monotonic()
    while True:
        readable, _, _ = select.select([master], [], [], max(0.0, next_tick - time.monotonic()))
        if readable:
            received += os.read(master, 4096).decode(errors="replace")
            while "#" in received:
                frame, received = received.split("#", 1)
                if "@" in frame:
                    send(jig.answer(frame[frame.rindex("@") + 1:]))
        if time.monotonic() >= next_tick:
            send(jig.monitor_answers())
            next_tick = time.monotonic() + jig.interval / 1000.0


if __name__ == "__main__":
    main()
