/*
 * Stand-in for a Siemens S7 PLC, a device that cannot be had here. It is not S7: it serves the
 * memory below to the driver stand-in ips7lnk.c over that file's own simple protocol, on
 * 127.0.0.1 port 102, to several clients at once, until it is killed.
 * Memory: inputs E, outputs A and flags M of 64 KiB each, the data blocks named on the command
 * line of 64 KiB each, and 256 timers T and 256 counters Z of one word each, all zero at start.
 * Usage: ips7plc DBNR...   for example: ips7plc 1 10 310
 * Protocol (big-endian): a request is u32 count, then per item u8 op ('R' read, 'W' write,
 * 'B' write bit), u8 area letter, u16 DB, u32 start byte, u32 length (for 'B' the bit number),
 * followed by the data for 'W' (length bytes) or 'B' (one byte, 0 or 1). The reply is per item an
 * i32 status (0, 2 no such DB, -5 bad area, -9 range), followed for a good 'R' by the data.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define AREA 0x10000
static unsigned char E[AREA], A[AREA], M[AREA], T[512], Z[512], *DB[AREA];
static pthread_mutex_t mem = PTHREAD_MUTEX_INITIALIZER;

static unsigned char *area(int a, unsigned db, unsigned *size)
{
	*size = AREA;
	switch (a) {
	case 'E': return E;
	case 'A': return A;
	case 'M': return M;
	case 'D': return DB[db];
	}
	*size = 512;
	return a == 'T' ? T : a == 'Z' ? Z : NULL;
}

static unsigned get(const unsigned char *p, int n)
{
	unsigned v = 0;
	while (n--)
		v = v << 8 | *p++;
	return v;
}

static int full(int fd, void *buf, size_t len, int rd)
{
	for (size_t n = 0; n < len;) {
		ssize_t r = rd ? recv(fd, (char *)buf + n, len - n, 0) : send(fd, (char *)buf + n, len - n, MSG_NOSIGNAL);
		if (r <= 0)
			return -1;
		n += r;
	}
	return 0;
}

static void *client(void *arg)
{
	int fd = (int)(intptr_t)arg;
	unsigned char h[12], *buf = malloc(AREA + 4);
	while (!full(fd, h, 4, 1)) {
		unsigned n = get(h, 4), i;
		for (i = 0; i < n; i++) {
			if (full(fd, h, 12, 1))
				break;
			int op = h[0], st = 0;
			unsigned db = get(h + 2, 2), start = get(h + 4, 4), len = get(h + 8, 4), size;
			unsigned dl = op == 'W' ? len : op == 'B';
			if (dl > AREA || full(fd, buf + 4, dl, 1))
				break;
			unsigned char *p = area(h[1], db, &size);
			if (!p)
				st = h[1] == 'D' ? 2 : -5;
			else if ((uint64_t)start + (op == 'B' ? 1 : len) > size)
				st = -9;
			pthread_mutex_lock(&mem);
			if (!st && op == 'R')
				memcpy(buf + 4, p + start, len);
			else if (!st && op == 'W')
				memcpy(p + start, buf + 4, len);
			else if (!st && op == 'B')
				p[start] = buf[4] ? p[start] | 1 << (len & 7) : p[start] & ~(1 << (len & 7));
			pthread_mutex_unlock(&mem);
			for (int k = 0; k < 4; k++)
				buf[k] = (unsigned)st >> (24 - 8 * k);
			if (full(fd, buf, 4 + (!st && op == 'R' ? len : 0), 0))
				break;
		}
		if (i < n)
			break;
	}
	close(fd);
	free(buf);
	return NULL;
}

int main(int argc, char **argv)
{
	for (int i = 1; i < argc; i++) {
		long db = strtol(argv[i], NULL, 10);
		if (db < 0 || db >= AREA) {
			fprintf(stderr, "bad DB number %s\n", argv[i]);
			return 2;
		}
		if (!DB[db])
			DB[db] = calloc(AREA, 1);
	}
	signal(SIGPIPE, SIG_IGN);
	int s = socket(AF_INET, SOCK_STREAM, 0), one = 1;
	struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(102), .sin_addr.s_addr = htonl(INADDR_LOOPBACK) };
	setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
	if (bind(s, (struct sockaddr *)&a, sizeof a) || listen(s, 16)) {
		perror("ips7plc: 127.0.0.1:102");
		return 1;
	}
	printf("ips7plc: listening on 127.0.0.1:102\n");
	fflush(stdout);
	for (;;) {
		int c = accept(s, NULL, NULL);
		pthread_t t;
		if (c >= 0 && pthread_create(&t, NULL, client, (void *)(intptr_t)c) == 0)
			pthread_detach(t);
		else if (c >= 0)
			close(c);
	}
}
