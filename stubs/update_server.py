#!/usr/bin/env python3
"""Stands in for the update server: the primary and secondary update addresses of
Obmelor/src/Properties/Settings.cs, which the program asks for a newer version and its installer.

On 127.0.0.1 it serves, under any folder path:
  <folder>/<version file>    the version on its first line (--version; 404 with --no-version-file)
  <folder>/<installer name>  the installer: --installer FILE, or with --invalid-installer plain text
                             that is no installer, or by default a dummy that starts with the OLE
                             compound-file signature (the program's installer check passes; it is
                             no real MSI package)
and 404 for anything else. Once it accepts requests it prints "listening on 127.0.0.1:<port>".

    python3 stubs/update_server.py [--port 2030] [--version 1.0.0.1] [--no-version-file]
        [--installer FILE | --invalid-installer] [--version-file updateVersion.txt]
        [--installer-name EasySet.msi]

--port 0 takes a free port. Python standard library only.
"""
import argparse
import posixpath
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

OLE_SIGNATURE = bytes([0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1])


def parse_args():
    parser = argparse.ArgumentParser(description="Update server stand-in on 127.0.0.1.")
    parser.add_argument("--port", type=int, default=2030, help="port to listen on; 0 takes a free one")
    parser.add_argument("--version", default="1.0.0.1", help="version the version file holds")
    parser.add_argument("--no-version-file", action="store_true", help="answer 404 for the version file")
    parser.add_argument("--version-file", default="updateVersion.txt", help="the program's UrlVersionFile")
    parser.add_argument("--installer-name", default="EasySet.msi", help="ApplicationName + .msi")
    group = parser.add_mutually_exclusive_group()
    group.add_argument("--installer", metavar="FILE", help="serve this file as the installer")
    group.add_argument("--invalid-installer", action="store_true", help="serve text that is no installer")
    return parser.parse_args()


def installer_bytes(args):
    if args.installer:
        with open(args.installer, "rb") as f:
            return f.read()
    if args.invalid_installer:
        return b"This is not an installer package.\n" * 64
    return OLE_SIGNATURE + bytes(256 * 1024 - len(OLE_SIGNATURE))


def make_handler(files):
    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            body = files.get(posixpath.basename(urlsplit(self.path).path))
            if body is None:
                self.send_error(404)
                return
            self.send_response(200)
            self.send_header("Content-Type", "application/octet-stream")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

    return Handler


def main():
    args = parse_args()
    files = {args.installer_name: installer_bytes(args)}
    if not args.no_version_file:
        files[args.version_file] = (args.version + "\r\n").encode("ascii")
    server = ThreadingHTTPServer(("127.0.0.1", args.port), make_handler(files))
    print("listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()
    return 0


if __name__ == "__main__":
    sys.exit(main())
