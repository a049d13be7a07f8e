#!/usr/bin/env python3
"""Stand-in for Excavator's update server (updates.excavator.example), which can't be reached here.

Listens on 127.0.0.1:PORT and answers a GET for any URL with the file at the URL's path under
FOLDER, or 404 when there is none. Started with http_proxy=http://127.0.0.1:PORT, Mono's WebClient
sends it the whole URL, of which only the path is used.

Usage: server.py PORT FOLDER
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.join(sys.argv[2], unquote(urlsplit(self.path).path).lstrip("/"))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as file:
            body = file.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
