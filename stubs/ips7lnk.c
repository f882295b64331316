/*
 * Stand-in for the native driver ips7lnk.dll, a Windows DLL that cannot be had here. It has every
 * export that IPS7Lnk.cs declares, with the same argument meaning, and does the work against the
 * PLC stand-in plc.c over that program's simple protocol (not S7) on IP:102. Built as
 * libips7lnk.so; IPS7Lnk.dll.config maps the DllImport onto it under Mono.
 */
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define E_NODATA 2
#define E_TIMEOUT -1
#define E_NORESOURCE -2
#define E_GENERAL -5
#define E_SOCKERR -7
#define E_RANGEERR -9
#define E_TYPE_NOTSUPPORTED -11
#define E_BADDATATYPE -30
#define E_PC_S7_DATATYPE_BAD_REL -31
#define E_BADDATACOUNT -32
#define E_BADREF -99
#define PDU 480 /* data bytes in one packet */
#define AREA 0x10000
#define MAXREF 64

typedef struct {
	int DataArea, DataType, DBNr, Cnt, Start, StartBit, PcDataType, Result, UserData_0, UserData_1;
	void *Data, *pUserData;
} RQ;

typedef struct {
	int used, fd, sockerr;
	struct in_addr ip;
	unsigned rack, slot, mode, rx, tx, ctmo, alive_int, alive_time;
} Conn;

typedef struct {
	int op, area;
	unsigned db, start, len;
	unsigned char *data;
	int res, entry, packet;
} Item;

static Conn conns[MAXREF];

static Conn *get_conn(int ref)
{
	return ref >= 0 && ref < MAXREF && conns[ref].used ? &conns[ref] : NULL;
}

static unsigned get(const unsigned char *p, int n)
{
	unsigned v = 0;
	while (n--)
		v = v << 8 | *p++;
	return v;
}

static void put(unsigned char *p, unsigned v, int n)
{
	while (n--)
		p[n] = v, v >>= 8;
}

/* A socket failure or a timeout drops the connection; the next access connects again. */
static int fail(Conn *c, int err)
{
	if (c->fd >= 0)
		close(c->fd);
	c->fd = -1;
	if (err == EAGAIN || err == EWOULDBLOCK || err == ETIMEDOUT)
		return E_TIMEOUT;
	c->sockerr = err;
	return E_SOCKERR;
}

static void keepalive(Conn *c)
{
	int one = 1, idle = c->alive_time / 1000 ? c->alive_time / 1000 : 1, intvl = c->alive_int / 1000 ? c->alive_int / 1000 : 1;
	setsockopt(c->fd, SOL_SOCKET, SO_KEEPALIVE, &one, sizeof one);
	setsockopt(c->fd, IPPROTO_TCP, TCP_KEEPIDLE, &idle, sizeof idle);
	setsockopt(c->fd, IPPROTO_TCP, TCP_KEEPINTVL, &intvl, sizeof intvl);
}

static int conn_open(Conn *c)
{
	if (c->fd >= 0)
		return 0;
	int fd = socket(AF_INET, SOCK_STREAM, 0), one = 1;
	if (fd < 0) {
		c->sockerr = errno;
		return E_SOCKERR;
	}
	struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(102), .sin_addr = c->ip };
	c->fd = fd;
	fcntl(fd, F_SETFL, O_NONBLOCK);
	if (connect(fd, (struct sockaddr *)&a, sizeof a)) {
		if (errno != EINPROGRESS && errno != EINTR)
			return fail(c, errno);
		struct pollfd p = { fd, POLLOUT, 0 };
		int n, err = 0;
		while ((n = poll(&p, 1, c->ctmo)) < 0 && errno == EINTR)
			;
		socklen_t l = sizeof err;
		if (n == 0)
			return fail(c, ETIMEDOUT);
		if (n < 0 || getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &l) || err)
			return fail(c, err ? err : errno);
	}
	fcntl(fd, F_SETFL, 0);
	struct timeval rx = { c->rx / 1000, c->rx % 1000 * 1000 }, tx = { c->tx / 1000, c->tx % 1000 * 1000 };
	setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &rx, sizeof rx);
	setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tx, sizeof tx);
	setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
	if (c->alive_time)
		keepalive(c);
	return 0;
}

static int xfer(Conn *c, void *buf, size_t len, int rd)
{
	for (size_t n = 0; n < len;) {
		ssize_t r = rd ? recv(c->fd, (char *)buf + n, len - n, 0) : send(c->fd, (char *)buf + n, len - n, MSG_NOSIGNAL);
		if (r < 0 && errno == EINTR) /* a signal, such as the runtime's own, is no failure */
			continue;
		if (r <= 0)
			return fail(c, r == 0 ? ECONNRESET : errno);
		n += r;
	}
	return 0;
}

/* Sends n items as one request and takes their statuses and read data from the reply. */
static int exchange(Conn *c, Item *it, int n)
{
	int r = conn_open(c), i;
	size_t sz = 4;
	if (r)
		return r;
	for (i = 0; i < n; i++)
		sz += 12 + (it[i].op == 'W' ? it[i].len : it[i].op == 'B');
	unsigned char *m = malloc(sz), *p = m + 4;
	put(m, n, 4);
	for (i = 0; i < n; i++, p += 12) {
		p[0] = it[i].op, p[1] = it[i].area;
		put(p + 2, it[i].db, 2), put(p + 4, it[i].start, 4), put(p + 8, it[i].len, 4);
		if (it[i].op != 'R') {
			memcpy(p + 12, it[i].data, it[i].op == 'W' ? it[i].len : 1);
			p += it[i].op == 'W' ? it[i].len : 1;
		}
	}
	r = xfer(c, m, sz, 0);
	free(m);
	for (i = 0; !r && i < n; i++) {
		unsigned char s[4];
		if (!(r = xfer(c, s, 4, 1)))
			it[i].res = (int)get(s, 4);
		if (!r && !it[i].res && it[i].op == 'R')
			r = xfer(c, it[i].data, it[i].len, 1);
	}
	return r;
}

static int bad_area(unsigned typ)
{
	return !typ || typ > 127 || !strchr("EAMDTZ", (int)typ);
}

/* Converts one element between the PLC's big-endian bytes and the PC type: kind 1 byte,
   2 word, 4 dword (a timer word widened to a dword), 5 real (float in the PLC, double on the PC). */
static void conv(unsigned char *raw, void *pc, unsigned i, int kind, int size, int wr)
{
	if (kind == 1) {
		if (wr)
			raw[0] = ((unsigned char *)pc)[i];
		else
			((unsigned char *)pc)[i] = raw[0];
	} else if (kind == 2) {
		uint16_t *v = (uint16_t *)pc + i;
		if (wr)
			put(raw, *v, 2);
		else
			*v = get(raw, 2);
	} else if (kind == 4) {
		uint32_t *v = (uint32_t *)pc + i;
		if (wr)
			put(raw, *v, size);
		else
			*v = get(raw, size);
	} else {
		double *v = (double *)pc + i;
		float f = *v;
		uint32_t u;
		if (wr) {
			memcpy(&u, &f, 4);
			put(raw, u, 4);
		} else {
			u = get(raw, 4);
			memcpy(&f, &u, 4);
			*v = f;
		}
	}
}

/* One read ('R') or write ('W') of cnt elements; T is reached only as dwords, Z only as words,
   and their start is the timer's or counter's number. */
static int rw(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, int kind, int op, void *buf)
{
	Conn *c = get_conn(ref);
	if (!c)
		return E_BADREF;
	if (bad_area(typ))
		return E_GENERAL;
	if ((typ == 'T' && kind != 4) || (typ == 'Z' && kind != 2))
		return E_TYPE_NOTSUPPORTED;
	int tz = typ == 'T' || typ == 'Z', size = tz ? 2 : kind == 5 ? 4 : kind;
	uint64_t off = tz ? (uint64_t)start * 2 : start, len = (uint64_t)cnt * size;
	if (len > AREA || off > UINT32_MAX)
		return E_RANGEERR;
	unsigned char *raw = malloc(len + 1);
	Item it = { op, typ, db, off, len, raw, 0, 0, 0 };
	unsigned i;
	for (i = 0; op == 'W' && i < cnt; i++)
		conv(raw + i * size, buf, i, kind, size, 1);
	int r = exchange(c, &it, 1);
	if (!r)
		r = it.res;
	for (i = 0; !r && op == 'R' && i < cnt; i++)
		conv(raw + i * size, buf, i, kind, size, 0);
	free(raw);
	return r;
}

/* Reads a bit into *out (val < 0) or writes val to it. */
static int bit(int ref, unsigned typ, unsigned db, unsigned byte, unsigned bitno, int val, unsigned char *out)
{
	Conn *c = get_conn(ref);
	if (!c)
		return E_BADREF;
	if (bad_area(typ))
		return E_GENERAL;
	if (typ == 'T' || typ == 'Z')
		return E_TYPE_NOTSUPPORTED;
	if (bitno > 7)
		return E_RANGEERR;
	unsigned char b = val > 0;
	Item it = { val < 0 ? 'R' : 'B', typ, db, byte, val < 0 ? 1 : bitno, &b, 0, 0, 0 };
	int r = exchange(c, &it, 1);
	if (!r)
		r = it.res;
	if (!r && val < 0)
		*out = b >> bitno & 1;
	return r;
}

static int open_ref(const char *ip, unsigned rack, unsigned slot, unsigned mode, unsigned rx, unsigned tx, unsigned ct)
{
	struct in_addr a;
	if (!ip || inet_pton(AF_INET, ip, &a) != 1)
		return E_GENERAL;
	for (int i = 0; i < MAXREF; i++)
		if (!conns[i].used) {
			conns[i] = (Conn){ 1, -1, 0, a, rack, slot, mode, rx, tx, ct, 0, 0 };
			return i;
		}
	return E_NORESOURCE;
}

int IPS7Open(const char *ip, unsigned rack, unsigned slot, unsigned rx, unsigned tx, unsigned ct)
{
	return open_ref(ip, rack, slot, 0, rx, tx, ct);
}

int IPS7OpenPG(const char *ip, unsigned rack, unsigned slot, unsigned rx, unsigned tx, unsigned ct)
{
	return open_ref(ip, rack, slot, 1, rx, tx, ct);
}

int IPS7OpenS7200(const char *ip, unsigned rack, unsigned slot, unsigned rx, unsigned tx, unsigned ct)
{
	return open_ref(ip, rack, slot, 2, rx, tx, ct);
}

int IPS7OpenEx(const char *ip, unsigned rack, unsigned slot, unsigned subnet, unsigned mpi, unsigned mode, unsigned rx, unsigned tx, unsigned ct)
{
	(void)subnet, (void)mpi;
	return open_ref(ip, rack, slot, mode, rx, tx, ct);
}

int IPS7Close(int ref)
{
	Conn *c = get_conn(ref);
	if (!c)
		return E_BADREF;
	if (c->fd >= 0)
		close(c->fd);
	c->used = 0;
	return 0;
}

int IPS7GetSockErr(int ref)
{
	Conn *c = get_conn(ref);
	return c ? c->sockerr : E_BADREF;
}

int IPS7GetConnectStatus(int ref)
{
	Conn *c = get_conn(ref);
	char b;
	if (!c)
		return E_BADREF;
	if (c->fd >= 0) {
		ssize_t r = recv(c->fd, &b, 1, MSG_PEEK | MSG_DONTWAIT);
		if (r == 0 || (r < 0 && errno != EAGAIN && errno != EWOULDBLOCK))
			fail(c, r ? errno : ECONNRESET);
	}
	return c->fd >= 0;
}

int IPS7Connect(int ref)
{
	Conn *c = get_conn(ref);
	int r = c ? conn_open(c) : E_BADREF;
	return r ? r : 1;
}

int IPS7SetKeepAlive(int ref, unsigned interval, unsigned time)
{
	Conn *c = get_conn(ref);
	if (!c)
		return E_BADREF;
	c->alive_int = interval, c->alive_time = time;
	if (c->fd >= 0)
		keepalive(c);
	return 0;
}

int IPS7RdB(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 1, 'R', buf); }
int IPS7WrB(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 1, 'W', buf); }
int IPS7RdPlcW(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 2, 'R', buf); }
int IPS7WrPlcW(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 2, 'W', buf); }
int IPS7RdDW(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 4, 'R', buf); }
int IPS7WrDW(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 4, 'W', buf); }
int IPS7RdReal(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 5, 'R', buf); }
int IPS7WrReal(int ref, unsigned typ, unsigned db, unsigned start, unsigned cnt, void *buf) { return rw(ref, typ, db, start, cnt, 5, 'W', buf); }
int IPS7RdBit(int ref, unsigned typ, unsigned db, unsigned byte, unsigned bitno, unsigned char *buf) { return bit(ref, typ, db, byte, bitno, -1, buf); }
int IPS7WrBit(int ref, unsigned typ, unsigned db, unsigned byte, unsigned bitno, unsigned val) { return bit(ref, typ, db, byte, bitno, val != 0, NULL); }
int IPS7SetBit(int ref, unsigned typ, unsigned db, unsigned byte, unsigned bitno) { return bit(ref, typ, db, byte, bitno, 1, NULL); }
int IPS7ResetBit(int ref, unsigned typ, unsigned db, unsigned byte, unsigned bitno) { return bit(ref, typ, db, byte, bitno, 0, NULL); }

/* Per S7 type (S7DataTypes): bytes per value in the PLC (bits are packed) and value range;
   per PC type (PCDataType): bytes per value and the range it holds exactly. */
static const int s7size[9] = { 0, 1, 2, 2, 4, 4, 4, 2, 2 };
static const double s7min[9] = { 0, 0, 0, -32768, 0, -2147483648.0, 0, 0, 0 };
static const double s7max[9] = { 1, 255, 65535, 32767, 4294967295.0, 2147483647.0, 0, 65535, 65535 };
static const int pcsize[7] = { 1, 2, 2, 4, 4, 4, 8 };
static const double pcmin[7] = { 0, 0, -32768, 0, -2147483648.0, -16777216, -9007199254740992.0 };
static const double pcmax[7] = { 255, 65535, 32767, 4294967295.0, 2147483647.0, 16777216, 9007199254740992.0 };

/* Checks one entry and gives the byte range it reads. */
static int check(const RQ *q, unsigned *off, unsigned *len)
{
	int s = q->DataType, p = q->PcDataType;
	if (s < 0 || s > 8 || p < 0 || p > 6)
		return E_BADDATATYPE;
	if (s == 6 ? p < 5 : pcmin[p] > s7min[s] || pcmax[p] < s7max[s])
		return E_PC_S7_DATATYPE_BAD_REL;
	if (q->Cnt <= 0)
		return E_BADDATACOUNT;
	if (bad_area(q->DataArea))
		return E_GENERAL;
	if ((q->DataArea == 'T') != (s == 7) || (q->DataArea == 'Z') != (s == 8))
		return E_TYPE_NOTSUPPORTED;
	if (q->Start < 0 || q->StartBit < 0 || q->StartBit > 7)
		return E_RANGEERR;
	uint64_t l = s ? (uint64_t)q->Cnt * s7size[s] : ((uint64_t)q->StartBit + q->Cnt + 7) / 8;
	uint64_t o = s >= 7 ? (uint64_t)q->Start * 2 : (uint64_t)q->Start;
	if (o + l > AREA)
		return E_RANGEERR;
	*off = o, *len = l;
	return 0;
}

static double value(const RQ *q, const unsigned char *raw, int j)
{
	unsigned b = q->StartBit + j;
	switch (q->DataType) {
	case 0: return raw[b / 8] >> b % 8 & 1;
	case 1: return raw[j];
	case 3: return (int16_t)get(raw + 2 * j, 2);
	case 4: return get(raw + 4 * j, 4);
	case 5: return (int32_t)get(raw + 4 * j, 4);
	case 6: {
		uint32_t u = get(raw + 4 * j, 4);
		float f;
		memcpy(&f, &u, 4);
		return f;
	}
	default: return get(raw + 2 * j, 2);
	}
}

static void store(const RQ *q, int j, double v)
{
	char *d = (char *)q->Data + j * pcsize[q->PcDataType];
	switch (q->PcDataType) {
	case 0: *(uint8_t *)d = v; break;
	case 1: *(uint16_t *)d = v; break;
	case 2: *(int16_t *)d = v; break;
	case 3: *(uint32_t *)d = v; break;
	case 4: *(int32_t *)d = v; break;
	case 5: *(float *)d = v; break;
	default: *(double *)d = v;
	}
}

/* Splits the entries' byte ranges into packets of at most PDU bytes; with read set, sends them
   and converts each entry. Entries preset nonzero are skipped. Returns the packet count or the
   transport error. */
static int multi(Conn *c, RQ *q, unsigned n, int read)
{
	Item *it = NULL;
	unsigned char **raw = calloc(n + 1, sizeof *raw);
	int nit = 0, packets = 0, room = 0, r = 0, i, k;
	for (unsigned e = 0; e < n; e++) {
		unsigned off, len, done = 0;
		int err = q[e].Result ? 0 : check(&q[e], &off, &len);
		if (q[e].Result || err) {
			if (read)
				q[e].Result = q[e].Result ? q[e].Result : err;
			continue;
		}
		raw[e] = malloc(len);
		while (done < len) {
			if (!room)
				packets++, room = PDU;
			int take = len - done < (unsigned)room ? (int)(len - done) : room;
			it = realloc(it, ++nit * sizeof *it);
			it[nit - 1] = (Item){ 'R', q[e].DataArea, q[e].DBNr, off + done, take, raw[e] + done, 0, e, packets };
			done += take, room -= take;
		}
	}
	for (i = 0; read && !r && i < nit; i += k) {
		for (k = 1; i + k < nit && it[i + k].packet == it[i].packet; k++)
			;
		r = exchange(c, it + i, k);
	}
	for (i = 0; read && i < nit; i++)
		if (!q[it[i].entry].Result)
			q[it[i].entry].Result = r ? r : it[i].res;
	for (unsigned e = 0; read && !r && e < n; e++)
		for (int j = 0; raw[e] && !q[e].Result && j < q[e].Cnt; j++)
			store(&q[e], j, value(&q[e], raw[e], j));
	for (unsigned e = 0; e < n; e++)
		free(raw[e]);
	free(raw);
	free(it);
	return read ? r : packets;
}

int IPS7RdMulti(int ref, RQ *q, unsigned n)
{
	Conn *c = get_conn(ref);
	return c ? multi(c, q, n, 1) : E_BADREF;
}

int IPS7RdMultiCalcPacketCnt(int ref, RQ *q, unsigned n)
{
	Conn *c = get_conn(ref);
	return c ? multi(c, q, n, 0) : E_BADREF;
}
