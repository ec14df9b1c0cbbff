/*
 * Stand-in helper, not part of the program: loaded with LD_PRELOAD into Mono on Linux.
 * Mono 6.8's SerialPort.Open sets DTR and RTS through TIOCMGET/TIOCMSET, which a
 * pseudo-terminal refuses ("Inappropriate ioctl for device"). On a pty this library makes
 * those two calls succeed (TIOCMGET reads no modem line set) and changes nothing else.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)
	    && ttyname(fd) != NULL && strncmp(ttyname(fd), "/dev/pts/", 9) == 0) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return result;
}
