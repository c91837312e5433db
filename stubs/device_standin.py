#!/usr/bin/env python3
"""Stand-in for a GSM alarm / intercom / access-control device on a USB serial line, or (--modem)
for a GSM modem with such a device far away, reached by SMS.

Not the real device nor a real modem: it answers the program's wire protocol (README, "Wire
protocol") over a pseudo-terminal whose slave end the program opens as a serial port (with
stubs/ptyshim.so preloaded; --link makes it appear as /dev/ttyUSB<n> in the program's port list).

It plays the device type given at its start: the info text, a NAME=value store seeded from a
configuration file of that type saved by the program (--config), each read group of a request
answered with the stored fields it stands for (Device.GROUPS), set commands stored, an event log,
reboot, GSM reboot and SD clear. With --modem it answers the AT commands of text-mode SMS
(AT+CMGF=1, AT+CMGS, AT+CMGL="ALL", AT+CMGD) and the device behind it answers each request SMS
with reply messages from its number (--phone).

    python3 stubs/device_standin.py --type "SYLATO2 Plus" --fw 3.5.2 --config plus.xml --link /dev/ttyUSB0
    python3 stubs/device_standin.py --modem --phone +38640111222 --type SOLO --config solo.xml --link /dev/ttyUSB1

It prints "port: <path>" once the line is ready, then one line per request it answers.
"""
import argparse
import datetime
import os
import re
import select
import sys
import time
import tty
import xml.etree.ElementTree as ET

REPLY_END = "\r\nOK\r\n"
XSI_TYPE = "{http://www.w3.org/2001/XMLSchema-instance}type"


def field(entry, tag):
    node = entry.find(tag)
    return node.text or "" if node is not None else ""


def wire_field(entry):
    """(key, value) of one <ConfigurationData> of a saved configuration, as the program sends it."""
    kind = entry.get(XSI_TYPE, "")
    name, value = field(entry, "Name"), field(entry, "Value")
    if kind == "ValuesArrayConfigurationData":
        values = [v.text or "" for v in entry.findall("ValuesArray/string")]
        return name, ",".join(values) if entry.find("ValuesArray") is not None else value
    if kind == "PinCodeData":
        notification = field(entry, "NotificationEnabled")
        return name, value + ("," + notification if notification else "")
    if kind == "ExtendedValuesConfigurationData":
        return name, ",".join([value, field(entry, "BaseModuleAppendix"), field(entry, "ModuleFlag"),
                               field(entry, "ExtendedModulesAppendix")])
    if kind == "ZeusAdminNumberConfigurationData":
        return name + field(entry, "NameSuffix"), value
    if kind == "InputsConfigurationData":
        number = field(entry, "NumberValue")
        return name, value + ("," + number if number else "")
    if kind == "LcdInfoData":
        return name, "1.0,20240101"
    return name, value


class Device:
    """The device's state and its answer to each request."""

    def __init__(self, type_name, fw, log_count, modules, timer, config):
        self.type_name = type_name
        self.fw = fw
        self.modules = modules
        self.timer = timer
        self.store = {}
        self.log = ["%s,%s" % ((datetime.datetime(2024, 1, 1, 8, 0) + datetime.timedelta(minutes=17 * i))
                              .strftime("%d.%m.%y %H:%M"), ("Input %d alarm" % (i % 4 + 1)) if i % 2 else "System start")
                    for i in range(log_count)]
        if config:
            for entry in ET.parse(config).getroot().iter("ConfigurationData"):
                key, value = wire_field(entry)
                self.store[key] = value
        # Fields the intercom reads wait for (their markers: SPO after PPA, OP after PDEWM) and that
        # the program keeps no entry of.
        self.store.setdefault("SPO", "0")
        self.store.setdefault("OP", "0")

    def info(self):
        lines = [self.type_name, "FW:" + self.fw, "FWDATE:20240115", "IMEI:356938035643809", "CSQ:21",
                 "TIME:" + datetime.datetime.now().strftime("%d.%m.%y %H:%M:%S"), "STATUS:Ready"]
        if self.modules:
            lines += ["SCS Support:YES", "EXIO:" + self.modules]
        if self.timer:
            lines.append("TIMER:YES")
        spins = [int(k[4:]) for k in self.store if re.fullmatch(r"SPIN\d+", k)]
        if spins:
            lines.append("SPIN:%d" % max(spins))
        lines.append(self.log_count())
        return "\r\n".join(lines)

    def log_count(self):
        return "Num. of LOG Entries:%d;" % len(self.log) if self.log else "NO LOG Entries"

    def events(self, first, last):
        return "".join(";EVN%d=%s;\r\n" % (i, self.log[i - 1]) for i in range(max(first, 1), min(last, len(self.log)) + 1))

    def dump(self, keys=None):
        keys = self.store.keys() if keys is None else keys
        return "".join(";%s=%s" % (k, self.store[k]) if not k.startswith("NAME=") else ";%s,%s" % (k, self.store[k])
                       for k in keys) + ";"

    # The stored fields each read group of the requests (ConfigRequestCommand) answers, as a pattern
    # of names; a group not here answers every name that starts with its letters after the P. A
    # range P<family>=a,b answers the entries <family>a..<family>b and the fields of group P<family>.
    DOOR = r"{0}TN\d|(RTN|SDD|SDN|TZS|TZE){0}"  # intercom button {0}
    GROUPS = {
        "PPA": r"SPO|UDC|MIC\d*|SPK|LOT|MUT|BUZ|COUT|CIN|ADF|TSTT?|CIDM?|GPR|DRC|LAN|OPR|CRE|STST|MNF|TN1[12]",
        "PDEA": DOOR.format("A"), "PDEB": DOOR.format("B"), "PDEC": DOOR.format("C"), "PDED": DOOR.format("D"),
        "PDEWM": r"MIC|SPK|LOT|MUT|BUZ|OP",
        "PSL": r"SL",
        "PLN": r"LN(O?\d+|P)",
        "PTN": r"TN\d+[VM]?",
        "PIN": r"IN\d+|ION|CLP(I|RI|RT)",
        "PID": r"ID\d+|DON",
        "PDD": r"DD\d+|DDN",
        "PIF": r"(IT|AR|IB)\d+",
        "P#": r"#\d+",
        "PWG": r"W\w+|RSBAUD|MMODE|MADD",
        "POD": r"OD\d+",
        "POS": r"OS\d+",
        "PTB": r"TB\w+",
        "PTMP": r"T(MOD|OA|OH|OL|AMB|MIN|MAX|TIM|LOG)|LNT",
        "PTIM": r"[TH]\d+[A-Z]+",
        "PIP": r"IP\w+|ALADD\d|ALPORT",
        "PCLP": r"CLPEN|CLPOU",
        "PPIN": r"PINN|POUT\d|PMODE",
    }

    def group(self, token):
        """The names the read group token (P<group>) answers."""
        pattern = self.GROUPS.get(token, re.escape(token[1:]) + ".*")
        return [k for k in self.store if re.fullmatch(pattern, k)]

    def entries(self, family, first, last):
        """The names the range P<family>=first,last answers: <family><n>, or <family><letter><n> (KPA3,
        KPB3, ... of keypad group 3), for n in first..last, and the fields of group P<family>."""
        def number(name):
            numbered = re.fullmatch(re.escape(family) + r"[A-Z]?(\d+)", name)
            return int(numbered.group(1)) if numbered else -1
        return [k for k in self.store if first <= number(k) <= last] + \
            (self.group("P" + family) if "P" + family in self.GROUPS else [])

    def set(self, token):
        name, value = token.split("=", 1)
        if name == "NAME" and "," in value:
            number, value = value.split(",", 1)
            name = "NAME=" + number
        admin = re.fullmatch(r"(TN\d+)[VM]?", name)
        if admin:
            for suffix in ("", "V", "M"):
                self.store.pop(admin.group(1) + suffix, None)
        self.store[name] = value

    def handle(self, request):
        """The reply to one request line (without the end marker), and whether it reboots."""
        tokens = [t for t in request.strip().split(";") if t]
        if tokens == ["INFO"]:
            return self.info(), False
        if tokens == ["PALL"]:
            return self.dump() + "\r\n" + self.log_count(), False
        if tokens == ["PLCD"]:
            return self.dump([k for k in self.store if k.startswith("NAME=") or re.fullmatch(r"110\d", k)]), False
        if tokens in (["RST"], ["GSMRST"], ["SDCLR"]):
            if tokens == ["SDCLR"]:
                self.log = []
            return "", tokens == ["RST"]
        out, answered = [], set()
        for token in tokens:
            log_range = re.fullmatch(r"PLOG=(\d+),(\d+)", token)
            read_range = re.fullmatch(r"P([A-Z#]+)=(\d+),(\d+)", token)
            names = []
            if token == "PLOG=?":
                out.append(self.log_count())
            elif log_range:
                out.append(self.events(int(log_range.group(1)), int(log_range.group(2))))
            elif token == "PLOG":
                last = int(self.store.get("LOGN", "1") or "1")
                out.append(self.events(len(self.log) - last + 1, len(self.log)))
            elif read_range:
                names = self.entries(read_range.group(1), int(read_range.group(2)), int(read_range.group(3)))
            elif "=" in token:
                self.set(token)
            elif token.startswith("P"):
                names = self.group(token)
            # A field goes once into a reply, whichever groups hold it.
            names = [k for k in names if k not in answered]
            if names:
                answered.update(names)
                out.append(self.dump(names))
        return "\r\n".join(o for o in out if o), False


SMS_LENGTH = 160


def messages(reply):
    """A reply as SMS texts: each event on its own, other lines packed up to SMS_LENGTH characters,
    longer lines cut between fields."""
    texts, current = [], ""
    for line in reply.split("\r\n"):
        if not line:
            continue
        if line.startswith(";EVN"):
            texts += [t for t in (current, line) if t]
            current = ""
            continue
        for part in re.findall(r"(?:[^;]*;){1,}?|[^;]+$", line) if len(line) > SMS_LENGTH else [line]:
            if current and len(current) + len(part) + 2 > SMS_LENGTH:
                texts.append(current)
                current = ";" if current.endswith(";") else ""
            current = current + ("\r\n" if current and not current.endswith(";") else "") + part
    if current:
        texts.append(current)
    return texts


class Modem:
    """A GSM modem in text mode with the device far away: request messages to any number reach the
    device, its replies are stored as received messages from phone."""

    def __init__(self, device, phone):
        self.device = device
        self.phone = phone
        self.inbox = []
        self.next_index = 1
        self.sms_to = None

    def receive(self, text):
        """The device's reply messages to one request message."""
        reply, _ = self.device.handle(text)
        for message in messages(reply):
            self.inbox.append((self.next_index, message))
            self.next_index += 1

    def handle(self, line):
        """The answer to one AT command line."""
        if line == "AT+CMGF=1" or line == "AT":
            return REPLY_END
        send = re.fullmatch(r'AT\+CMGS="([^"]*)"', line)
        if send:
            self.sms_to = send.group(1)
            return "\r\n> "
        if line == 'AT+CMGL="ALL"':
            listed = "\r\n".join('+CMGL: %d,"REC UNREAD","%s",,"24/01/15,10:22:05+04"\r\n%s' % (i, self.phone, text)
                                 for i, text in self.inbox)
            return listed + REPLY_END
        delete = re.fullmatch(r"AT\+CMGD=(\d+)", line)
        if delete:
            self.inbox = [(i, t) for i, t in self.inbox if i != int(delete.group(1))]
            return REPLY_END
        return "\r\nERROR\r\n"


def serve_modem(modem, master):
    pending = b""
    while True:
        select.select([master], [], [])
        pending += os.read(master, 4096)
        while True:
            if modem.sms_to is not None:
                if b"\x1a" not in pending:
                    break
                text, pending = pending.split(b"\x1a", 1)
                text = text.decode("ascii", "replace")
                print("SMS to %s: %s" % (modem.sms_to, text[:60]), flush=True)
                modem.sms_to = None
                os.write(master, ("\r\n+CMGS: %d" % modem.next_index + REPLY_END).encode())
                modem.receive(text)
                continue
            if b"\r" not in pending:
                break
            line, pending = pending.split(b"\r", 1)
            line = line.decode("ascii", "replace").strip()
            if line:
                print(line[:60], flush=True)
                os.write(master, modem.handle(line).encode("ascii", "replace"))


def open_line(link):
    """A pseudo-terminal; prints the port the program opens."""
    master, slave = os.openpty()
    tty.setraw(slave)
    path = os.ttyname(slave)
    if link:
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(path, link)
    print("port: %s" % (link or path), flush=True)
    return master, slave


def serve_serial(device, master, reboot_seconds):
    pending = b""
    while True:
        select.select([master], [], [])
        pending += os.read(master, 4096)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            request = line.decode("ascii", "replace").strip()
            if not request:
                continue
            reply, reboot = device.handle(request)
            print("%s -> %d chars" % (request[:60], len(reply)), flush=True)
            os.write(master, (reply + REPLY_END).encode("ascii", "replace"))
            if reboot:
                time.sleep(reboot_seconds)
                while select.select([master], [], [], 0)[0]:
                    os.read(master, 4096)
                pending = b""


def main():
    parser = argparse.ArgumentParser(description=__doc__.split("\n\n")[0])
    parser.add_argument("--type", required=True, help='device type name as the device reports it, e.g. "SYLATO2 Plus" or Z4MC')
    parser.add_argument("--fw", default="3.5.2", help="firmware version")
    parser.add_argument("--config", help="configuration file of this type saved by the program: seeds the NAME=value store")
    parser.add_argument("--log", type=int, default=12, help="number of events in the log")
    parser.add_argument("--modules", default="", help="connected extension modules, e.g. AB (reports SCS support)")
    parser.add_argument("--timer", action="store_true", help="report timer support")
    parser.add_argument("--link", help="symlink to create for the port, e.g. /dev/ttyUSB0")
    parser.add_argument("--reboot-seconds", type=float, default=2.0, help="silence after a reboot")
    parser.add_argument("--modem", action="store_true", help="be a GSM modem with the device far away")
    parser.add_argument("--phone", default="+38640111222", help="the far device's phone number (with --modem)")
    args = parser.parse_args()
    device = Device(args.type, args.fw, args.log, args.modules, args.timer, args.config)
    master, slave = open_line(args.link)
    try:
        if args.modem:
            serve_modem(Modem(device, args.phone), master)
        else:
            serve_serial(device, master, args.reboot_seconds)
    finally:
        if args.link and os.path.islink(args.link):
            os.remove(args.link)


if __name__ == "__main__":
    main()
