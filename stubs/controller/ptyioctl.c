/* Stand-in for a real serial port's driver where Mono's SerialPort meets the controller stand-in's
   pseudo-terminal (LD_PRELOAD): the modem-control lines a pty lacks (TIOCMBIS/BIC/SET/GET) are
   taken as set, and a pty input queue that is full (4095 bytes, less than the 32 KB read buffer the
   program asks for) is reported as that buffer being full, so that waits for long replies end. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, void *);
	struct stat st;
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, req, arg);
	if (r < 0 && (errno == ENOTTY || errno == EINVAL) &&
	    (req == TIOCMBIS || req == TIOCMBIC || req == TIOCMSET || req == TIOCMGET)) {
		if (req == TIOCMGET)
			*(int *)arg = 0;
		r = 0;
	}
	/* pty slaves are character devices with majors 136..143 */
	if (r == 0 && req == FIONREAD && *(int *)arg >= 4095 && fstat(fd, &st) == 0 &&
	    S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
		*(int *)arg = 32768;
	return r;
}
