#!/usr/bin/env python3
# Stand-in for the GW Instek ("Evdenia") bench instruments on USB serial ports: the scope GDS-1102B and the
# function generator MFG-2230, each on its own pseudo terminal, reached by the client's EvdeniaDSContext and
# EvdeniaDGContext through a link whose path config.ini [SerialPort] names for the instrument's USB id.
# Lines of SCPI end in CR LF; every query ('?') is answered with one line; settings are kept and answered.
# The generator's outputs feed the scope's inputs (generator channel 1 -> CH1, channel 2 -> CH2): the wave
# block (":ACQuire<n>:MEMory?"), the measurements (":MEASure:...?") and the RLE screen (":DISPlay:OUTPut?")
# are computed from both instruments' state.
# Mono's SerialPort opens a pty only with the shim: LD_PRELOAD=stubs/serial/libptyshim.so (make -C stubs/serial).
# Usage: python3 gw_standin.py [--scope LINK] [--generator LINK]   (links default to ttyGDS and ttyMFG)
import math, os, re, select, struct, sys, time, tty

VOWELS = 'AEIOU'


def key(header):
    """The SCPI header in short form: ':CHANnel1:SCALe' and 'CHAN1:SCAL' give 'CHAN1:SCAL'."""
    nodes = []
    for node in header.strip().lstrip(':').upper().split(':'):
        m = re.match(r'([A-Z*]*)(.*)', node)
        word = m.group(1)
        short = word[:3] if len(word) > 3 and word[3] in VOWELS else word[:4]
        nodes.append(short + m.group(2))
    return ':'.join(nodes)


def value(text):
    text = text.strip().upper()
    if text in ('ON', 'OFF'):
        return '1' if text == 'ON' else '0'
    try:
        return float(text)
    except ValueError:
        return text


def show(v):
    return '%.3E' % v if isinstance(v, float) else str(v)


class Instrument:
    defaults = {}

    def __init__(self, idn):
        self.idn = idn
        self.reset()

    def reset(self):
        self.state = dict((key(k), v) for k, v in self.defaults.items())

    def get(self, header, default=0.0):
        return self.state.get(key(header), default)

    def command(self, line):
        """Runs one command; returns the reply bytes of a query, or None."""
        header, _, arg = line.strip().partition(' ')
        k = key(header)
        if k == '*IDN?':
            return self.idn.encode()
        if k == '*RST':
            self.reset()
            return None
        if k.endswith('?'):
            return self.query(k[:-1], arg)
        if arg:
            self.state[k] = value(arg)
        else:
            self.action(k)
        return None

    def query(self, k, arg):
        return show(self.state.get(k, '0')).encode()

    def action(self, k):
        self.state[k] = '1'


class Generator(Instrument):
    defaults = {}
    for ch in ('SOURce1', 'SOURce2', 'SOURcepulse'):
        defaults.update({ch + ':FUNCtion': 'SIN', ch + ':FREQuency': 1000.0, ch + ':AMPlitude': 2.0,
                         ch + ':DCOffset': 0.0, ch + ':PHASe': 0.0, ch + ':SQUare:DCYCle': 50.0,
                         ch + ':RAMP:SYMMetry': 50.0, ch + ':PULSe:DCYCle': 50.0, ch + ':PULSe:RISe': 1e-8,
                         ch + ':PULSe:FALL': 1e-8})
    defaults.update({'SOURce2:FUNCtion': 'SQU', 'OUTPut1': '1', 'OUTPut2': '1', 'OUTPutpulse': '0'})

    def query(self, k, arg):
        m = re.match(r'(SOUR\w*):PULS:WIDT$', k)
        if m:  # the pulse width follows the duty cycle and the period
            src = m.group(1) + ':'
            return show(self.state[src + 'PULS:DCYC'] / 100.0 / self.state[src + 'FREQ']).encode()
        return Instrument.query(self, k, arg)

    def command(self, line):
        header, _, arg = line.strip().partition(' ')
        m = re.match(r'(SOUR\w*):PULS:WIDT$', key(header))
        if m and arg:  # a width sets the duty cycle of the pulse
            src = m.group(1) + ':'
            self.state[src + 'PULS:DCYC'] = value(arg) * self.state[src + 'FREQ'] * 100.0
            return None
        return Instrument.command(self, line)

    def signal(self, ch, t):
        """Output voltage of channel ch (1, 2) at time t; 0 V while the output is off."""
        if str(self.get('OUTPut%d' % ch, '0')) != '1':
            return 0.0
        src = 'SOURce%d:' % ch
        f, amp, off = self.get(src + 'FREQuency'), self.get(src + 'AMPlitude'), self.get(src + 'DCOffset')
        phase = (f * t + self.get(src + 'PHASe') / 360.0) % 1.0
        shape = str(self.get(src + 'FUNCtion', 'SIN'))
        if shape.startswith('SQU'):
            y = 1.0 if phase < self.get(src + 'SQUare:DCYCle') / 100.0 else -1.0
        elif shape.startswith('RAMP'):
            s = max(self.get(src + 'RAMP:SYMMetry') / 100.0, 1e-9)
            y = -1 + 2 * phase / s if phase < s else 1 - 2 * (phase - s) / max(1 - s, 1e-9)
        elif shape.startswith('PULS'):
            y = 1.0 if phase < self.get(src + 'PULSe:DCYCle') / 100.0 else -1.0
        elif shape.startswith('DC'):
            y = 0.0
        else:
            y = math.sin(2 * math.pi * phase)
        return off + amp / 2.0 * y


class Scope(Instrument):
    POINTS, HDIV, VDIV, COUNTS = 1000, 10, 8, 6553.5  # samples, divisions, int16 counts per division
    defaults = {':TIMebase:SCALe': 2.5e-4, ':TIMebase:HPOSition': 0.0, ':TRIGger:LEVel': 0.0,
                ':TRIGger:SOURce': 'CH1', ':TRIGger:EDGe:SLOP': 'RISE', ':TRIGger:MODe': 'AUTO',
                ':MATH:DISPlay': '0', ':RUN': '1', ':MEASure:SOURce1': 'CH1', ':MEASure:SOURce2': 'CH2'}
    for ch in ('1', '2'):
        defaults.update({'CHANnel%s:DISPlay' % ch: '1', 'CHANnel%s:SCALe' % ch: 1.0,
                         'CHANnel%s:OFFSet' % ch: 0.0, 'CHANnel%s:PROBe:RATio' % ch: 1.0,
                         'CHANnel%s:INVert' % ch: '0', 'CHANnel%s:IMPedance' % ch: 1e6,
                         'CHANnel%s:COUPling' % ch: 'DC', 'CHANnel%s:BWLimit' % ch: '0'})

    def __init__(self, idn, generator):
        self.generator = generator
        self.frozen = {}
        Instrument.__init__(self, idn)

    def action(self, k):
        if k in ('RUN', 'STOP', 'SING'):
            self.state['RUN'] = '1' if k == 'RUN' else '0'
            self.frozen = {} if k == 'RUN' else dict((ch, self.capture(ch)) for ch in (1, 2))
        elif k == key(':AUTOSet'):  # volts per division that fit each input in 6 divisions
            for ch in (1, 2):
                v = self.volts(ch)
                self.state[key('CHANnel%d:SCALe' % ch)] = max(max(map(abs, v)) / 3.0, 0.002)
        else:
            Instrument.action(self, k)

    def times(self):
        ts = self.get(':TIMebase:SCALe')
        return [self.get(':TIMebase:HPOSition') + (i - self.POINTS / 2) * ts * self.HDIV / self.POINTS
                for i in range(self.POINTS)]

    def capture(self, ch):
        """The input of channel ch over the screen's time span; time 0 is the trigger point."""
        src = int(str(self.get(':TRIGger:SOURce', 'CH1'))[-1:] or 1)
        f = self.generator.get('SOURce%d:FREQuency' % src, 1000.0) or 1000.0
        level, t0, prev = self.get(':TRIGger:LEVel'), 0.0, None
        for i in range(400):  # first crossing of the trigger level within one period
            t = i / 400.0 / f
            y = self.generator.signal(src, t)
            if prev is not None and prev < level <= y:
                t0 = t
                break
            prev = y
        return [self.generator.signal(ch, t0 + t) for t in self.times()]

    def volts(self, ch):
        v = self.frozen.get(ch) or self.capture(ch)
        if str(self.get('CHANnel%d:COUPling' % ch, 'DC')).startswith('AC'):
            mean = sum(v) / len(v)
            v = [x - mean for x in v]
        if str(self.get('CHANnel%d:INVert' % ch, '0')) == '1':
            v = [-x for x in v]
        return v

    def counts(self, ch):
        scale, off = self.get('CHANnel%d:SCALe' % ch, 1.0), self.get('CHANnel%d:OFFSet' % ch)
        lim = int(self.COUNTS * self.VDIV / 2)
        return [max(-lim, min(lim - 1, int(round((x + off) / scale * self.COUNTS)))) for x in self.volts(ch)]

    def query(self, k, arg):
        m = re.match(r'ACQ(\d):MEM$', k)
        if m:
            return self.wave(int(m.group(1)))
        if k == 'DISP:OUTP':
            return self.screen()
        m = re.match(r'MEAS:(\w+)$', k)
        if m and not m.group(1).startswith('SOUR'):
            return self.measure(m.group(1))
        return Instrument.query(self, k, arg)

    def wave(self, ch):
        data = struct.pack('<%dh' % self.POINTS, *self.counts(ch))
        para = ('Format,2.0E+00;Memory Length,%d;Source,CH%d;Vertical Units,V;Vertical Scale,%s;'
                'Vertical Position,%s;Horizontal Units,S;Horizontal Scale,%s;Horizontal Position,%s;'
                % (self.POINTS, ch, show(self.get('CHANnel%d:SCALe' % ch)), show(self.get('CHANnel%d:OFFSet' % ch)),
                   show(self.get(':TIMebase:SCALe')), show(self.get(':TIMebase:HPOSition'))))
        size = str(len(data))
        return para.encode() + b'#' + str(len(size)).encode() + size.encode() + data

    def screen(self):
        """800x480 RGB565 screen run-length coded as (count, colour) int16 pairs, as a block: '#', the number of
        length digits, the length, the data."""
        w, h = 800, 480
        px = [0] * (w * h)
        for x in range(0, w, 8):  # dotted graticule: 10 x 8 divisions of 80 x 50 pixels
            for yy in range(40, 441, 50):
                px[yy * w + x] = 0x4208
        for ch, colour in ((1, 0xFFE0), (2, 0x07FF)):
            if str(self.get('CHANnel%d:DISPlay' % ch)) != '1':
                continue
            c, last = self.counts(ch), None
            for x in range(w):
                y = int(240 - c[x * self.POINTS // w] / self.COUNTS * 50)
                y = max(0, min(h - 1, y))
                lo, hi = (y, y) if last is None else (min(y, last), max(y, last))
                for yy in range(lo, hi + 1):
                    px[yy * w + x] = colour
                last = y
        runs, i = [], 0
        while i < len(px):
            j = i
            while j < len(px) and px[j] == px[i] and j - i < 32767:
                j += 1
            runs.append(struct.pack('<hH', j - i, px[i]))
            i = j
        data = b''.join(runs)
        size = str(len(data))
        return b'#' + str(len(size)).encode() + size.encode() + data

    def measure(self, item):
        src = str(self.get(':MEASure:SOURce1', 'CH1'))
        ch = 2 if src.endswith('2') else 1
        v, t = self.volts(ch), self.times()
        hi, lo = max(v), min(v)
        mid = (hi + lo) / 2.0
        rise = [t[i] for i in range(1, len(v)) if v[i - 1] < mid <= v[i]]
        fall = [t[i] for i in range(1, len(v)) if v[i - 1] >= mid > v[i]]
        period = (rise[-1] - rise[0]) / (len(rise) - 1) if len(rise) > 1 else None
        first = lambda a, b: next((x for x in b if x > a), None)
        result = None
        if item == 'PK2PK':
            result = hi - lo
        elif item in ('MAX', 'MIN'):
            result = hi if item == 'MAX' else lo
        elif item == 'AMPL':
            result = hi - lo
        elif item == 'AVER':
            result = sum(v) / len(v)
        elif item == 'RMS':
            result = math.sqrt(sum(x * x for x in v) / len(v))
        elif period and item == 'FREQ':
            result = 1.0 / period
        elif period and rise and first(rise[0], fall) is not None and item in ('PWID', 'NWID', 'DUTY'):
            pw = first(rise[0], fall) - rise[0]
            result = {'PWID': pw, 'NWID': period - pw, 'DUTY': pw / period * 100.0}[item]
        elif item in ('RIS', 'FALL'):  # 10 % to 90 % of the first edge
            a, b = lo + 0.1 * (hi - lo), lo + 0.9 * (hi - lo)
            sign = 1 if item == 'RIS' else -1
            if sign < 0:
                a, b = b, a
            start = next((i for i in range(1, len(v)) if sign * v[i - 1] < sign * a <= sign * v[i]), None)
            end = start and next((i for i in range(start, len(v)) if sign * v[i] >= sign * b), None)
            result = t[end] - t[start] if end else None
        elif re.match(r'F[RF][RF][DP]$', item):  # from an edge of source 1 to an edge of source 2
            v2, t2 = self.volts(2 if ch == 1 else 1), t
            m2 = (max(v2) + min(v2)) / 2.0
            edges = lambda vv, m, up: [t2[i] for i in range(1, len(vv)) if ((vv[i - 1] < m <= vv[i]) if up else (vv[i - 1] >= m > vv[i]))]
            e1, e2 = edges(v, mid, item[1] == 'R'), edges(v2, m2, item[2] == 'R')
            later = next((x for x in e2 if x >= e1[0]), None) if e1 else None
            if period and later is not None:
                d = later - e1[0]
                result = d if item.endswith('D') else d / period * 360.0
        return show(result if result is not None else 9.9e37).encode()


class Port:
    """One instrument on a pty: the link names its slave side."""

    def __init__(self, instrument, link):
        self.instrument, self.buf = instrument, b''
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)
        if os.path.lexists(link):
            os.unlink(link)
        os.symlink(os.ttyname(self.slave), link)
        print('%s on %s -> %s' % (instrument.idn, link, os.ttyname(self.slave)), flush=True)

    def serve(self):
        self.buf += os.read(self.master, 4096)
        while b'\n' in self.buf:
            line, self.buf = self.buf.split(b'\n', 1)
            for cmd in line.decode('utf-8', 'replace').strip().split(';'):
                reply = self.instrument.command(cmd) if cmd.strip() else None
                if reply is not None:
                    self.write(reply + b'\n')

    def write(self, data):
        while data:
            data = data[os.write(self.master, data):]


def main(argv):
    links = {'--scope': 'ttyGDS', '--generator': 'ttyMFG'}
    for i in range(1, len(argv) - 1, 2):
        links[argv[i]] = argv[i + 1]
    gen = Generator('GW,MFG-2230,GEM000001,V1.00')
    ports = [Port(Scope('GW,GDS-1102B,GES000001,V1.00', gen), links['--scope']),
             Port(gen, links['--generator'])]
    by_fd = dict((p.master, p) for p in ports)
    while True:
        for fd in select.select(list(by_fd), [], [])[0]:
            by_fd[fd].serve()


if __name__ == '__main__':
    main(sys.argv)
