#!/usr/bin/env python3
"""Stands in for the update server of Help -> Update (Updater.RemoteServer), which cannot be
reached here. Point the update form's proxy at it: every request then arrives in proxy form
(GET http://<server>/<path>), and the last segment of the path names a file of FOLDER
(version.txt and the files it lists). Anything else gets 404.

    python3 server.py FOLDER [PORT] [--auth USER:PASSWORD]
        (binds 127.0.0.1; PORT 0 or none picks a free one)

With --auth it is a proxy that asks for a login: a request without that user and password in
its Proxy-Authorization header (Basic) gets 407.
It prints its URL, the value for the form's Proxy URL, on the first line."""
import argparse, base64, http.server, os, urllib.parse

parser = argparse.ArgumentParser()
parser.add_argument("folder")
parser.add_argument("port", nargs="?", type=int, default=0)
parser.add_argument("--auth")
args = parser.parse_args()
folder = args.folder

class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if args.auth and self.headers.get("Proxy-Authorization") != "Basic " + base64.b64encode(args.auth.encode()).decode():
            self.send_response(407)
            self.send_header("Proxy-Authenticate", 'Basic realm="update proxy"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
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

server = http.server.HTTPServer(("127.0.0.1", args.port), Handler)
print("http://127.0.0.1:%d/" % server.server_port, flush=True)
server.serve_forever()
