#!/usr/bin/env python3
"""Stand-in for the radio (a device that can't be had here).

Opens a pseudo-terminal, links its far end at a port name that Mono lists (default
/dev/ttyUSB0) and answers the programming protocol of src/WriFreq.cs:
  "PROGRAMBT80U"            -> 0x06
  0x46                      -> 16 identification bytes
  "SEND" + 21 bytes         -> derives the session key as HandShake does, then 0x06
  'R' hi lo 0x40            -> the same header and the 64 bytes at that address, scrambled
  'W' hi lo 0x40 + 64 bytes -> unscrambles and stores them, then 0x06
  0x45                      -> ends the session
Memory starts as 0xFF and is kept in the file named on the command line.

usage: radio.py [port-link] [memory-file]
"""
import os
import pty
import signal
import sys
import tty

# Key rows, as in WriFreq.tblEncrySymbol: the packet names the row for the session.
KEY_ROWS = ["BHT ", "CO 7", "A ES", " EIY", "M PQ", "XN Y", "RVB ", " HQP", "W RC", "MS N",
            " SAT", "K DH", "ZO R", "C SL", "6RB ", " JCG", "PN V", "J PK", "EK L", "I LZ"]
MODEL = b"PROGRAMBT80U"
IDENTITY = b"BT80U".ljust(16, b"\x20")
MEMORY_SIZE = 0x10000


def scramble(block, key):
    """The block scrambling of WriFreq; it is its own inverse."""
    out = bytearray(block)
    for i, b in enumerate(out):
        k = key[i % 4]
        if k != 0x20 and b not in (0x00, 0xFF) and b != k and (b ^ 0xFF) != k:
            out[i] = b ^ k
    return bytes(out)


def session_key(packet):
    """The key row that a 25-byte "SEND" packet selects."""
    selector = packet[4]
    if selector & 0x20:
        index = (selector - 0x20) * 2 + 1
    else:
        index = (selector - 0x10) * 2
    return KEY_ROWS[packet[index + 1 + 4]].encode("ascii")


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
    memory_path = sys.argv[2] if len(sys.argv) > 2 else "radio-memory.bin"
    if not os.path.exists(memory_path):
        with open(memory_path, "wb") as f:
            f.write(b"\xff" * MEMORY_SIZE)
    memory = open(memory_path, "r+b")

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)

    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    key = b"    "
    data = b""
    try:
        while True:
            chunk = os.read(master, 4096)
            data += chunk
            while data:
                head = data[0]
                if head == MODEL[0]:
                    if len(data) < len(MODEL):
                        break
                    data = data[len(MODEL):]
                    os.write(master, b"\x06")
                elif head == 0x46:
                    data = data[1:]
                    os.write(master, IDENTITY)
                elif head == ord("S"):
                    if len(data) < 25:
                        break
                    key, data = session_key(data[:25]), data[25:]
                    os.write(master, b"\x06")
                elif head == ord("R"):
                    if len(data) < 4:
                        break
                    address = data[1] << 8 | data[2]
                    memory.seek(address)
                    os.write(master, data[:4] + scramble(memory.read(data[3]), key))
                    data = data[4:]
                elif head == ord("W"):
                    if len(data) < 4 or len(data) < 4 + data[3]:
                        break
                    address = data[1] << 8 | data[2]
                    memory.seek(address)
                    memory.write(scramble(data[4:4 + data[3]], key))
                    memory.flush()
                    data = data[4 + data[3]:]
                    os.write(master, b"\x06")
                else:
                    # 0x45 ends the session; anything else is line noise.
                    data = data[1:]
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
