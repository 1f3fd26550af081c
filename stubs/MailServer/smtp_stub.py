#!/usr/bin/env python3
# Stand-in for the alarm mail server mail.alerts.example:587 that draneRio's
# Classes/SendMail.cs sends to (SmtpClient, EnableSsl = STARTTLS, AUTH with credentials).
# A small SMTP server (Python 3 standard library only): EHLO/HELO, STARTTLS (self-signed
# certificate for CN mail.alerts.example, TLS 1.0 and up accepted, as Mono's SmtpClient offers
# TLS 1.0), AUTH LOGIN/PLAIN (any credentials), MAIL, RCPT, DATA, RSET, NOOP, QUIT.
# Every received message is saved as one .eml file in the folder given on the command line.
#
#   python3 smtp_stub.py MAILDIR [--listen 127.0.0.1] [--port 587] [--certdir DIR]
#   python3 smtp_stub.py --make-cert [--certdir DIR]   # only create the certificate, print its path
#
# The certificate (cert.pem, key.pem) is made with openssl when absent, in --certdir
# (default: runtime/ beside this script; not committed).
import argparse
import base64
import datetime
import itertools
import os
import socketserver
import ssl
import subprocess
import sys
import threading
import warnings

HOSTNAME = "mail.alerts.example"
HERE = os.path.dirname(os.path.abspath(__file__))
_counter = itertools.count(1)
_lock = threading.Lock()


def log(msg):
    sys.stderr.write("%s smtp_stub: %s\n" % (datetime.datetime.now().strftime("%H:%M:%S"), msg))
    sys.stderr.flush()


def make_cert(certdir):
    """Create a self-signed certificate for HOSTNAME in certdir unless it is already there."""
    cert = os.path.join(certdir, "cert.pem")
    key = os.path.join(certdir, "key.pem")
    if not (os.path.exists(cert) and os.path.exists(key)):
        os.makedirs(certdir, exist_ok=True)
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes",
                        "-keyout", key, "-out", cert, "-days", "3650", "-sha256",
                        "-subj", "/CN=" + HOSTNAME,
                        "-addext", "subjectAltName=DNS:" + HOSTNAME],
                       check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
        log("made certificate " + cert)
    return cert, key


def tls_context(cert, key):
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(cert, key)
    # Mono's SmtpClient offers only TLS 1.0 with old ciphers: allow them (OpenSSL 3 needs
    # security level 0 for TLS 1.0 and SHA-1).
    ctx.set_ciphers("ALL:@SECLEVEL=0")
    with warnings.catch_warnings():                         # TLSv1 is "deprecated": intended
        warnings.simplefilter("ignore", DeprecationWarning)
        ctx.minimum_version = ssl.TLSVersion.TLSv1
    return ctx


class SmtpHandler(socketserver.StreamRequestHandler):
    timeout = 300

    def setup(self):
        super().setup()
        self.tls = None
        self.user = None
        self.reset()

    def reset(self):
        self.mail_from = None
        self.rcpt_to = []

    def reply(self, line):
        self.wfile.write((line + "\r\n").encode("utf-8"))
        self.wfile.flush()

    def readline(self):
        line = self.rfile.readline(65536)
        if not line:
            raise EOFError
        return line.decode("utf-8", "replace").rstrip("\r\n")

    def handle(self):
        peer = "%s:%d" % self.client_address
        log("connection from " + peer)
        try:
            self.reply("220 %s ESMTP stand-in ready" % HOSTNAME)
            while True:
                line = self.readline()
                verb, _, arg = line.partition(" ")
                verb = verb.upper()
                log("%s > %s" % (peer, line if verb != "AUTH" else "AUTH " + arg.split(" ")[0]))
                if verb == "QUIT":
                    self.reply("221 2.0.0 Bye")
                    return
                handler = getattr(self, "do_" + verb, None)
                if handler is None:
                    self.reply("502 5.5.2 Command not recognised")
                else:
                    handler(arg.strip())
        except (EOFError, ConnectionError, ssl.SSLError, OSError) as e:
            log("%s closed (%s)" % (peer, type(e).__name__ if not isinstance(e, EOFError) else "eof"))

    def do_EHLO(self, arg):
        self.reset()
        lines = [HOSTNAME + " greets " + (arg or "you"), "8BITMIME", "SIZE 10485760",
                 "AUTH LOGIN PLAIN"]
        if self.tls is None:
            lines.append("STARTTLS")
        for l in lines[:-1]:
            self.reply("250-" + l)
        self.reply("250 " + lines[-1])

    def do_HELO(self, arg):
        self.reset()
        self.reply("250 " + HOSTNAME)

    def do_STARTTLS(self, arg):
        if self.tls is not None:
            self.reply("503 5.5.1 TLS already active")
            return
        self.reply("220 2.0.0 Ready to start TLS")
        sock = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.connection = self.request = sock
        self.rfile = sock.makefile("rb")
        self.wfile = sock.makefile("wb")
        self.tls = sock.version()
        self.reset()
        log("TLS up: %s %s" % (self.tls, sock.cipher()[0]))

    def do_AUTH(self, arg):
        mech, _, initial = arg.partition(" ")
        mech = mech.upper()
        try:
            if mech == "LOGIN":
                if initial:
                    user = initial
                else:
                    self.reply("334 VXNlcm5hbWU6")          # "Username:"
                    user = self.readline()
                self.reply("334 UGFzc3dvcmQ6")              # "Password:"
                self.readline()
                self.user = base64.b64decode(user).decode("utf-8", "replace")
            elif mech == "PLAIN":
                if not initial:
                    self.reply("334 ")
                    initial = self.readline()
                self.user = base64.b64decode(initial).split(b"\0")[1].decode("utf-8", "replace")
            else:
                self.reply("504 5.5.4 Unrecognised authentication type")
                return
        except (ValueError, IndexError):
            self.reply("501 5.5.2 Cannot decode response")
            return
        self.reply("235 2.7.0 Authentication successful")

    def do_MAIL(self, arg):
        if not arg.upper().startswith("FROM:"):
            self.reply("501 5.5.4 Syntax: MAIL FROM:<address>")
            return
        self.reset()
        self.mail_from = arg[5:].strip()
        self.reply("250 2.1.0 OK")

    def do_RCPT(self, arg):
        if self.mail_from is None:
            self.reply("503 5.5.1 MAIL first")
        elif not arg.upper().startswith("TO:"):
            self.reply("501 5.5.4 Syntax: RCPT TO:<address>")
        else:
            self.rcpt_to.append(arg[3:].strip())
            self.reply("250 2.1.5 OK")

    def do_DATA(self, arg):
        if not self.rcpt_to:
            self.reply("503 5.5.1 RCPT first")
            return
        self.reply("354 End data with <CR><LF>.<CR><LF>")
        body = []
        while True:
            raw = self.rfile.readline(1 << 20)
            if not raw:
                raise EOFError
            if raw.rstrip(b"\r\n") == b".":
                break
            if raw.startswith(b"."):
                raw = raw[1:]                                # undo dot-stuffing
            body.append(raw.rstrip(b"\r\n") + b"\r\n")
        name = self.save(b"".join(body))
        self.reset()
        self.reply("250 2.0.0 OK saved as " + name)

    def do_RSET(self, arg):
        self.reset()
        self.reply("250 2.0.0 OK")

    def do_NOOP(self, arg):
        self.reply("250 2.0.0 OK")

    def save(self, data):
        head = ("X-Envelope-From: %s\r\nX-Envelope-To: %s\r\nX-Stub-Session: tls=%s auth=%s\r\n"
                % (self.mail_from, ", ".join(self.rcpt_to), self.tls or "none",
                   self.user or "none")).encode("utf-8")
        with _lock:
            name = "%s-%04d.eml" % (datetime.datetime.now().strftime("%Y%m%d-%H%M%S-%f"),
                                    next(_counter))
        path = os.path.join(self.server.maildir, name)
        with open(path + ".tmp", "wb") as f:                 # rename so readers see whole files
            f.write(head + data)
        os.replace(path + ".tmp", path)
        log("saved " + path)
        return name


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    ap = argparse.ArgumentParser(description="SMTP stand-in for mail.alerts.example")
    ap.add_argument("maildir", nargs="?", help="folder that receives one .eml per message")
    ap.add_argument("--listen", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=587)
    ap.add_argument("--certdir", default=os.path.join(HERE, "runtime"))
    ap.add_argument("--make-cert", action="store_true",
                    help="only create the certificate if absent and print its path")
    a = ap.parse_args()
    cert, key = make_cert(os.path.abspath(a.certdir))
    if a.make_cert:
        print(cert)
        return
    if not a.maildir:
        ap.error("maildir is required")
    os.makedirs(a.maildir, exist_ok=True)
    srv = Server((a.listen, a.port), SmtpHandler)
    srv.tls = tls_context(cert, key)
    srv.maildir = os.path.abspath(a.maildir)
    log("listening on %s:%d, saving to %s" % (a.listen, a.port, srv.maildir))
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
