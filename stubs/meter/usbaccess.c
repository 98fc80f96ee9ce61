/* Stand-in for the meter maker's USB driver library (USBAccess.dll), built as libUSBAccess.so:
 * the functions Connection/F7Usb.cs calls, with the meter (meter.c) as the device. The meter's
 * input file is $METER_FILE, else meter.txt beside this library; the device counts as attached
 * while that file can be read, and is read again when its name or modification time changes. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#include "meter.h"

#define ERROR_SEM_TIMEOUT 121	/* what F7Usb reads as a send/receive timeout in pError */

static char loaded_path[PATH_MAX];
static time_t loaded_mtime;
static int attached;
static char pending[2048];	/* the reply waiting for ReceiveUSB */

static void attach(void)
{
	char path[PATH_MAX];
	const char *env = getenv("METER_FILE");
	struct stat st;
	Dl_info info;

	if (env && env[0])
		snprintf(path, sizeof path, "%s", env);
	else if (dladdr((void *)attach, &info) && info.dli_fname) {
		char lib[PATH_MAX];
		snprintf(lib, sizeof lib, "%s", info.dli_fname);
		snprintf(path, sizeof path, "%s/meter.txt", dirname(lib));
	} else
		snprintf(path, sizeof path, "meter.txt");

	if (stat(path, &st) != 0) {
		attached = 0;
		return;
	}
	if (attached && strcmp(path, loaded_path) == 0 && st.st_mtime == loaded_mtime)
		return;
	attached = meter_load(path) == 0;
	snprintf(loaded_path, sizeof loaded_path, "%s", path);
	loaded_mtime = st.st_mtime;
	pending[0] = '\0';
}

unsigned OpenUSB(unsigned short *product)
{
	(void)product;
	attach();
	return attached ? 0 : 1;
}

unsigned CloseUSB(void)
{
	return 0;
}

int IsEnableUSB(int flag)
{
	(void)flag;
	attach();
	return attached;
}

/* Replies are ready as soon as a command is sent, so there is nothing to time out. */
void SetUSBTimeouts(unsigned ms)
{
	(void)ms;
}

unsigned ResetUSBPipe(unsigned short product, unsigned char no)
{
	(void)product;
	(void)no;
	pending[0] = '\0';
	return 0;
}

/* Takes one command (ending in CR LF) and lets the meter answer it. */
unsigned SendUSB(unsigned short product, const unsigned char *buf, unsigned size, unsigned char no,
		 unsigned *error)
{
	char line[1024], reply[2040];
	size_t n = size < sizeof line - 1 ? size : sizeof line - 1;
	(void)product;
	(void)no;

	*error = 0;
	if (!attached) {
		*error = ERROR_SEM_TIMEOUT;
		return 0;
	}
	memcpy(line, buf, n);
	line[n] = '\0';
	line[strcspn(line, "\r\n")] = '\0';
	meter_reply(line, reply, sizeof reply);
	snprintf(pending, sizeof pending, "%s\r\n", reply);
	return size;
}

/* Hands over the waiting reply (with its CR LF); returns its length. */
unsigned ReceiveUSB(unsigned short product, char *buf, unsigned size, unsigned char no, unsigned *error)
{
	size_t n = strlen(pending);
	(void)product;
	(void)no;

	*error = 0;
	if (n == 0) {
		*error = ERROR_SEM_TIMEOUT;
		buf[0] = '\0';
		return 0;
	}
	if (n >= size)
		n = size - 1;
	memcpy(buf, pending, n);
	buf[n] = '\0';
	pending[0] = '\0';
	return n;
}
