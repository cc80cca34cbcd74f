#!/usr/bin/env python3
"""Stand-in for the E-Box server of ONLINE mode (not the vendor's server): a plain TCP server on the
[Online] serverIp/serverPort of config.ini that speaks the client's frame (TCPMessage.ToBytes: 8 session,
19 uuid, 1 type, 4 from, 4 to, 2 api, 4 length, data; network byte order).

- Box commands (type bit 4 set) go to no box: they are recorded (printed as "box <user> <box> <api> <hex>")
  and answered with empty data. The first box a user commands is bound to that user.
- System requests (to 0): 203 releases the box named in the data, 204 logs the user out (both print a
  line), 205 (UserReconnect) answers the bound box id or "" when there is none, 207 (camera) answers a PNG
  image of the user's box, drawn from its recorded commands. Others answer {"code":500,...}.
- A user is the frame's session id; its latest link is the one that is served. The users' bound boxes are
  kept in a state file (--state, default boxes.json beside this file), so a restarted server still has them.
- On demand, a line "elsewhere <user>" on stdin sends that user's link the "logged in elsewhere" request
  (api 206, no reply asked). With --stdin it ends when its stdin closes (a test's child).

usage: python3 stubs/online/server.py [--config 003_eboxcore/config.ini] [--port N] [--state FILE] [--stdin]
"""
import argparse, configparser, json, os, socket, socketserver, struct, sys, threading, time, zlib

HEAD = struct.Struct('>q19sBiihi')
API_RELEASE, API_LOGOUT, API_RECONNECT, API_ELSEWHERE, API_CAMERA = 203, 204, 205, 206, 207
lock = threading.Lock()
links = {}     # user -> handler of its latest link
boxes = {}     # user -> bound box id
records = {}   # box id -> number of commands recorded
state = None   # file the bound boxes are kept in


def keep():
    """Writes the bound boxes to the state file (called with lock held)."""
    with open(state, 'w') as f:
        json.dump(boxes, f)


def say(text):
    with lock:
        print(text, flush=True)


def frame(session, uuid, typ, frm, to, api, data):
    return HEAD.pack(session, uuid, typ, frm, to, api, len(data)) + data


def png(width, height, pixel):
    rows = b''.join(b'\0' + bytes(c for x in range(width) for c in pixel(x, y)) for y in range(height))
    chunk = lambda tag, body: struct.pack('>I', len(body)) + tag + body + struct.pack('>I', zlib.crc32(tag + body))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', width, height, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(rows)) + chunk(b'IEND', b''))


def camera(box):
    """The box seen from above: a green board, one white bar per recorded command, a scan line moving with time."""
    count, scan = records.get(box, 0), int(time.time() * 20) % 160
    def pixel(x, y):
        if x == scan:
            return (255, 0, 0)
        if 10 <= x < 150 and y % 12 == 6 and y // 12 < count:
            return (240, 240, 240)
        return (20, 90 + (int(box or 0) * 37) % 100, 40)
    return png(160, 120, pixel)


class Link(socketserver.BaseRequestHandler):
    def send(self, data):
        with self.wlock:
            self.request.sendall(data)

    def handle(self):
        self.wlock, user = threading.Lock(), None
        stream = self.request.makefile('rb')
        while True:
            head = stream.read(HEAD.size)
            if len(head) < HEAD.size:
                break
            session, uuid, typ, frm, to, api, length = HEAD.unpack(head)
            data = stream.read(length)
            if user != session:
                user = session
                with lock:
                    links[user] = self
            reply = self.answer(user, typ, to, api, data)
            if reply is not None and typ & 1 == 0:
                self.send(frame(0, uuid, 0x28, to, frm, api, reply))
        with lock:
            if links.get(user) is self:
                del links[user]

    def answer(self, user, typ, to, api, data):
        if typ & 0x10:
            with lock:
                if user not in boxes:
                    boxes[user] = str(to)
                    keep()
                records[str(to)] = records.get(str(to), 0) + 1
            say('box %d %d %d %s' % (user, to, api, data.hex()))
            return b''
        text = data.decode('utf-8', 'replace')
        if api == API_RELEASE:
            with lock:
                if boxes.get(user) == text:
                    del boxes[user]
                    keep()
            say('release %d %s' % (user, text))
            return b''
        if api == API_LOGOUT:
            with lock:
                boxes.pop(user, None)
                keep()
            say('logout %d' % user)
            return b''
        if api == API_RECONNECT:
            say('reconnect %d' % user)
            return boxes.get(user, '').encode()
        if api == API_CAMERA:
            return camera(text)
        return ('{"code":500,"msg":"unknown api %d"}' % api).encode()


def commands(stop):
    for line in sys.stdin:
        words = line.split()
        if len(words) == 2 and words[0] == 'elsewhere':
            with lock:
                link = links.get(int(words[1]))
            if link is None:
                say('no link %s' % words[1])
                continue
            body = '账号在其他地方登录'.encode()
            link.send(frame(0, os.urandom(10).hex()[:19].encode(), 0x21, 0, int(words[1]), API_ELSEWHERE, body))
            say('elsewhere %s' % words[1])
    if stop:
        os._exit(0)


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser()
    parser.add_argument('--config', default=os.path.join(here, '..', '..', '003_eboxcore', 'config.ini'))
    parser.add_argument('--port', type=int)
    parser.add_argument('--state', default=os.path.join(here, 'boxes.json'))
    parser.add_argument('--stdin', action='store_true')
    args = parser.parse_args()
    global state
    state = args.state
    if os.path.exists(state):
        with open(state) as f:
            boxes.update((int(user), box) for user, box in json.load(f).items())
    config = configparser.ConfigParser(strict=False, interpolation=None, comment_prefixes=(';',))
    config.read(args.config, encoding='utf-8')
    host = config.get('Online', 'serverIp', fallback='127.0.0.1')
    port = args.port or config.getint('Online', 'serverPort', fallback=8092)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer((host, port), Link)
    server.daemon_threads = True
    threading.Thread(target=commands, args=(args.stdin,), daemon=True).start()
    say('listening %s:%d' % (host, port))
    server.serve_forever()


if __name__ == '__main__':
    main()
