/* Stand-in for the water-quality meter (the device on the far end of the RS-232C and USB links):
 * answers each command line of the program from the state it loads from a plain text input file
 * (the format is described in meter.txt). Written from the program's own command builders and
 * reply parsers (Data/src/Command, PHForm). */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#include "meter.h"

#define MAXREC 256
#define MAXF 64
#define FLEN 32

enum { READ, MEM, CAL };

/* A reading, memory record or calibration record: its reply fields, in reply order. */
struct rec {
	int kind;
	int ch;
	int num;	/* memory record number */
	int mode;	/* index into modes[]; -1 for a reading that is an ER reply */
	int nf;
	char f[MAXF][FLEN];
};

/* Measurement modes: name in the input file, mode code in replies, mode command, calibration
 * request (none for modes without one) and whether the commands carry a channel. */
static const struct mode {
	const char *name, *code, *cmd, *req;
	int chan;
} modes[] = {
	{ "pH", "01", "PH", "PC", 1 }, { "mV", "02", "MV", NULL, 1 }, { "ORP", "04", "OR", "OC", 1 },
	{ "ION", "05", "IO", "IC", 1 }, { "COND", "10", "CO", "CC", 0 }, { "SAL", "11", "SA", "SC", 0 },
	{ "RES", "12", "OH", NULL, 0 }, { "TDS", "13", "TD", NULL, 0 }, { "DO", "15", "DO", "AC", 0 },
	{ "SAT", "16", "SO", NULL, 0 }, { "O2", "17", "OX", NULL, 0 },
};
#define NMODES (int)(sizeof modes / sizeof modes[0])

/* Commands the meter knows, with their argument counts on high-spec and low-spec models
 * ("M" stands for every mode command, "Q" for every calibration request). */
static const struct cmd {
	const char *cls, *code;
	int nhs, nls;
} cmds[] = {
	{ "A", "AM", 1, 1 }, { "A", "RS", 0, 0 }, { "A", "SR", 0, 0 }, { "A", "AV", 0, 0 },
	{ "C", "OL", 1, 1 }, { "C", "CH", 1, 1 }, { "C", "HC", 1, 1 }, { "C", "MS", 0, 1 },
	{ "C", "CN", 0, 0 }, { "C", "BR", 0, 1 }, { "C", "M", -1, -1 },
	{ "R", "MD", 1, 1 }, { "R", "MC", 0, 0 }, { "R", "MS", 1, 2 }, { "R", "Q", -1, -1 },
};

static char model[FLEN], serial[FLEN], version[FLEN], oper[FLEN], userid[FLEN];
static struct rec recs[MAXREC];
static int nrec;
static int online, diag;
static int cur_mode[3], next_read[3];

static int find_mode(const char *s, int by)
{
	for (int i = 0; i < NMODES; i++) {
		const char *k = by == 0 ? modes[i].name : by == 1 ? modes[i].cmd : modes[i].req;
		if (k && strcmp(k, s) == 0)
			return i;
	}
	return -1;
}

static int is_high_spec(void)
{
	static const int hs[] = { 1, 2, 3, 4, 6, 41, 42, 43, 44, 46 };
	for (size_t i = 0; i < sizeof hs / sizeof hs[0]; i++)
		if (atoi(model) == hs[i])
			return 1;
	return 0;
}

static int has_user_id(void)
{
	int m = atoi(model);
	return (m >= 41 && m <= 44) || m == 46;
}

static void add(struct rec *r, const char *s)
{
	if (r->nf < MAXF)
		snprintf(r->f[r->nf++], FLEN, "%s", s);
}

/* Adds a token: "YYYY-MM-DDThh:mm:ss" becomes the six date fields, "-" the blank date; every
 * '_' stands for a space. */
static void add_token(struct rec *r, const char *t, int date_allowed)
{
	int y, mo, d, h, mi, s;
	char buf[FLEN];
	if (date_allowed && strcmp(t, "-") == 0) {
		add(r, "    ");
		for (int i = 0; i < 5; i++)
			add(r, "  ");
		return;
	}
	if (date_allowed && sscanf(t, "%d-%d-%dT%d:%d:%d", &y, &mo, &d, &h, &mi, &s) == 6) {
		int v[6] = { y, mo, d, h, mi, s };
		for (int i = 0; i < 6; i++) {
			snprintf(buf, sizeof buf, i ? "%02d" : "%04d", v[i]);
			add(r, buf);
		}
		return;
	}
	snprintf(buf, sizeof buf, "%s", t);
	for (char *p = buf; *p; p++)
		if (*p == '_')
			*p = ' ';
	add(r, buf);
}

/* read <ch> <mode> <value> <sub> <main> <temp> <mV> <hold> <tc> <elec> <err> <ion> <id> <date>
 * mem <n> then the same columns; reply order: id, mode, ch, elec, hold, ion, date, value, sub,
 * main, tc, temp, mV, err. */
static int parse_measurement(struct rec *r, char **t, int n)
{
	static const int order[] = { 12, 1, 0, 9, 7, 11, 13, 2, 3, 4, 8, 5, 6, 10 };
	if (n == 3 && strcmp(t[1], "ER") == 0) {
		r->ch = atoi(t[0]);
		r->mode = -1;
		add(r, t[2]);
		return 0;
	}
	if (n != 14 || (r->mode = find_mode(t[1], 0)) < 0)
		return -1;
	r->ch = atoi(t[0]);
	for (int i = 0; i < 14; i++)
		add_token(r, order[i] == 1 ? modes[r->mode].code : t[order[i]], order[i] == 13);
	return 0;
}

int meter_load(const char *path)
{
	FILE *fp = fopen(path, "r");
	char line[1024];
	int lineno = 0;
	if (!fp)
		return -1;
	nrec = 0;
	model[0] = serial[0] = version[0] = oper[0] = userid[0] = '\0';
	online = diag = 0;
	for (int i = 0; i < 3; i++)
		cur_mode[i] = -1, next_read[i] = 0;

	while (fgets(line, sizeof line, fp)) {
		char *t[MAXF + 4], *p = strchr(line, '#');
		int n = 0;
		lineno++;
		if (p)
			*p = '\0';
		for (p = strtok(line, " \t\r\n"); p && n < MAXF + 4; p = strtok(NULL, " \t\r\n"))
			t[n++] = p;
		if (n == 0)
			continue;

		char *val = n > 1 ? t[1] : "";
		if (strcmp(t[0], "model") == 0)
			snprintf(model, FLEN, "%s", val);
		else if (strcmp(t[0], "serial") == 0)
			snprintf(serial, FLEN, "%s", val);
		else if (strcmp(t[0], "version") == 0)
			snprintf(version, FLEN, "%s", val);
		else if (strcmp(t[0], "operator") == 0)
			snprintf(oper, FLEN, "%s", val);
		else if (strcmp(t[0], "userid") == 0)
			snprintf(userid, FLEN, "%s", val);
		else if (nrec < MAXREC && (strcmp(t[0], "read") == 0 || strcmp(t[0], "mem") == 0 ||
					   strcmp(t[0], "cal") == 0)) {
			struct rec *r = &recs[nrec];
			int bad;
			memset(r, 0, sizeof *r);
			if (t[0][0] == 'r') {
				r->kind = READ;
				bad = parse_measurement(r, t + 1, n - 1);
			} else if (t[0][0] == 'm') {
				r->kind = MEM;
				r->num = n > 1 ? atoi(t[1]) : 0;
				bad = r->num <= 0 || parse_measurement(r, t + 2, n - 2);
			} else {
				r->kind = CAL;
				bad = n < 3 || (r->mode = find_mode(t[1], 0)) < 0 || !modes[r->mode].req;
				if (!bad) {
					r->ch = atoi(t[2]);
					for (int i = 3; i < n; i++)
						add_token(r, t[i], 1);
				}
			}
			if (bad)
				fprintf(stderr, "meter: %s:%d: bad %s line, ignored\n", path, lineno, t[0]);
			else
				nrec++;
		} else
			fprintf(stderr, "meter: %s:%d: unknown line, ignored\n", path, lineno);
	}
	fclose(fp);
	return 0;
}

/* Appends ",field" (or the first field) to the reply. */
static void put(char *out, size_t outsz, const char *s)
{
	size_t len = strlen(out);
	snprintf(out + len, outsz - len, "%s%s", len ? "," : "", s);
}

static void put_rec(char *out, size_t outsz, const struct rec *r)
{
	for (int i = 0; i < r->nf; i++)
		put(out, outsz, r->f[i]);
}

static void error(char *out, size_t outsz, int n)
{
	snprintf(out, outsz, "ER,%d", n);
}

static void ok(char *out, size_t outsz)
{
	snprintf(out, outsz, "OK");
}

/* Serves the next reading of the channel in its current mode, in file order, wrapping round. */
static void reading(int ch, char *out, size_t outsz)
{
	for (int k = 0; k < nrec; k++) {
		int i = (next_read[ch] + k) % nrec;
		const struct rec *r = &recs[i];
		if (r->kind != READ || r->ch != ch ||
		    (r->mode >= 0 && cur_mode[ch] >= 0 && r->mode != cur_mode[ch]))
			continue;
		next_read[ch] = i + 1;
		if (r->mode < 0) {
			error(out, outsz, atoi(r->f[0]));
			return;
		}
		put(out, outsz, "RMD");
		if (is_high_spec())
			put(out, outsz, oper);
		put_rec(out, outsz, r);
		return;
	}
	error(out, outsz, 3);
}

/* The calibration record of the mode (and channel, for modes whose request has one) after the
 * header, operator (high-spec) and channel fields; a reply of five fields when there is none. */
static void calibration(int m, int ch, char *out, size_t outsz)
{
	char hdr[8], chs[4];
	const struct rec *found = NULL;
	snprintf(hdr, sizeof hdr, "R%s", modes[m].req);
	snprintf(chs, sizeof chs, "%d", ch);
	for (int i = 0; i < nrec && !found; i++)
		if (recs[i].kind == CAL && recs[i].mode == m && (!modes[m].chan || recs[i].ch == ch))
			found = &recs[i];
	if (found && !modes[m].chan)
		snprintf(chs, sizeof chs, "%d", found->ch);
	put(out, outsz, hdr);
	if (is_high_spec())
		put(out, outsz, oper);
	put(out, outsz, chs);
	if (found)
		put_rec(out, outsz, found);
	else
		for (int n = 2 + is_high_spec(); n < 5; n++)
			put(out, outsz, "0");
}

static void memory_record(int num, int ch, char *out, size_t outsz)
{
	char nums[8];
	for (int i = 0; i < nrec; i++) {
		const struct rec *r = &recs[i];
		if (r->kind != MEM || r->num != num || (ch && r->ch != ch))
			continue;
		if (r->mode < 0)
			return error(out, outsz, atoi(r->f[0]));
		snprintf(nums, sizeof nums, "%04d", num);
		put(out, outsz, "RMS");
		put(out, outsz, nums);
		if (is_high_spec())
			put(out, outsz, oper);
		put_rec(out, outsz, r);
		return;
	}
	error(out, outsz, 3);
}

static int memory_count(void)
{
	int count = 0;
	for (int i = 0; i < nrec; i++)
		if (recs[i].kind == MEM && recs[i].num > count)
			count = recs[i].num;
	return count;
}

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s))
		s++;
	for (e = s + strlen(s); e > s && isspace((unsigned char)e[-1]); e--)
		;
	*e = '\0';
	return s;
}

/* Carries out a command whose fields and argument count have been checked. */
static void execute(char **f, int m, char *out, size_t outsz)
{
	const char *cls = f[0], *code = f[1];
	int arg = f[2] ? atoi(f[2]) : 0;

	if (strcmp(cls, "C") == 0 && strcmp(code, "OL") == 0) {
		if (strcmp(f[2], "1") != 0 && strcmp(f[2], "0") != 0)
			return error(out, outsz, 1);
		online = arg;
		if (!online)
			diag = 0;
		return ok(out, outsz);
	}
	if (!online)
		return error(out, outsz, 1);

	if (strcmp(cls, "A") == 0) {
		const char *val = strcmp(code, "RS") == 0 ? model : strcmp(code, "SR") == 0 ? serial : version;
		if (strcmp(code, "AM") == 0) {
			if (strcmp(f[2], "1") != 0 && strcmp(f[2], "0") != 0)
				return error(out, outsz, 1);
			diag = arg;
			return ok(out, outsz);
		}
		if (!diag || !val[0])
			return error(out, outsz, 1);
		snprintf(out, outsz, "A%s,%s", code, val);
		return;
	}
	if (strcmp(cls, "C") == 0) {
		/* Channel choice, hold type, start and stop are taken; the readings say it all. */
		if (strcmp(code, "CH") == 0 || strcmp(code, "HC") == 0) {
			if (arg < 0 || arg > (code[0] == 'C' ? 2 : 6))
				return error(out, outsz, 1);
		} else if (m >= 0) {
			/* A mode command: the mode must have readings on that channel (or, for modes
			 * without a channel field, on any channel, which it then applies to). */
			int ch = modes[m].chan ? arg : 0;
			for (int i = 0; i < nrec && ch == 0; i++)
				if (recs[i].kind == READ && recs[i].mode == m)
					ch = recs[i].ch;
			for (int i = 0; i < nrec; i++)
				if (recs[i].kind == READ && recs[i].mode == m && recs[i].ch == ch && (ch == 1 || ch == 2)) {
					cur_mode[ch] = m;
					return ok(out, outsz);
				}
			return error(out, outsz, 3);
		}
		return ok(out, outsz);
	}
	/* "R" requests */
	if (strcmp(code, "MD") == 0) {
		if (arg != 1 && arg != 2)
			return error(out, outsz, 1);
		return reading(arg, out, outsz);
	}
	if (strcmp(code, "MC") == 0) {
		snprintf(out, outsz, "RMC,%d", memory_count());
		return;
	}
	if (strcmp(code, "MS") == 0)
		return memory_record(arg, is_high_spec() ? 0 : atoi(f[3]), out, outsz);
	if (modes[m].chan && arg != 1 && arg != 2)
		return error(out, outsz, 1);
	calibration(m, modes[m].chan ? arg : 0, out, outsz);
}

void meter_reply(const char *line, char *out, size_t outsz)
{
	char buf[1024], *f[MAXF + 1];
	int nf = 0, m = -1, nargs = -1, extra;
	const struct cmd *c = NULL;

	snprintf(buf, sizeof buf, "%s", line);
	for (char *p = buf; p && nf < MAXF; nf++) {
		f[nf] = p;
		if ((p = strchr(p, ',')) != NULL)
			*p++ = '\0';
	}
	f[nf] = NULL;
	out[0] = '\0';

	for (size_t i = 0; nf >= 2 && i < sizeof cmds / sizeof cmds[0] && !c; i++) {
		if (strcmp(cmds[i].cls, f[0]) != 0)
			continue;
		if (strcmp(cmds[i].code, "M") == 0 && (m = find_mode(f[1], 1)) >= 0)
			nargs = modes[m].chan;
		else if (strcmp(cmds[i].code, "Q") == 0 && (m = find_mode(f[1], 2)) >= 0)
			nargs = modes[m].chan;
		else if (cmds[i].nhs >= 0 && strcmp(cmds[i].code, f[1]) == 0)
			nargs = is_high_spec() ? cmds[i].nhs : cmds[i].nls;
		else
			continue;
		c = &cmds[i];
	}
	extra = nf - 2 - nargs;

	/* Models with a user ID want it as one more field on every command but the "A" ones, and
	 * answer with their ID as the last field; the others refuse a command with an ID. */
	if (!c || extra < 0 || (f[0][0] == 'A' && extra > 0))
		error(out, outsz, 1);
	else if (f[0][0] != 'A' && has_user_id() && (extra == 0 || strcmp(trim(f[nf - 1]), userid) != 0))
		error(out, outsz, 5);
	else if (f[0][0] != 'A' && !has_user_id() && extra > 0)
		error(out, outsz, 5);
	else
		execute(f, m, out, outsz);

	if (f[0][0] != 'A' && has_user_id())
		put(out, outsz, userid);
}
