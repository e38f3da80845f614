#!/usr/bin/env python3
"""Modbus RTU responder for tries and tests: stands in for the sorter drives behind part 019.

Opens a pseudo-terminal pair and links its slave end to LINK (default /tmp/ttySORTER), the port name
the sorter settings give. It answers read holding registers (3), write single register (6) and
write multiple registers (16) for every slave address from one table of 65536 registers, refuses
other functions with exception code 1, drops frames whose CRC fails, and prints one line per
request it answers, e.g. "slave 1 fc 16 @80 = 0 20000", flushing each line.
Usage: responder.py [LINK]
"""
import os, sys, termios, tty

def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc

def frame(body):
    c = crc16(body)
    return bytes(body) + bytes([c & 0xFF, c >> 8])

def request_length(buf):
    """Length of the request at the head of buf, or None until enough bytes are in."""
    if len(buf) < 2:
        return None
    if buf[1] in (3, 6):
        return 8
    if buf[1] == 16:
        return 9 + buf[6] if len(buf) >= 7 else None
    return 4  # unknown function: slave, function, CRC

def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/tmp/ttySORTER"
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("listening on", link, flush=True)
    regs = [0] * 65536
    buf = b""
    while True:
        buf += os.read(master, 256)
        while True:
            n = request_length(buf)
            if n is None or len(buf) < n:
                break
            req, buf = buf[:n], buf[n:]
            if crc16(req[:-2]) != (req[-2] | req[-1] << 8):
                buf = b""  # out of step: drop what is in and wait for the next request
                break
            sid, fc = req[0], req[1]
            if fc not in (3, 6, 16):
                os.write(master, frame([sid, fc | 0x80, 1]))
                continue
            addr = req[2] << 8 | req[3]
            if fc == 3:
                count = req[4] << 8 | req[5]
                values = regs[addr:addr + count]
                body = [sid, 3, count * 2]
                for v in values:
                    body += [v >> 8, v & 0xFF]
                reply = frame(body)
            elif fc == 6:
                values = [req[4] << 8 | req[5]]
                regs[addr] = values[0]
                reply = req
            else:
                count = req[4] << 8 | req[5]
                values = [req[7 + 2 * i] << 8 | req[8 + 2 * i] for i in range(count)]
                regs[addr:addr + count] = values
                reply = frame(req[:6])
            print("slave %d fc %d @%d = %s" % (sid, fc, addr, " ".join(map(str, values))), flush=True)
            os.write(master, reply)

if __name__ == "__main__":
    main()
