# Stand-in for the 4-axis actuator controller on the serial port: reads the program's
# commands on stdin (one CRLF line each; socat joins them to a pseudo-terminal) and answers on
# stdout from the state the commands read and write. Plain: nothing is persisted, programs are
# not interpreted (a running task only steps through its steps), motion ends by time.
import sys
import time

ERR_CMD = "0%%012"            # reply to a command it cannot take (main list, code 2)
STEP_TIME = 0.5               # seconds a running task stays on one step


def axis_pages(lead, size, speed, stroke):
	mx = -(-stroke * 800 // lead)
	return ["00643214140A00640000000000000000",
		"%02X%02X%04X%06X%02X%02X%02X%04X00000000" % (0, lead, 800, mx, 20, size, ord(speed), stroke),
		"0A05000A0A0100000000000000000000"]


frames = {("D", "0"): "000F0000000A00000001000000000000",
	("D", "1"): "01010101000000000000000000000000", ("D", "2"): "0" * 32}
for i, dev in enumerate([(2, 20, "L", 50), (2, 20, "L", 100), (4, 28, "L", 50), (8, 28, "H", 50)]):
	for k, page in enumerate(axis_pages(*dev)):
		frames[("D", "%X" % (3 + 3 * i + k))] = page
for f in range(7):
	frames[("K", str(f))] = "0" * 32
pos = [[[0, 0] for a in range(4)] for n in range(1500)]
titles = [" " * 12 for p in range(25)]
steps = [[] for p in range(25)]
flags, varis, posvaris = {}, {}, {}
outputs = [0] * 28
axes = [dict(p0=0.0, to=0, t0=0.0, v=0.0, homing=False, homed=False, free=False) for a in range(4)]
tasks = [None] * 10
st = dict(alarm=None, vel=50)    # vel: mm/s of 0MP moves (0CV)


def page(p):
	return frames[("D", "%X" % p)]


def enabled():
	return int(page(0)[2:4], 16) & 0xF


def nmax(prg):
	return 500 if prg <= 6 else 200 if prg <= 15 else 30


def pps(a, mm):               # mm/s to pulses/s for axis a (page B: lead, pulses per revolution)
	b = page(4 + 3 * a)
	return mm * int(b[4:8], 16) / max(int(b[2:4], 16), 1)


def maxpulse(a):
	return int(page(4 + 3 * a)[8:14], 16)


def where(a, now):
	x = axes[a]
	d = x["to"] - x["p0"]
	run = x["v"] * (now - x["t0"])
	return x["to"] if run >= abs(d) else x["p0"] + (run if d > 0 else -run)


def moving(a, now):
	return where(a, now) != axes[a]["to"]


def tick(now):                # motion that has ended settles; a finished homing marks the axis
	for a, x in enumerate(axes):
		if not moving(a, now):
			x["p0"] = float(x["to"])
			x["homed"] = x["homed"] or x["homing"]
			x["homing"] = False


def start(a, to, v, now):
	x = axes[a]
	x.update(p0=where(a, now), to=to, t0=now, v=v, homing=False)


def move(targets, now):       # targets: axis -> (kind 1 abs / 2 plus / 3 minus, pulse, mm/s)
	if st["alarm"]:
		return st["alarm"]
	goals = {}
	for a, (kind, p, mm) in targets.items():
		if kind == 0 or axes[a]["free"] or not enabled() >> a & 1:
			continue
		cur = round(where(a, now))
		to = [p, cur + p, cur - p][kind - 1]
		if not 0 <= to <= maxpulse(a) and page(5 + 3 * a)[10:12] == "01":
			st["alarm"] = "0%%%%%d14" % (a + 1)      # axis alarm 4: soft limit exceeded
			outputs[1] = 1
			return st["alarm"]
		goals[a] = (min(max(to, 0), maxpulse(a)), mm)
	for a, (to, mm) in goals.items():
		start(a, to, pps(a, mm), now)
	return None


def bits(b):
	return "".join("%X" % (b[i] * 8 + b[i + 1] * 4 + b[i + 2] * 2 + b[i + 3]) for i in range(0, len(b), 4))


def unbits(s):
	return [int(c, 16) >> (3 - j) & 1 for c in s for j in range(4)]


def c_rv(c, now):
	if len(c) == 3:
		return "0RV120DT4"
	return "0RV%s120DTR" % c[3] if len(c) == 4 and c[3] in "1234" else ERR_CMD


def c_ar(c, now):
	st["alarm"] = None
	outputs[1] = 0
	return "0AR"


def c_read(c, now):           # RDp / RKf
	return c[:4] + frames[(c[2], c[3])]


def c_write(c, now):          # WDp / WKf: the frame is stored as it comes
	int(c[4:], 16)
	if len(c) != 36 or (c[2], c[3]) not in frames:
		return ERR_CMD
	frames[(c[2], c[3])] = c[4:]
	return c[:4]


def c_rf(c, now):
	if not 1 <= int(c[3:6], 16) <= 1500:
		return ERR_CMD
	return c[:6] + "".join("%X%05X" % tuple(w) for w in pos[int(c[3:6], 16) - 1])


def c_wp(c, now):
	n = int(c[3:6], 16) - 1
	if len(c) != 66 or not 0 <= n < 1500:
		return ERR_CMD
	for a in range(4):
		d, lo = int(c[11 + 14 * a], 16), int(c[12 + 14 * a:16 + 14 * a], 16)
		pos[n][a] = [d >> 2, (d & 3) << 16 | lo]
	return c[:6]


def c_rr(c, now):
	return "0Rr" + "".join("%03X" % len(s) for s in steps)


def c_ru(c, now):
	return "0Ru" + "".join("%02X" % ord(ch) for t in titles for ch in t)


def prg(c):
	p = int(c[3:5], 16)
	if not 1 <= p <= 25:
		raise ValueError(c)
	return p


def c_rn(c, now):
	s, n = steps[prg(c) - 1], int(c[5:7], 16)
	return c[:5] + (s[n - 1] if 1 <= n <= len(s) else "0" * 19)


def c_rm(c, now):
	p = prg(c)
	return c[:5] + "".join(steps[p - 1]) + "0" * 19 * (nmax(p) - len(steps[p - 1]))


def c_wu(c, now):
	h = c[5:]
	titles[prg(c) - 1] = "".join(chr(int(h[i:i + 2], 16)) for i in range(0, min(len(h), 24), 2)).ljust(12)
	return "0WU"


def c_wm(c, now):
	p, body = prg(c), c[5:]
	if len(body) % 19:
		return ERR_CMD
	recs = [body[i:i + 19] for i in range(0, len(body), 19)]
	int(body or "0", 16)
	n = next((i for i, r in enumerate(recs) if r[:2] == "00"), len(recs))
	steps[p - 1] = recs[:min(n, nmax(p))]
	return c[:5]


def c_echo(c, now):           # WE2/5/6, MW, WA: saving to EEPROM; the stand-in keeps all in memory
	return c


def c_cm(c, now):
	if len(c) != 8:
		return ERR_CMD
	for a in range(4):
		axes[a]["free"] = c[4 + a] == "2"
	return c


def c_ja(c, now):             # jog acceleration: motion here has none
	int(c[3:], 16)
	return "0JA"


def c_cv(c, now):             # velocity and acceleration: motion here has no acceleration
	st["vel"] = int(c[3:6], 16)
	return "0CV"


def c_mp(c, now):
	n, m = int(c[3:6], 16), int(c[6:], 16)
	if st["alarm"] or n > 1500:
		return st["alarm"] or ERR_CMD
	if n == 0:
		for a in range(4):
			if m >> a & 1 and enabled() >> a & 1 and not axes[a]["free"]:
				start(a, 0, pps(a, int(page(3 + 3 * a)[6:8], 16)), now)
				axes[a].update(homing=True, homed=False)
		return "0MP"
	return move({a: (pos[n - 1][a][0], pos[n - 1][a][1], st["vel"]) for a in range(4) if m >> a & 1}, now) or "0MP"


def c_mv(c, now):
	if len(c) != 48:
		return ERR_CMD
	f = [c[3 + 11 * a:14 + 11 * a] for a in range(4)]
	return move({a: (int(f[a][5]), int(f[a][6:], 16), int(f[a][:3], 16)) for a in range(4)}, now) or "0MV"


def c_jr(c, now):            # speed level 1..9 = 10..90 % of the jog velocity (page B), 0 = 100 %
	if st["alarm"]:
		return st["alarm"]
	for a in range(4):
		d = c[3 + a]
		if d in "12" and enabled() >> a & 1 and not axes[a]["free"]:
			start(a, maxpulse(a) if d == "1" else 0, pps(a, int(page(4 + 3 * a)[14:16], 16) * (int(c[7:]) or 10) / 10), now)
	return "0JR"


def c_sp(c, now):
	for a in range(4):
		p = round(where(a, now))
		axes[a].update(p0=float(p), to=p, t0=now)
	return "0SP"


def c_ra(c, now):
	return "0RA" + ("0" if any(moving(a, now) for a in range(4)) else "F")


def c_rh(c, now):
	m = sum(1 << a for a in range(4) if axes[a]["homed"]) & enabled()
	return "0RH" + ("F" if m == enabled() else "%X" % m)


def c_rc(c, now):
	m = int(c[3], 16)
	return c[:4] + "".join("%05X" % round(where(a, now)) for a in range(4) if m >> a & 1)


def c_ry(c, now):             # no outside inputs are wired; HOME LS4..LS1 are on at pulse 0
	return "0RY" + bits([0] * 32 + [int(round(where(a, now)) == 0) for a in (3, 2, 1, 0)])


def c_rb(c, now):
	return "0RB" + bits(outputs)


def c_wb(c, now):
	if len(c) != 10:
		return ERR_CMD
	outputs[:] = unbits(c[3:])
	return "0WB"


def item(c):
	return (int(c[3:5], 16), int(c[5:], 16))


def c_fr(c, now):
	return c + "%X" % flags.get(item(c), 0)


def c_fl(c, now):
	return c + bits([flags.get((int(c[3:5], 16), i), 0) for i in range(1, 101)])


def c_hr(c, now):
	return c + "%08X" % varis.get(item(c), 0)


def c_hp(c, now):
	return c[:6] + "%08X" % posvaris.get(item(c), 0)


def c_dm(c, now):
	p = prg(c)
	if st["alarm"]:
		return st["alarm"]
	if steps[p - 1] and all(t is None or t[0] != p for t in tasks):
		if None not in tasks:
			return ERR_CMD
		tasks[tasks.index(None)] = (p, now)
	return "0DM"


def c_pm(c, now):
	p = prg(c)
	tasks[:] = [None if t and t[0] == p else t for t in tasks]
	return "0PM"


def c_pn(c, now):
	tasks[:] = [None] * 10
	return "0PN"


def c_ts(c, now):
	return "0TS" + "".join("%02X" % (t[0] if t else 0) for t in tasks)


def c_tn(c, now):
	return "0TN%X" % (10 - tasks.count(None))


def c_pt(c, now):
	p = prg(c)
	t = next((t for t in tasks if t and t[0] == p), None)
	s = steps[p - 1]
	n = int((now - t[1]) / STEP_TIME) % len(s) + 1 if t and s else 0
	return c[:5] + "%02X" % (n + (0x40 if p >= 16 else 0)) + (s[n - 1] if n else "0" * 19)


def c_rw(c, now):
	return "0RW" + ("0" if st["alarm"] else "1")


TABLE = {"RV": c_rv, "AR": c_ar, "RW": c_rw, "RA": c_ra, "TN": c_tn, "RH": c_rh,
	"RD": c_read, "RK": c_read, "WD": c_write, "WK": c_write, "WE": c_echo,
	"RF": c_rf, "WP": c_wp, "WA": c_echo, "Rr": c_rr, "Ru": c_ru, "RN": c_rn, "RM": c_rm,
	"WU": c_wu, "WM": c_wm, "MW": c_echo, "CM": c_cm, "JA": c_ja, "CV": c_cv, "MP": c_mp,
	"JR": c_jr, "SP": c_sp, "MV": c_mv, "RC": c_rc, "RY": c_ry, "RB": c_rb, "WB": c_wb,
	"FR": c_fr, "FL": c_fl, "HR": c_hr, "HP": c_hp, "DM": c_dm, "PM": c_pm, "PN": c_pn,
	"TS": c_ts, "PT": c_pt}


def answer(c):
	now = time.monotonic()
	tick(now)
	try:
		return TABLE[c[1:3]](c, now) if c[:1] == "0" else ERR_CMD
	except (KeyError, ValueError, IndexError):
		return ERR_CMD


def main():
	for line in iter(sys.stdin.buffer.readline, b""):
		c = line.decode("ascii", "replace").strip("\r\n")
		if c:
			sys.stdout.write(answer(c) + "\r\n")
			sys.stdout.flush()


if __name__ == "__main__":
	main()
