/* Stand-in for the modem-control lines of a real serial port: an LD_PRELOAD library that lets Mono's
 * SerialPort.Open work on a pty (socat pair). Its ioctl forwards to the real one; when that fails with
 * ENOTTY or EINVAL for TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (a pty has no modem lines), it succeeds
 * instead, keeping DTR/RTS as set and reporting CTS, DSR and CD as on.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int (*real_ioctl)(int, unsigned long, ...);
static int modem_bits = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    void *arg;
    int result, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    result = real_ioctl(fd, request, arg);
    if (result != -1 || (errno != ENOTTY && errno != EINVAL))
        return result;
    saved = errno;

    switch (request) {
    case TIOCMGET:
        if (!arg) break;
        *(int *)arg = modem_bits | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCMSET:
        if (!arg) break;
        modem_bits = *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIS:
        if (!arg) break;
        modem_bits |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIC:
        if (!arg) break;
        modem_bits &= ~(*(int *)arg & (TIOCM_DTR | TIOCM_RTS));
        return 0;
    }
    errno = saved;
    return result;
}
