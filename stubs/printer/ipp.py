#!/usr/bin/env python3
"""Stand-in printer for System.Drawing.Printing on Mono (034 PrintManager's PrintDocument.Print()).

Mono prints through CUPS: it only accepts a printer that CUPS lists (else InvalidPrinterException),
reads the printer's PPD, draws each page into a PostScript file and hands that to CUPS. This is a
small IPP server on 127.0.0.1 that stands in for the CUPS server, with one printer, "StandIn"
(the default), and a plain PPD; each document it is sent is turned into PNG pages with Ghostscript
(gs) at the 300 dpi its PPD names, in FOLDER, named <time>_job<id>-<page>.png (the PostScript is
kept when gs is missing).
Point the program at it with the environment setting CUPS_SERVER=127.0.0.1:PORT; the project's code
is not changed. One line is printed per request.
Usage: ipp.py [PORT (default 8631)] [FOLDER (default ./Print)]
"""
import os, shutil, struct, subprocess, sys, tempfile, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PRINTER = "StandIn"
PPD = """*PPD-Adobe: "4.3"
*FormatVersion: "4.3"
*FileVersion: "1.0"
*LanguageVersion: English
*LanguageEncoding: ISOLatin1
*PCFileName: "STANDIN.PPD"
*Manufacturer: "Stand-in"
*Product: "(Stand-in)"
*ModelName: "Print folder stand-in"
*ShortNickName: "Print folder stand-in"
*NickName: "Print folder stand-in"
*PSVersion: "(3010.000) 0"
*LanguageLevel: "3"
*ColorDevice: True
*DefaultColorSpace: RGB
*FileSystem: False
*Throughput: "1"
*LandscapeOrientation: Plus90
*TTRasterizer: Type42
*OpenUI *PageSize/Media Size: PickOne
*OrderDependency: 10 AnySetup *PageSize
*DefaultPageSize: A4
*PageSize A4/A4: "<</PageSize[595 842]/ImagingBBox null>>setpagedevice"
*PageSize Letter/Letter: "<</PageSize[612 792]/ImagingBBox null>>setpagedevice"
*CloseUI: *PageSize
*OpenUI *PageRegion/Media Size: PickOne
*OrderDependency: 10 AnySetup *PageRegion
*DefaultPageRegion: A4
*PageRegion A4/A4: "<</PageSize[595 842]/ImagingBBox null>>setpagedevice"
*PageRegion Letter/Letter: "<</PageSize[612 792]/ImagingBBox null>>setpagedevice"
*CloseUI: *PageRegion
*DefaultImageableArea: A4
*ImageableArea A4/A4: "0 0 595 842"
*ImageableArea Letter/Letter: "0 0 612 792"
*DefaultPaperDimension: A4
*PaperDimension A4/A4: "595 842"
*PaperDimension Letter/Letter: "612 792"
*OpenUI *Resolution/Resolution: PickOne
*OrderDependency: 10 AnySetup *Resolution
*DefaultResolution: 300dpi
*Resolution 300dpi/300 dpi: "<</HWResolution[300 300]>>setpagedevice"
*CloseUI: *Resolution
*OpenUI *InputSlot/Media Source: PickOne
*OrderDependency: 10 AnySetup *InputSlot
*DefaultInputSlot: Auto
*InputSlot Auto/Automatic: ""
*CloseUI: *InputSlot
"""

def attr(tag, name, value):
    if isinstance(value, bool):
        data = bytes([value])
    elif isinstance(value, int):
        data = struct.pack(">i", value)
    else:
        data = value.encode("utf-8")
    return bytes([tag]) + struct.pack(">H", len(name)) + name.encode() + struct.pack(">H", len(data)) + data

def parse(body):
    """IPP request -> (operation, request id, {name: first value}, document data)."""
    op, rid = struct.unpack(">HI", body[2:8])
    attrs, i, name = {}, 8, None
    while i < len(body):
        tag = body[i]; i += 1
        if tag == 3:
            break
        if tag < 0x10:
            continue
        n = struct.unpack(">H", body[i:i + 2])[0]; i += 2
        if n:
            name = body[i:i + n].decode(); i += n
        m = struct.unpack(">H", body[i:i + 2])[0]; i += 2
        value = body[i:i + m]; i += m
        if n:
            attrs[name] = value if tag not in (0x21, 0x22, 0x23) else int.from_bytes(value, "big")
    return op, rid, attrs, body[i:]

class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    def log_message(self, *args):
        pass

    def reply(self, ctype, data, code=200):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        if self.headers.get("Transfer-Encoding", "").lower() == "chunked":
            data = b""
            while True:
                size = int(self.rfile.readline().split(b";")[0], 16)
                chunk = self.rfile.read(size); self.rfile.readline()
                if size == 0:
                    return data
                data += chunk
        return self.rfile.read(int(self.headers.get("Content-Length", 0)))

    def do_GET(self):
        print("GET", self.path, flush=True)
        if self.path.startswith("/printers/%s.ppd" % PRINTER):
            self.reply("application/vnd.cups-ppd", PPD.encode("latin-1"))
        else:
            self.reply("text/plain", b"not found", 404)

    def do_POST(self):
        op, rid, attrs, doc = parse(self.body())
        print("IPP op 0x%04x" % op, flush=True)
        uri = "ipp://127.0.0.1:%d/printers/%s" % (self.server.server_port, PRINTER)
        out = struct.pack(">BBHI", 2, 0, 0, rid) + b"\x01" + attr(0x47, "attributes-charset", "utf-8") \
            + attr(0x48, "attributes-natural-language", "en-us")
        if op in (0x4001, 0x4002, 0x000B):  # CUPS-Get-Default, CUPS-Get-Printers, Get-Printer-Attributes
            out += b"\x04" + attr(0x42, "printer-name", PRINTER) + attr(0x45, "printer-uri-supported", uri) \
                + attr(0x45, "device-uri", "file:///dev/null") + attr(0x23, "printer-state", 3) \
                + attr(0x23, "printer-type", 0x800C) + attr(0x22, "printer-is-accepting-jobs", True) \
                + attr(0x22, "printer-is-shared", False) + attr(0x41, "printer-info", "Print folder stand-in") \
                + attr(0x41, "printer-location", "") + attr(0x41, "printer-make-and-model", "Print folder stand-in") \
                + attr(0x44, "document-format-supported", "application/postscript")
        elif op in (0x0002, 0x0005, 0x0006):  # Print-Job, Create-Job, Send-Document
            if op != 0x0006:
                self.server.jobs += 1
            job = attrs.get("job-id") or self.server.jobs
            if op != 0x0005:
                self.server.print_pages("job%d" % job, doc)
            out += b"\x02" + attr(0x21, "job-id", job) + attr(0x45, "job-uri", "%s/%d" % (uri, job)) \
                + attr(0x23, "job-state", 3 if op == 0x0005 else 9)
        self.reply("application/ipp", out + b"\x03")

class Server(ThreadingHTTPServer):
    jobs = 0

    def print_pages(self, title, document):
        os.makedirs(self.folder, exist_ok=True)
        stem = os.path.join(self.folder, "%s_%s" % (time.strftime("%Y%m%d%H%M%S"), title))
        with tempfile.NamedTemporaryFile(suffix=".ps", delete=False) as f:
            f.write(document)
        if shutil.which("gs"):
            subprocess.run(["gs", "-q", "-dSAFER", "-dBATCH", "-dNOPAUSE", "-sDEVICE=png16m", "-r300",
                            "-sOutputFile=%s-%%d.png" % stem, f.name], check=False)
            os.remove(f.name)
        else:
            shutil.move(f.name, stem + ".ps")
        print("printed", stem, flush=True)

def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8631
    server = Server(("127.0.0.1", port), Handler)
    server.folder = sys.argv[2] if len(sys.argv) > 2 else "Print"
    print("CUPS_SERVER=127.0.0.1:%d printing to %s" % (port, os.path.abspath(server.folder)), flush=True)
    server.serve_forever()

if __name__ == "__main__":
    main()
