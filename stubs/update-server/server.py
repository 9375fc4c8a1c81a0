#!/usr/bin/env python3
"""Stand-in for the product's own servers, which this project does not have, on 127.0.0.1.

- Update site: GET serves the files of a site folder (default: site/ beside this file), so that a
  path of the update site (URL.cs) maps to the file at that path in the folder.
- Sign-in service (a plain stand-in): POST /api/NewAuth.php reads the form field "token", looks it up
  in accounts.json (token -> membership level) and answers as StartLogin expects.

Usage: server.py [--port N] [--site DIR]   (port 0 takes a free one; the first line printed is the address)
"""
import argparse, functools, json, os, sys, urllib.parse
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))


class Handler(SimpleHTTPRequestHandler):
    def do_POST(self):
        if urllib.parse.urlsplit(self.path).path != '/api/NewAuth.php':
            self.send_error(404)
            return
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode())
        token = (form.get('token') or [''])[0]
        with open(os.path.join(HERE, 'accounts.json')) as f:
            level = json.load(f)['accounts'].get(token)
        answer = ({'status': 'auth_success', 'membership_level': level} if level is not None
                  else {'status': 'auth_failed', 'reason': 'Unknown token.'})
        body = json.dumps(answer).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    args = argparse.ArgumentParser()
    args.add_argument('--port', type=int, default=8765)
    args.add_argument('--site', default=os.path.join(HERE, 'site'))
    a = args.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', a.port), functools.partial(Handler, directory=a.site))
    print('http://127.0.0.1:%d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    sys.exit(main())
