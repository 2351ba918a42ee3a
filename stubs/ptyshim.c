/*
 * Stand-in for a real serial port's modem lines (DTR/RTS), for tests and the converter stand-in.
 * Mono's SerialPort sets DTR and RTS when it opens a port; a pseudo-terminal has no modem lines
 * and answers those ioctls with "Inappropriate ioctl for device". Preloaded with LD_PRELOAD, this
 * lets TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on a pty, so the program can open the socat
 * pty pair that stands in for the line to the converter. Every other call goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int ret;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	ret = real_ioctl(fd, request, arg);
	if (ret < 0 && errno == ENOTTY &&
	    (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		return 0;
	}
	return ret;
}
