/*
 * Stand-in for the modem-control lines of a USB serial adapter, for a pseudo terminal.
 *
 * Mono's SerialPort sets DTR/RTS with the TIOCM* ioctls when it opens a port; a pty has no such
 * lines and refuses them (ENOTTY), so Open fails on the stand-ins' ptys. Preloaded into mono
 * (LD_PRELOAD=stubs/serial/libptyshim.so), this keeps the lines' state per descriptor for a
 * terminal that refuses them and lets everything else through to the C library.
 * Build: make -C stubs/serial
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...) = 0;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, arg);
    if (rc == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024 || !isatty(fd))
        return rc;
    int *bits = (int *)arg;
    switch (request) {
    case TIOCMGET: *bits = lines[fd]; break;
    case TIOCMSET: lines[fd] = *bits; break;
    case TIOCMBIS: lines[fd] |= *bits; break;
    case TIOCMBIC: lines[fd] &= ~*bits; break;
    default: return rc;
    }
    errno = 0;
    return 0;
}
