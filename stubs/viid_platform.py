#!/usr/bin/env python3
"""Stand-in for the VIID platform (not the real platform): answers POST /VIID/System/Register.

A register request without a valid Authorization header gets 401 with a Digest challenge that
carries a fresh nonce. A request whose digest response (RFC 2617, qop=auth, MD5) matches the
account and password given on the command line, for a nonce this stand-in issued, gets 200 with a
ResponseStatusObject holding the registering device's ID; any other gets 401 again.

    python3 stubs/viid_platform.py [--port 8120] [--account A] [--password P]
"""
import argparse
import hashlib
import json
import re
import secrets
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

REGISTER = "/VIID/System/Register"
REALM = "VIID"


def md5(text):
    return hashlib.md5(text.encode("utf-8")).hexdigest()


def digest_params(header):
    return {k: a if a else b for k, a, b in re.findall(r'(\w+)=(?:"([^"]*)"|([^,\s]*))', header)}


class Handler(BaseHTTPRequestHandler):
    nonces = set()
    opaque = secrets.token_hex(16)

    def answer(self, status, body, headers=()):
        data = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/VIID+JSON;charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(data)

    def status(self, code, text, device_id=""):
        return {"ResponseStatusObject": {"RequestURL": REGISTER, "StatusCode": code, "StatusString": text,
                                         "Id": device_id, "LocalTime": time.strftime("%Y%m%d%H%M%S")}}

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8")
        if self.path != REGISTER:
            self.answer(404, self.status("4", "Not Found"))
            return
        try:
            device_id = json.loads(body)["RegisterObject"]["DeviceID"]
        except (ValueError, KeyError, TypeError):
            self.answer(400, self.status("4", "Bad register body"))
            return
        auth = self.headers.get("Authorization") or ""
        if auth.startswith("Digest "):
            p = digest_params(auth[7:])
            ha1 = md5("%s:%s:%s" % (args.account, REALM, args.password))
            ha2 = md5("POST:%s" % p.get("uri", ""))
            expected = md5(":".join([ha1, p.get("nonce", ""), p.get("nc", ""), p.get("cnonce", ""), p.get("qop", ""), ha2]))
            if (p.get("username") == args.account and p.get("nonce") in self.nonces
                    and p.get("uri") == REGISTER and p.get("response") == expected):
                self.nonces.discard(p["nonce"])
                print("registered device %s" % device_id, flush=True)
                self.answer(200, self.status("0", "OK", device_id))
                return
            print("refused digest from %s for device %s" % (p.get("username"), device_id), flush=True)
        nonce = secrets.token_hex(16)
        self.nonces.add(nonce)
        challenge = 'Digest realm="%s",qop="auth",nonce="%s",opaque="%s",algorithm="MD5"' % (REALM, nonce, self.opaque)
        print("challenge for device %s" % device_id, flush=True)
        self.answer(401, self.status("4", "Unauthorized", device_id), [("WWW-Authenticate", challenge)])


if __name__ == "__main__":
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8120)
    parser.add_argument("--account", default="ACCOUNT_PLACEHOLDER")
    parser.add_argument("--password", default="PASSWORD_PLACEHOLDER")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("VIID platform stand-in on 127.0.0.1:%d" % args.port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        sys.exit(0)
