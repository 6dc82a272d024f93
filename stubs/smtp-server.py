#!/usr/bin/python3
"""Stand-in for the mail provider's SMTP server, for TelvoLor's send run in tests and tries.

It is no mail server: it listens on 127.0.0.1 (port 587 unless --port says otherwise), offers
AUTH LOGIN and PLAIN without requiring TLS, accepts mail only after a login with one of the
user:password pairs given by --user, does STARTTLS when --cert and --key are given, and stores
every accepted message in the maildir --maildir. Each stored message carries the envelope sender
(X-MailFrom), the envelope recipients (X-RcptTo) and the user that logged in (X-Login).
Runs on Debian's python3-aiosmtpd: /usr/bin/python3 stubs/smtp-server.py --maildir DIR --user U:P
"""
import argparse
import ssl
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox


class Postfach(Mailbox):
    def prepare_message(self, session, envelope):
        message = super().prepare_message(session, envelope)
        message["X-Login"] = session.auth_data.login.decode()
        return message


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=587)
    parser.add_argument("--maildir", required=True)
    parser.add_argument("--user", action="append", required=True, help="user:password, once for each account")
    parser.add_argument("--cert", help="certificate for STARTTLS (PEM)")
    parser.add_argument("--key", help="key of the certificate (PEM)")
    args = parser.parse_args()

    konten = dict(paar.split(":", 1) for paar in args.user)

    def anmelden(mechanism, login, password):
        return konten.get(login.decode()) == password.decode()

    tls = None
    if args.cert:
        tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
        tls.load_cert_chain(args.cert, args.key)
        # Mono's SmtpClient still signs with the older algorithms.
        tls.set_ciphers("DEFAULT:@SECLEVEL=0")

    controller = Controller(
        Postfach(args.maildir), hostname="127.0.0.1", port=args.port, server_hostname="localhost",
        tls_context=tls, auth_required=True, auth_require_tls=False, auth_callback=anmelden)
    controller.start()
    print("SMTP stand-in listening on 127.0.0.1:%d" % args.port, flush=True)
    try:
        threading.Event().wait()
    except KeyboardInterrupt:
        pass
    finally:
        controller.stop()


if __name__ == "__main__":
    main()
