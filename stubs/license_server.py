#!/usr/bin/env python3
"""STAND-IN for the licence server, which cannot be had: it always refuses.

Usage: license_server.py PORT
Serves on 127.0.0.1:PORT and answers every request with "NVV" (invalid licence key).
VWLicense is pointed at it through the environment variable LICENSE_SERVER=http://127.0.0.1:PORT.
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        body = b"NVV"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    do_POST = do_GET

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Refuse).serve_forever()
