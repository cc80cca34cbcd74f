#!/usr/bin/env python3
# Stand-in for the capture card (采集卡) and for the local capture-card service, both backed by one card model:
#  - the card on its USB serial port: a pseudo terminal whose link config.ini [SerialPort] names for
#    [Static] CardID; the client's CardSerialContext writes a frame's bytes and reads the reply (api 600);
#  - the card service on TCP 127.0.0.1, ports 7366 and 7367 (CardTCPContext, CardTCPContext2). A frame is
#    length (big-endian int32, payload size), type (1 byte), reserved (big-endian int32), payload; the client
#    ends its frames with CR LF, the service does not. A type-3 request is answered by a type-4 frame with the
#    same reserved number, carrying the card's reply to the payload; after a sampling command the service
#    also pushes a type-1 frame (a request of the card: "AA 55 05 <n> <sum of the samples, 8 bits>").
# The card's frames are 5 bytes, AA 55 <command> <a> <b>, or the frames InstrumentCovert.CovertPseudoCmdToCardCmd
# builds (60 <channel> <measurement>, 67 02 <channel> <setting>, 61 <instrument>); anything else is not answered
# (the client then replies FF DF). Commands and replies:
#   01 identify                -> AA 55 01 + "EBOXCARD" + <frames served, 8 bits>
#   02 write register a = b    -> AA 55 02 a b
#   03 read register a         -> AA 55 03 a <value>
#   04 sample a bytes          -> AA 55 04 a + a samples of a sine: 128 + register1 * sin(2 pi k register2 / 256)
#   60 ch m  measure           -> the frame + big-endian u32, measured on 256 samples taken in 1 ms: 01 frequency Hz,
#                                 02 peak-peak, 03 amplitude, 0E rms (counts), 07 duty %, 08/09 +/- width, 0B/0C rise/fall ns
#   67 02 ch s  generator      -> the frame + big-endian u32 of the sine it puts out: 07 type (0 sine), 02 frequency Hz,
#                                 03 amplitude (peak-peak counts), 04 offset (counts), 05 phase, 06 duty %
#   61 i  image of instrument i -> the frame + the 256 samples of its trace; by TCP the service then pushes its check
# Mono's SerialPort opens a pty only with the shim: LD_PRELOAD=stubs/serial/libptyshim.so (make -C stubs/serial).
# Usage: python3 card_standin.py [--serial LINK] [--ports 7366,7367]   (link defaults to ttyCard)
import math, os, select, socket, struct, sys, tty


class Card:
    def __init__(self):
        self.registers = [0] * 256
        self.registers[1], self.registers[2] = 100, 8
        self.served = 0
        self.buf = b''

    LENGTHS = {0x60: 3, 0x61: 2, 0x67: 4}

    def feed(self, data):
        """Takes bytes from the host; returns the replies of the complete frames among them."""
        self.buf += data
        replies = []
        while self.buf:
            if self.buf[0] in self.LENGTHS:
                size = self.LENGTHS[self.buf[0]]
            elif self.buf[:2] == b'\xaa\x55' or self.buf == b'\xaa':
                size = 5
            else:
                self.buf = self.buf[1:]
                continue
            if len(self.buf) < size:
                break
            frame, self.buf = self.buf[:size], self.buf[size:]
            reply = self.frame(frame)
            if reply is not None:
                self.served += 1
                replies.append(reply)
        return replies

    def samples(self, count):
        amp, step = min(self.registers[1], 127), self.registers[2]
        return bytes(int(128 + amp * math.sin(2 * math.pi * k * step / 256.0)) & 0xFF for k in range(count))

    def measure(self, m):
        s = self.samples(256)
        freq = 1000 * sum(1 for k in range(256) if s[k - 1] < 128 <= s[k])  # the block holds whole periods
        duty = 100.0 * sum(1 for v in s if v > 128) / len(s)
        period = 1e9 / freq if freq else 0
        values = {1: freq, 2: max(s) - min(s), 3: max(s) - min(s), 7: duty, 8: period * duty / 100, 9: period * (100 - duty) / 100,
                  0x0b: period * math.asin(0.8) / math.pi, 0x0c: period * math.asin(0.8) / math.pi,
                  0x0e: math.sqrt(sum((v - 128) ** 2 for v in s) / len(s))}
        return values.get(m)

    def frame(self, frame):
        if frame[0] == 0x60:
            value = self.measure(frame[2])
            return None if value is None else frame + struct.pack('>I', int(round(value)))
        if frame[0] == 0x67:
            amp, step = min(self.registers[1], 127), self.registers[2]
            value = {7: 0, 2: 1000 * step, 3: 2 * amp, 4: 128, 5: 0, 6: 50}.get(frame[3])
            return None if value is None else frame + struct.pack('>I', value)
        if frame[0] == 0x61:
            return frame + self.samples(256)
        cmd, a, b = frame[2], frame[3], frame[4]
        head = bytes([0xAA, 0x55, cmd])
        if cmd == 1:
            return head + b'EBOXCARD' + bytes([self.served & 0xFF])
        if cmd == 2:
            self.registers[a] = b
            return head + bytes([a, b])
        if cmd == 3:
            return head + bytes([a, self.registers[a]])
        if cmd == 4:
            return head + bytes([a]) + self.samples(a)
        return None


def tcp_frame(kind, reserved, payload):
    return struct.pack('>iBi', len(payload), kind, reserved) + payload


class Client:
    """One connection to the card service."""

    def __init__(self, sock, card):
        self.sock, self.card, self.buf = sock, card, b''

    def serve(self):
        data = self.sock.recv(65536)
        if not data:
            return False
        self.buf += data
        while len(self.buf) >= 9:
            length, kind, reserved = struct.unpack('>iBi', self.buf[:9])
            if len(self.buf) < 9 + length + 2:
                break
            payload, self.buf = self.buf[9:9 + length], self.buf[9 + length + 2:]
            if kind == 3:
                reply = b''.join(self.card.feed(payload))
                self.sock.sendall(tcp_frame(4, reserved, reply))
                if payload[:1] == b'\x61' or len(payload) >= 5 and payload[2] == 4:
                    samples = reply[len(payload) if payload[0] == 0x61 else 4:]
                    self.sock.sendall(tcp_frame(1, reserved, bytes([0xAA, 0x55, 5, len(samples) & 0xFF, sum(samples) & 0xFF])))
            else:  # other frames reach the card without a reply of the service
                self.card.feed(payload)
        return True


def main(argv):
    opts = {'--serial': 'ttyCard', '--ports': '7366,7367'}
    for i in range(1, len(argv) - 1, 2):
        opts[argv[i]] = argv[i + 1]
    card = Card()
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(opts['--serial']):
        os.unlink(opts['--serial'])
    os.symlink(os.ttyname(slave), opts['--serial'])
    listeners = []
    for port in opts['--ports'].split(','):
        s = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        try:
            s.bind(('127.0.0.1', int(port)))
        except OSError as e:  # the serial side still serves
            print('port %s: %s' % (port, e), file=sys.stderr, flush=True)
            continue
        s.listen(4)
        listeners.append(s)
    print('capture card on %s -> %s, service on 127.0.0.1:%s' % (opts['--serial'], os.ttyname(slave), opts['--ports']), flush=True)
    clients = {}
    while True:
        ready = select.select([master] + listeners + list(clients), [], [])[0]
        for r in ready:
            if r is master:
                for reply in card.feed(os.read(master, 4096)):
                    os.write(master, reply)
            elif r in listeners:
                conn, _ = r.accept()
                clients[conn] = Client(conn, card)
            else:
                try:
                    alive = clients[r].serve()
                except OSError:
                    alive = False
                if alive:
                    continue
                r.close()
                del clients[r]


if __name__ == '__main__':
    main(sys.argv)
