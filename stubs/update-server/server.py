#!/usr/bin/env python3
"""Stands in for the update server of Help -> Update (Updater.RemoteServer), which cannot be
reached here. Point the update form's proxy at it: every request then arrives in proxy form
(GET http://<server>/<path>), and the last segment of the path names a file of FOLDER
(version.txt and the files it lists). Anything else gets 404.

    python3 server.py FOLDER [PORT]     (binds 127.0.0.1; PORT 0 or none picks a free one)

It prints its URL, the value for the form's Proxy URL, on the first line."""
import http.server, os, sys, urllib.parse

folder = sys.argv[1]

class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        name = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path).rsplit("/", 1)[-1]
        path = os.path.join(folder, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

server = http.server.HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), Handler)
print("http://127.0.0.1:%d/" % server.server_port, flush=True)
server.serve_forever()
