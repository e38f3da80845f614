#!/usr/bin/env python3
"""Serial electronic scale for tries and tests: stands in for the scale the weighing views read.

Opens a pseudo-terminal pair, links its slave end to LINK (default /tmp/ttySCALE, the port name the
scale settings give) and sends the weight continuously, every 100 ms, in the frame the callers
parse: "=" followed by the weight text written backwards, so 15.00 kg as "0015.00" goes out as
"=00.5100" (041 BalanceItem reads 16 bytes and takes the text between two "="; 017's scale test
takes the last piece between "=" and reverses it). Each line on stdin sets a new weight text.
Mono's SerialPort needs stubs/native/bin/libptyserial.so preloaded to open a pseudo-terminal.
Usage: scale.py [LINK] [WEIGHT_TEXT]
"""
import fcntl, os, struct, sys, termios, threading, time, tty

def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/tmp/ttySCALE"
    weight = [sys.argv[2] if len(sys.argv) > 2 else "0015.00"]
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("sending on", link, flush=True)

    def read_stdin():
        for line in sys.stdin:
            if line.strip():
                weight[0] = line.strip()
                print("weight", weight[0], flush=True)
    threading.Thread(target=read_stdin, daemon=True).start()
    while True:
        # A real scale's old frames are gone once sent: keep at most 64 unread bytes queued.
        if struct.unpack("i", fcntl.ioctl(slave, termios.FIONREAD, b"\0\0\0\0"))[0] > 64:
            termios.tcflush(slave, termios.TCIFLUSH)
        os.write(master, ("=" + weight[0][::-1]).encode("ascii"))
        time.sleep(0.1)

if __name__ == "__main__":
    main()
