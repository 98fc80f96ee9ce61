/* Stand-in for the modem-control lines of a real serial port, for pseudo-terminals: an LD_PRELOAD
 * library whose ioctl answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC itself when the real call fails
 * with ENOTTY (as it does on a pty), keeping each descriptor's line state, so that Mono's
 * SerialPort.Open, which sets DTR and RTS, works on the pty socat makes for the meter. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

#define MAXFD 4096

static int lines[MAXFD];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int ret, *bits;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	ret = real_ioctl(fd, request, arg);
	if (ret != -1 || errno != ENOTTY || fd < 0 || fd >= MAXFD || !arg)
		return ret;

	bits = arg;
	switch (request) {
	case TIOCMGET:
		*bits = lines[fd];
		return 0;
	case TIOCMSET:
		lines[fd] = *bits;
		return 0;
	case TIOCMBIS:
		lines[fd] |= *bits;
		return 0;
	case TIOCMBIC:
		lines[fd] &= ~*bits;
		return 0;
	}
	return ret;
}
