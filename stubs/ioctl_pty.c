/* Host part for Mono on Linux, not the product's code: a library loaded with LD_PRELOAD so that
 * Mono's SerialPort.Open accepts the pseudo-terminal of the tracker stand-in (rastreador.py).
 * Mono sets the modem lines (DTR, RTS) with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a
 * pseudo-terminal refuses with ENOTTY; for those four requests only, that failure becomes success
 * (and no lines set, for TIOCMGET). Every other call goes to the real ioctl unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
