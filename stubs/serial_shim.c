/*
 * Stand-in for a real serial port's driver: loaded with LD_PRELOAD into the panel, the PLC
 * stand-in and the tests, so that Mono's SerialPort can open a socat pseudo-terminal.
 * A Linux pty refuses 7 data bits with even parity (tcsetattr: EINVAL) and has no modem lines
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC: ENOTTY). Just those errors, on a terminal, become
 * success; everything else goes through unchanged.
 * gcc -shared -fPIC stubs/serial_shim.c -o stubs/serial_shim.so -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    if (!real)
        real = dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, action, t);
    if (r < 0 && errno == EINVAL && isatty(fd))
        return 0;
    return r;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r < 0 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        /* 调制解调器线：读取时全部为0 */
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
