#!/usr/bin/env python3
"""Stand-in for the acquisition server (a host program that drives a device; not to be had here).

A plain TCP server on 127.0.0.1 and the port given on the command line (default 6000), in the line
protocol of the library stand-in (stubs/spt_ri.c). A connecting client gets the version and the idle
state. An image or point request makes it run: a numbered record every fraction of a second, whose
values follow from the request (pixel count, the file it would record under, the laser settings it
received, elapsed time), the version in the first record. A stop request, or an answer other than
"continue", makes it terminate, then go idle. Each request and stop reason is printed on stdout.
No hardware, no raw data files.

Usage: python3 stubs/spt_server.py [PORT]
"""
import asyncio
import re
import sys
import time

VERSION = "2.0 (server stand-in)"
IDLE, RUNNING, TERMINATING = 1, 2, 3
ANSWERS = ["continue", "finished", "user brk.", "error"]
RECORD_PERIOD_S = 0.2
TERMINATING_S = 0.3
OK, REFUSED = 0, -4


def say(text):
    print(text, flush=True)


class Session:
    def __init__(self, writer):
        self.writer = writer
        self.options = {}
        self.state = IDLE

    def send(self, line):
        self.writer.write((line + "\n").encode())

    def set_state(self, state):
        self.state = state
        self.send(f"STATE {state}")

    def values_of(self, record, pixels):
        """What the records of this run carry, from the request and the options sent before it."""
        opts, self.options = self.options, {}
        values = {"Pixels": pixels}
        if record:
            group = opts.get("Groupname", "default")
            values["File"] = f"{group}/{opts.get('Filename', 'unnamed')}.ptu"
        else:
            values["File"] = "(test measurement, not recorded)"
        for i in range(8):
            if f"LaserOn[{i}]" in opts:
                on = opts[f"LaserOn[{i}]"] != "0"
                values[f"Laser{i + 1}"] = f"on {opts.get(f'LaserIntensity[{i}]', '0')} %" if on else "off"
        for name in ("RepetitionRate", "PulsePattern", "TimePerPixel", "TimePerImage"):
            if name in opts:
                values[name] = opts[name]
        return values

    async def measure(self, values):
        start, number = time.monotonic(), 0
        while self.state == RUNNING:
            number += 1
            record = dict(values, Elapsed=f"{int((time.monotonic() - start) * 1000)} ms")
            if number == 1:
                record["ServerVersion"] = VERSION
            for name, value in record.items():
                self.send(f"REC {number} {name}={value}")
            self.send(f"END {number}")
            await asyncio.sleep(RECORD_PERIOD_S)

    def stop(self, reason):
        if self.state == RUNNING:
            say(f"stop: {reason}")
            self.set_state(TERMINATING)
            asyncio.get_running_loop().call_later(TERMINATING_S, self.set_state, IDLE)

    def start(self, line, values):
        if self.state != IDLE:
            return REFUSED
        say(f"request: {line}")
        self.set_state(RUNNING)
        asyncio.ensure_future(self.measure(values))
        return OK

    def handle(self, line):
        """Answers one line; returns the result code for requests, None for answers."""
        words = line.split(" ", 3)
        if words[0] == "SET" and len(words) == 4:
            key = words[1] if words[2] == "-1" else f"{words[1]}[{words[2]}]"
            self.options[key] = re.sub(r"\\(.)", lambda m: "\n" if m.group(1) == "n" else m.group(1), words[3])
            say(f"set {key} = {self.options[key]!r}")
            return OK
        if words[0] == "IMAGE" and len(words) == 4:
            record, x, rest = words[1], int(words[2]), words[3].split()
            return self.start(line, self.values_of(record == "1", x * int(rest[0])))
        if words[0] == "POINT" and len(words) == 2:
            return self.start(line, self.values_of(words[1] == "1", 1))
        if words[0] == "STOP":
            say("request: STOP")
            self.stop("stop request")
            return OK
        if words[0] == "ANSWER" and len(words) == 3 and words[2] != "0":
            self.stop(f"reason {ANSWERS[int(words[2])]} on record {words[1]}")
        return None if words[0] == "ANSWER" else REFUSED


async def serve(reader, writer):
    session = Session(writer)
    say("client connected")
    session.send(f"VERSION {VERSION}")
    session.send(f"STATE {IDLE}")
    while True:
        line = await reader.readline()
        if not line:
            break
        result = session.handle(line.decode().rstrip("\r\n"))
        if result is not None:
            session.send(f"RESULT {result}")
        await writer.drain()
    session.state = None
    say("client disconnected")
    writer.close()


async def main(port):
    server = await asyncio.start_server(serve, "127.0.0.1", port)
    say(f"listening on 127.0.0.1:{port}")
    async with server:
        await server.serve_forever()


if __name__ == "__main__":
    asyncio.run(main(int(sys.argv[1]) if len(sys.argv) > 1 else 6000))
