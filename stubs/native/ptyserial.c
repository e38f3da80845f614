/*
 * Stand-in for the modem lines of a serial port, for tries and tests that put a device stand-in
 * (stubs/modbus, stubs/scale) on a pseudo-terminal pair. Mono's SerialPort.Open sets DTR/RTS through
 * ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), which a pseudo-terminal refuses with ENOTTY, so the
 * port cannot open. Preloaded (LD_PRELOAD=.../libptyserial.so mono ...), this answers those four
 * requests on a terminal that refuses them as a port with every line up; all else goes to libc.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    __builtin_va_list ap;
    void *arg;
    int ret;
    __builtin_va_start(ap, request);
    arg = __builtin_va_arg(ap, void *);
    __builtin_va_end(ap);
    if (!real) *(void **)&real = dlsym(RTLD_NEXT, "ioctl");
    ret = real(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        errno = 0;
        return 0;
    }
    return ret;
}
