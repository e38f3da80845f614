#!/usr/bin/env python3
"""Stand-in for the local cloud-print plugin that 034's cloud printing (CloudPrinterHelper, with
NoobPrintModel requests) talks to on this machine. The plugin is a host program of its own and is not
rebuilt: it is a WebSocket server on 127.0.0.1 that takes JSON requests ({"cmd", "requestID",
"task": {"taskID", "documents": [{"documentID", "contents": [...]}]}}) and answers each with
{"cmd", "requestID", "status": "success"} (plus "taskID" for print, "printers" for getPrinters), or
"failed" with "msg" for a request it cannot read. It cannot draw the documents (their data comes
encrypted for the real plugin), so each printed document is written as
FOLDER/<time>_<documentID>.json holding the document as received, and one line is printed per
request.
Usage: plugin.py [PORT (default 13528)] [FOLDER (default ./Print)]
"""
import base64, hashlib, json, os, socket, struct, sys, threading, time

GUID = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11"

def recv_exact(conn, n):
    data = b""
    while len(data) < n:
        chunk = conn.recv(n - len(data))
        if not chunk:
            raise ConnectionError
        data += chunk
    return data

def read_message(conn):
    """One client message (text, unmasked), or None when the client closes."""
    parts = b""
    while True:
        b0, b1 = recv_exact(conn, 2)
        n = b1 & 0x7F
        if n == 126:
            n = struct.unpack(">H", recv_exact(conn, 2))[0]
        elif n == 127:
            n = struct.unpack(">Q", recv_exact(conn, 8))[0]
        mask = recv_exact(conn, 4) if b1 & 0x80 else b"\0\0\0\0"
        payload = bytes(c ^ mask[i % 4] for i, c in enumerate(recv_exact(conn, n)))
        opcode = b0 & 0x0F
        if opcode == 8:
            return None
        if opcode == 9:
            send(conn, payload, 10)
            continue
        if opcode in (0, 1, 2):
            parts += payload
            if b0 & 0x80:
                return parts.decode("utf-8")

def send(conn, data, opcode=1):
    head = bytes([0x80 | opcode])
    n = len(data)
    head += bytes([n]) if n < 126 else (bytes([126]) + struct.pack(">H", n) if n < 65536 else bytes([127]) + struct.pack(">Q", n))
    conn.sendall(head + data)

def answer(text, folder):
    try:
        req = json.loads(text)
        reply = {"cmd": req.get("cmd"), "requestID": req.get("requestID"), "status": "success"}
        if req.get("cmd") == "print":
            task = req["task"]
            os.makedirs(folder, exist_ok=True)
            for doc in task["documents"]:
                name = "%s_%s.json" % (time.strftime("%Y%m%d%H%M%S"), doc["documentID"])
                with open(os.path.join(folder, name), "w", encoding="utf-8") as f:
                    json.dump(doc, f, ensure_ascii=False, indent=1)
            reply["taskID"] = task.get("taskID")
        elif req.get("cmd") == "getPrinters":
            reply["printers"] = [{"name": "StandIn"}]
            reply["defaultPrinter"] = "StandIn"
    except (ValueError, KeyError, TypeError) as e:
        reply = {"status": "failed", "msg": "bad request: %r" % e}
    print(json.dumps(reply, ensure_ascii=False), flush=True)
    return json.dumps(reply, ensure_ascii=False).encode("utf-8")

def serve(conn, folder):
    try:
        request = b""
        while b"\r\n\r\n" not in request:
            request += conn.recv(4096)
        headers = dict(line.split(": ", 1) for line in request.decode("latin-1").split("\r\n")[1:] if ": " in line)
        key = {k.lower(): v for k, v in headers.items()}["sec-websocket-key"].strip()
        accept = base64.b64encode(hashlib.sha1((key + GUID).encode()).digest()).decode()
        conn.sendall(("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n"
                      "Sec-WebSocket-Accept: %s\r\n\r\n" % accept).encode())
        while True:
            text = read_message(conn)
            if text is None:
                send(conn, b"", 8)
                break
            send(conn, answer(text, folder))
    except (ConnectionError, KeyError, OSError):
        pass
    finally:
        conn.close()

def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 13528
    folder = sys.argv[2] if len(sys.argv) > 2 else "Print"
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen()
    print("listening on ws://127.0.0.1:%d/, printing to %s" % (port, os.path.abspath(folder)), flush=True)
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve, args=(conn, folder), daemon=True).start()

if __name__ == "__main__":
    main()
