#!/usr/bin/env python3
"""Stand-in for the program's homepage (http://homepage.example/...): a small HTTP server on 127.0.0.1.

Usage: python3 stubs/homepage.py PORT [FOLDER]   (FOLDER defaults to stubs/www beside this file)
The program reaches it through http_proxy=http://127.0.0.1:PORT. A GET in proxy form
(GET http://host/path) or in plain form (GET /path with a Host header) is answered with the file
FOLDER/host/path, or 404 when there is none.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, unquote


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or (self.headers.get("Host") or "").split(":")[0]
        path = os.path.normpath(os.path.join(self.server.folder, host, unquote(url.path).lstrip("/")))
        if not path.startswith(self.server.folder + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    default = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
    server.folder = os.path.abspath(sys.argv[2] if len(sys.argv) > 2 else default)
    server.serve_forever()
