/*
 * Stand-in for the jig's serial line, used with stubs/jig.py: an LD_PRELOAD library that lets
 * Mono's SerialPort open a pseudo-terminal. Mono always sets DTR and RTS with the modem-line
 * ioctls TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, which a pty refuses ("Inappropriate ioctl for
 * device"). Where the real call refuses one of those four, this answers as a UART would (DTR and
 * RTS up); every other call passes through unchanged.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS;
        return 0;
    }
    return rc;
}
