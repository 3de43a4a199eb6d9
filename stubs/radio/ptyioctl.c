/* ptyioctl: LD_PRELOAD library, the "cable" part of the DORRONOR-666D radio stand-in (radio.sh).
 * Mono's SerialPort.Open asks the modem lines with TIOCMGET; a pty answers ENOTTY, a USB-serial
 * cable does not. For TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC that fail with ENOTTY on a tty (a pty) this answers
 * success (TIOCMGET: DSR, CTS and CD set); every other call goes to the real ioctl().
 * Build: gcc -shared -fPIC -O2 -o ptyioctl.so ptyioctl.c -ldl    Use: LD_PRELOAD=.../ptyioctl.so */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno;
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR | TIOCM_DTR | TIOCM_RTS;
        errno = saved;
        return 0;
    }
    return r;
}
