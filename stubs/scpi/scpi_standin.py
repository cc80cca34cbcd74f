#!/usr/bin/env python3
# Stand-in for the bench instruments reached through VISA (stubs/visa VisaControl): one SCPI server per
# instrument on 127.0.0.1, raw SCPI lines over TCP. Each keeps the settings it is sent and answers queries
# from them; waveforms, measurements and screen images are computed from that state. The generators' outputs
# feed the scopes' inputs (generator channel 1 -> scope CH1 and CH3, channel 2 -> CH2 and CH4).
# Models and ports (config.ini [Visa] Resources points at them):
#   5601 Rigol DS1104Z, 5602 Rigol DS2202A, 5603 Rigol MSO5074E, 5604 Rigol DG4102, 5605 Siglent SDG2042X,
#   5606 Siglent SDS2104X-E, 5607 Tek TBS1102B, 5608 Tek TBS2104, 5609 Tek MSO2024B, 5610 Tek AFG1022
# Usage: python3 scpi_standin.py [--base-port 5601] [--stdin: stop when stdin closes]
import math, re, socket, socketserver, struct, sys, threading

MODELS = [  # (vendor kind, IDN, screen points, divisions)
    ('rigol_ds', 'RIGOL TECHNOLOGIES,DS1104Z,DS1ZA000001,00.04.05.SP2', 1200, 12),
    ('rigol_ds', 'RIGOL TECHNOLOGIES,DS2202A,DS2D000002,00.03.06.00.01', 1400, 14),
    ('rigol_ds', 'RIGOL TECHNOLOGIES,MSO5074E,MS5E000003,00.01.03.00.02', 1000, 10),
    ('rigol_dg', 'Rigol Technologies,DG4102,DG4E000004,00.01.14', 0, 0),
    ('siglent_dg', 'Siglent Technologies,SDG2042X,SDG2XCA0000005,2.01.01.35R3', 0, 0),
    ('siglent_ds', 'Siglent Technologies,SDS2104X-E,SDS2EA0000006,1.1.1.1.20', 1400, 14),
    ('tek_ds', 'TEKTRONIX,TBS 1102B-EDU,C000007,CF:91.1CT FV:v4.00.00', 2500, 10),
    ('tek_ds', 'TEKTRONIX,TBS2104,C000008,CF:91.1CT FV:v1.2.3', 2000, 10),
    ('tek_ds', 'TEKTRONIX,MSO2024B,C000009,CF:91.1CT FV:v1.56', 2500, 10),
    ('tek_afg', 'TEKTRONIX,AFG1022,C000010,SCPI:99.0 FV:V1.1.6', 0, 0),
]
VOWELS = 'AEIOU'
PREFIX = {'G': 1e9, 'K': 1e3, 'M': 1e-3, 'U': 1e-6, 'N': 1e-9, 'P': 1e-12}
instruments = []


def short(mnemonic):
    """SCPI short form: upper case, first four letters (three when the fourth is a vowel), suffix kept."""
    m = re.match(r'([A-Za-z*]+)(\d*)$', mnemonic.strip())
    if not m:
        return mnemonic.strip().upper()
    word = m.group(1).upper()
    if len(word) > 4:
        word = word[:3] if word[3] in VOWELS else word[:4]
    return word + m.group(2)


def key(header):
    return ':'.join(short(p) for p in header.strip().lstrip(':').split(':') if p)


def num(text, default=0.0):
    """A number with an optional engineering prefix and unit: '1V', '500mV', '2.0E-3', '10us', '1kHz'."""
    m = re.match(r'\s*([-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)\s*([A-Za-z]*)', str(text))
    if not m:
        return default
    v, unit = float(m.group(1)), m.group(2).upper()
    if unit.startswith(('MHZ', 'MEG')):
        return v * 1e6
    return v * PREFIX.get(unit[:1], 1.0) if len(unit) > 1 or unit[:1] in PREFIX else v


def sci(v):
    return '%.6e' % v


def on(text):
    return str(text).strip().upper() in ('1', 'ON', 'TRUE')


class Channel:
    """One generator output."""
    def __init__(self, shape='SIN', freq=1000.0, amp=2.0, offset=0.0, phase=0.0, duty=50.0, out=False):
        self.shape, self.freq, self.amp, self.offset, self.phase, self.duty, self.out = shape, freq, amp, offset, phase, duty, out

    def value(self, t):
        if not self.out:
            return 0.0
        p = (t * self.freq + self.phase / 360.0) % 1.0
        s = self.shape.upper()[:3]
        if s == 'SQU' or s == 'PUL':
            w = 1.0 if p < self.duty / 100.0 else -1.0
        elif s == 'RAM':
            sym = max(self.duty / 100.0, 1e-6)
            w = -1 + 2 * p / sym if p < sym else 1 - 2 * (p - sym) / max(1 - sym, 1e-6)
        elif s == 'DC':
            w = 0.0
        else:
            w = math.sin(2 * math.pi * p)
        return self.offset + w * self.amp / 2.0


class Instrument:
    def __init__(self, kind, idn, points, divs):
        self.kind, self.idn, self.points, self.divs = kind, idn, points, divs
        self.state, self.lock = {}, threading.Lock()
        self.reset()

    def reset(self):
        self.state = {}
        self.errors = []
        if self.kind == 'siglent_dg':
            self.bswv = {1: {'WVTP': 'SINE', 'FRQ': '1000HZ', 'AMP': '4V', 'OFST': '0V', 'PHSE': '0', 'DUTY': '50', 'SYM': '50'},
                         2: {'WVTP': 'SINE', 'FRQ': '1000HZ', 'AMP': '4V', 'OFST': '0V', 'PHSE': '0', 'DUTY': '50', 'SYM': '50'}}

    # ----- settings -----
    def get(self, k, default):
        return self.state.get(k, default)

    def chan_index(self, src):
        m = re.search(r'(\d)', src or '')
        return int(m.group(1)) if m else 1

    def gen_channel(self, n):
        """The generator output n as a Channel, from the settings this generator was sent."""
        g = self.get
        if self.kind == 'rigol_dg':
            s = 'SOUR%d' % n
            return Channel(g(s + ':FUNC', 'SIN'), num(g(s + ':FREQ', '1000')), num(g(s + ':VOLT', '5')),
                           num(g(s + ':VOLT:OFFS', '0')), num(g(s + ':PHAS', '0')),
                           num(g(s + ':FUNC:SQU:DCYC', g(s + ':FUNC:RAMP:SYMM', '50'))), on(g('OUTP%d' % n, 'OFF')))
        if self.kind == 'tek_afg':
            s = 'SOUR%d' % n
            ph = g(s + ':PHAS:ADJ', g(s + ':PHAS', '0'))  # radians unless given in DEG
            return Channel(g(s + ':FUNC:SHAP', g(s + ':FUNC', 'SIN')), num(g(s + ':FREQ', '1000')),
                           num(g(s + ':VOLT:AMPL', g(s + ':VOLT', '1'))), num(g(s + ':VOLT:OFFS', '0')),
                           num(ph) if 'DEG' in ph.upper() else num(ph) * 180 / math.pi,
                           num(g(s + ':PULS:DCYC', g(s + ':FUNC:RAMP:SYMM', '50'))), on(g('OUTP%d:STAT' % n, g('OUTP%d' % n, 'OFF'))))
        if self.kind == 'siglent_dg':
            b = self.bswv[n]
            return Channel(b['WVTP'], num(b['FRQ']), num(b['AMP']), num(b['OFST']), num(b['PHSE']),
                           num(b['DUTY'] if b['WVTP'].startswith('SQ') else b['SYM']), on(g('C%d:OUTP' % n, 'OFF').split(',')[0]))
        return None

    # ----- scope signal -----
    def scope_keys(self):
        if self.kind == 'rigol_ds':
            return (lambda n: 'CHAN%d:SCAL' % n, lambda n: 'CHAN%d:OFFS' % n, lambda n: 'CHAN%d:DISP' % n, 'TIM:SCAL', 'TIM:OFFS')
        if self.kind == 'siglent_ds':
            return (lambda n: 'C%d:VDIV' % n, lambda n: 'C%d:OFST' % n, lambda n: 'C%d:TRA' % n, 'TDIV', 'TRDL')
        return (lambda n: 'CH%d:SCAL' % n, lambda n: 'CH%d:POS' % n, lambda n: 'SEL:CH%d' % n, 'HOR:MAIN:SCAL', 'HOR:MAIN:POS')

    def vscale(self, n):
        return num(self.get(self.scope_keys()[0](n), '1')) or 1.0

    def voffset(self, n):
        v = num(self.get(self.scope_keys()[1](n), '0'))
        return v * self.vscale(n) if self.kind == 'tek_ds' else v  # Tek position is in divisions

    def tscale(self):
        return num(self.get(self.scope_keys()[3], '1e-3')) or 1e-3

    def signal(self, n, t):
        """Volts at scope input n at time t: the sum of the generators' matching outputs."""
        gen_ch = (n - 1) % 2 + 1
        return sum(i.gen_channel(gen_ch).value(t) for i in instruments if i.kind in ('rigol_dg', 'tek_afg', 'siglent_dg'))

    def samples(self, n, count=None):
        count = count or self.points
        span = self.tscale() * self.divs
        t0 = num(self.get(self.scope_keys()[4], '0')) - span / 2
        ts = [t0 + span * i / count for i in range(count)]
        return ts, [self.signal(n, t) for t in ts]

    def math_samples(self):
        op = self.get('MATH:OPER', 'ADD').upper()
        _, a = self.samples(1)
        _, b = self.samples(2)
        f = {'SUB': lambda x, y: x - y, 'MULT': lambda x, y: x * y, 'DIV': lambda x, y: x / y if y else 0.0}.get(op[:4] if op.startswith('MULT') else op[:3], lambda x, y: x + y)
        return [f(x, y) for x, y in zip(a, b)]

    def wave_bytes(self, src):
        src = (src or 'CHAN1').upper()
        if 'MATH' in src:
            vals, scale, off = self.math_samples(), num(self.get('MATH:SCAL', '1')) or 1.0, num(self.get('MATH:OFFS', '0'))
        elif 'FFT' in src:
            _, v = self.samples(1, 512)
            mags = [abs(sum(v[k] * complex(math.cos(2 * math.pi * j * k / 512), -math.sin(2 * math.pi * j * k / 512)) for k in range(512))) / 256 for j in range(256)]
            vals = [mags[i * 256 // self.points] for i in range(self.points)]
            scale, off = num(self.get('MATH:FFT:SCAL', '1')) or 1.0, -4 * (num(self.get('MATH:FFT:SCAL', '1')) or 1.0)
        else:
            n = self.chan_index(src)
            _, vals = self.samples(n)
            scale, off = self.vscale(n), self.voffset(n)
        if self.kind == 'tek_ds':  # signed bytes, 25 counts a division, 0 at the centre
            return bytes(max(-128, min(127, int(round((v + off) / scale * 25)))) & 0xFF for v in vals)
        return bytes(max(0, min(255, int(round(127 + (v + off) / scale * 25)))) for v in vals)

    def measure(self, item, src, src2=None):
        """Automatic measurement of item on source src, from the computed samples."""
        n = self.chan_index(src)
        ts, v = self.samples(n, 4000)
        dt = ts[1] - ts[0]
        hi, lo = max(v), min(v)
        item = item.upper()
        p3 = item[:3]
        if 'DEL' in item or 'PHA' in item or 'RPH' in item or 'FPH' in item:
            p3 = 'DEL'
        if p3 in ('MAX', 'VMA'):
            return hi
        if p3 in ('MIN', 'VMI'):
            return lo
        if p3 in ('VPP', 'PKP', 'PK2', 'VAM', 'AMP'):
            return hi - lo
        if p3 in ('VAV', 'MEA', 'AVE'):
            return sum(v) / len(v)
        if p3 in ('VRM', 'RMS', 'CRM'):
            return math.sqrt(sum(x * x for x in v) / len(v))
        mid = (hi + lo) / 2
        if hi - lo < 1e-9:
            return 9.9e37
        rise = [i for i in range(1, len(v)) if v[i - 1] < mid <= v[i]]
        fall = [i for i in range(1, len(v)) if v[i - 1] >= mid > v[i]]
        if len(rise) < 2:
            return 9.9e37
        period = (rise[-1] - rise[0]) * dt / (len(rise) - 1)
        high = sum(1 for x in v[rise[0]:rise[-1]] if x >= mid) * dt / (len(rise) - 1)
        if p3 == 'FRE':
            return 1.0 / period
        if p3 == 'PER':
            return period
        if p3 in ('PDU', 'DUT'):
            return high / period * (100 if self.kind != 'rigol_ds' else 1)
        if p3 == 'PWI':
            return high
        if p3 == 'NWI':
            return period - high
        if p3 in ('RTI', 'RIS', 'FTI', 'FAL'):
            a, b = lo + 0.1 * (hi - lo), lo + 0.9 * (hi - lo)
            up = item[0] == 'R'
            i0 = next(i for i in range(len(v)) if (v[i] <= a if up else v[i] >= b))
            i1 = next((i for i in range(i0, len(v)) if (v[i] >= b if up else v[i] <= a)), i0)
            i2 = next((i for i in range(i0, i1 + 1) if (v[i] > a if up else v[i] < b)), i0)
            return max(i1 - i2 + 1, 1) * dt
        if p3 == 'DEL' and src2 is not None:
            _, w = self.samples(self.chan_index(src2), 4000)
            m2 = (max(w) + min(w)) / 2
            r2 = [i for i in range(1, len(w)) if w[i - 1] < m2 <= w[i]]
            if not r2:
                return 9.9e37
            d = (min(r2, key=lambda i: abs(i - rise[0])) - rise[0]) * dt
            return d / period * 360 if 'PH' in item else d  # rising edges; falling-edge variants alike here
        return 9.9e37

    # ----- screen image -----
    def screen(self):
        w, h = 800, 480
        img = bytearray(b'\x10\x10\x10' * (w * h))
        def dot(x, y, c):
            if 0 <= x < w and 0 <= y < h:
                img[(y * w + x) * 3:(y * w + x) * 3 + 3] = c
        for gx in range(0, w, w // 10):
            for y in range(0, h, 2):
                dot(gx, y, b'\x50\x50\x50')
        for gy in range(0, h, h // 8):
            for x in range(0, w, 2):
                dot(x, gy, b'\x50\x50\x50')
        colours = [b'\x00\xff\xff', b'\x00\xff\x00', b'\xff\x00\xff', b'\xff\x80\x00']  # BGR
        traces = []
        if self.points:
            for n in range(1, 5):
                if on(self.get(self.scope_keys()[2](n), '1' if n == 1 else '0')):
                    traces.append(([x if self.kind != 'tek_ds' else (x + 128) % 256 for x in self.wave_bytes('CHAN%d' % n)], colours[n - 1]))
        else:
            for n in (1, 2):
                c = self.gen_channel(n)
                if c.out:
                    amp = max(abs(c.amp / 2) + abs(c.offset), 1e-9)
                    traces.append(([int(127 + c.value(3.0 / c.freq * i / 400) / amp * 100) for i in range(400)], colours[n - 1]))
        for data, c in traces:
            last = None
            for x in range(w):
                y = h - 1 - data[x * len(data) // w] * (h - 1) // 255
                for yy in range(min(y, last if last is not None else y), max(y, last if last is not None else y) + 1):
                    dot(x, yy, c)
                last = y
        rows = b''.join(bytes(img[(y * w) * 3:(y * w + w) * 3]) for y in range(h - 1, -1, -1))
        return b'BM' + struct.pack('<IHHI', 54 + len(rows), 0, 0, 54) + struct.pack('<IiiHHIIiiII', 40, w, h, 1, 24, 0, len(rows), 2835, 2835, 0, 0) + rows

    # ----- SCPI -----
    def handle(self, line):
        """One line from the client: commands separated by ';'. Returns the reply bytes (or None)."""
        replies = []
        for cmd in [c.strip() for c in line.split(';') if c.strip()]:
            r = self.command(cmd)
            if r is not None:
                replies.append(r)
        if not replies:
            return None
        if any(isinstance(r, bytes) for r in replies):
            return b''.join(r if isinstance(r, bytes) else r.encode() for r in replies)
        return (';'.join(replies) + '\n').encode()

    def command(self, cmd):
        m = re.match(r'([^\s?]+)(\?)?\s*(.*)$', cmd)
        header, query, arg = m.group(1), m.group(2), m.group(3).strip()
        k = key(header)
        up = cmd.upper()
        if k == '*IDN':
            return self.idn
        if k in ('*RST', 'SYST:PRES', 'FACT', 'RST'):
            self.reset()
            return None
        if k == '*CLS':
            self.errors = []
            return None
        if k in ('*OPC',):
            return '1' if query else None
        if k in ('SYST:ERR', key('ALLEv')):
            return self.errors.pop(0) if self.errors else '0,"No error"'
        if k == 'DISP:DATA' and query or k == 'SCDP' or up.startswith('HARDCOPY START') or up.startswith('HARDC STAR'):
            bmp = self.screen()
            return bmp if k != 'DISP:DATA' else b'#9%09d' % len(bmp) + bmp + b'\n'
        if self.kind in ('rigol_ds', 'siglent_ds') and k == 'WAV:DATA' and query:
            data = self.wave_bytes(self.get('WAV:SOUR', 'CHAN1'))
            return b'#9%09d' % len(data) + data + b'\n'
        if self.kind == 'tek_ds' and k in ('CURV', 'WAVF') and query:
            data = self.wave_bytes(self.get(key('DATa:SOUrce'), 'CH1'))
            return b'#%d%d' % (len(str(len(data))), len(data)) + data + b'\n'
        if self.kind == 'rigol_ds' and k.startswith('MEAS') and k != 'MEAS:SOUR' and query:
            items = [a.strip() for a in arg.split(',') if a.strip()]
            what = header.split(':')[-1].upper() if k != 'MEAS:ITEM' else items.pop(0).upper()
            srcs = items or [self.get('MEAS:SOUR', 'CHAN1')]
            return sci(self.measure(what, srcs[0], srcs[1] if len(srcs) > 1 else None))
        if self.kind == 'tek_ds' and k == key('MEASUrement:IMMed:VALue') and query:
            return sci(self.measure(self.get(key('MEASUrement:IMMed:TYPe'), 'FREQ'),
                                    self.get(key('MEASUrement:IMMed:SOUrce1'), self.get(key('MEASUrement:IMMed:SOUrce'), 'CH1')),
                                    self.get(key('MEASUrement:IMMed:SOUrce2'), None)))
        if self.kind == 'siglent_ds' and k.endswith('PAVA') and query:
            src = k.split(':')[0]
            v = self.measure(short(arg or 'FREQ'), src)
            unit = {'FREQ': 'Hz', 'DUTY': '%', 'PWID': 'S', 'NWID': 'S', 'RISE': 'S', 'FALL': 'S', 'PER': 'S'}.get(short(arg), 'V')
            return '%s:PAVA %s,%.6E%s' % (src, arg or 'FREQ', v, unit)
        if self.kind == 'siglent_dg' and k.endswith('BSWV'):
            n = self.chan_index(k)
            if query:
                return 'C%d:BSWV ' % n + ','.join('%s,%s' % kv for kv in self.bswv[n].items())
            parts = [p.strip() for p in arg.split(',')]
            for i in range(0, len(parts) - 1, 2):
                self.bswv[n][parts[i].upper()] = parts[i + 1]
            return None
        if self.kind == 'siglent_dg' and k.endswith('OUTP') and not query:
            parts = [p.strip() for p in arg.split(',')]
            out = self.get(k, self.default(k)).split(',')
            if parts[0].upper() in ('ON', 'OFF'):
                out[0] = parts[0].upper()
            for i in range(0, len(parts) - 1):
                if parts[i].upper() in ('LOAD', 'PLRT'):
                    out[out.index(parts[i].upper()) + 1] = parts[i + 1]
            self.state[k] = ','.join(out)
            return None
        if self.kind.startswith('siglent') and k == 'VKEY' and not query:
            self.key(dict(zip(*[iter(p.strip().upper() for p in arg.split(','))] * 2)).get('VALUE', ''))
        if query:
            val = self.get(k, self.default(k))
            return '%s %s' % (header.upper(), val) if self.kind.startswith('siglent') else val
        if arg == '':
            return None  # an action such as :RUN, :STOP, :AUToscale, :CLEar, :SINGle
        if self.kind in ('rigol_ds', 'tek_ds') and arg.upper() in ('ON', 'OFF') and re.match(r'(DISP|INV|CH\d|MATH)$', k.split(':')[-1]):
            arg = '1' if arg.upper() == 'ON' else '0'  # these scopes answer boolean settings with 1/0
        self.state[k] = arg
        return None

    def key(self, code):
        """A front-panel key pressed remotely: output and channel keys toggle their output or trace."""
        m = re.match(r'KB_(OUTPUT|CH)(\d)$', code)
        if m and m.group(1) == 'OUTPUT':
            k = 'C%s:OUTP' % m.group(2)
            out = self.get(k, self.default(k)).split(',')
            out[0] = 'OFF' if out[0] == 'ON' else 'ON'
            self.state[k] = ','.join(out)
        elif m:
            k = 'C%s:TRA' % m.group(2)
            self.state[k] = 'OFF' if on(self.get(k, '1' if m.group(2) == '1' else '0')) else 'ON'
        elif code == 'KB_DEFAULT':
            self.reset()

    def default(self, k):
        """Power-on value of a setting that was never sent."""
        last = k.split(':')[-1]
        d = {'DISP': '1' if k.startswith('CHAN1') else '0', 'COUP': 'DC', 'BWL': 'OFF', 'BWLI': 'OFF', 'PROB': '1',
             'IMP': 'OMEG', 'INV': '0', 'SCAL': sci(1e-3) if k.startswith(('TIM', 'HOR')) else sci(1.0), 'OFFS': sci(0.0),
             'POS': sci(0.0), 'FREQ': sci(1000.0), 'VOLT': sci(5.0), 'PHAS': sci(0.0), 'FUNC': 'SIN', 'SHAP': 'SIN',
             'TRA': 'ON', 'VDIV': '1.00E+00V', 'OFST': '0.00E+00V', 'TDIV': '1.00E-03S', 'SWE': 'AUTO', 'MODE': 'EDGE',
             'SOUR': 'CHAN1' if self.kind == 'rigol_ds' else 'CH1', 'LEV': sci(0.0), 'LANG': 'SCH', 'AMPL': sci(1.0),
             'DCYC': sci(50.0), 'SYMM': sci(50.0), 'STAT': 'OFF', 'OUTP': 'OFF', 'LOAD': 'HZ', 'SLOP': 'POS', 'OPER': 'OFF', 'MDEP': '12000', 'RECO': str(self.points or 2500)}
        if self.kind == 'tek_ds' and k.startswith('SEL:CH'):
            return '1' if k == 'SEL:CH1' else '0'
        if re.match(r'OUTP\d?$', k):
            return 'OFF'
        if self.kind == 'siglent_dg' and last == 'OUTP':
            return 'OFF,LOAD,HZ,PLRT,NOR'
        return d.get(last, d.get(re.sub(r'\d+$', '', last), '0'))


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        inst = self.server.instrument
        for raw in self.rfile:
            line = raw.decode('latin-1').strip()
            if not line:
                continue
            with inst.lock:
                try:
                    reply = inst.handle(line)
                except Exception as ex:  # a malformed command: queued as a SCPI error, no reply
                    inst.errors.append('-113,"Undefined header;%s"' % ex)
                    reply = None
            if reply is not None:
                self.wfile.write(reply)
                self.wfile.flush()


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    base = int(sys.argv[sys.argv.index('--base-port') + 1]) if '--base-port' in sys.argv else 5601
    servers = []
    for i, model in enumerate(MODELS):
        inst = Instrument(*model)
        instruments.append(inst)
        srv = Server(('127.0.0.1', base + i), Handler)
        srv.instrument = inst
        servers.append(srv)
        threading.Thread(target=srv.serve_forever, daemon=True).start()
        print('%d %s' % (base + i, inst.idn), flush=True)
    print('ready', flush=True)
    try:
        if '--stdin' in sys.argv:  # a test's child: ends when the test process (its stdin) goes
            sys.stdin.read()
        else:
            threading.Event().wait()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
