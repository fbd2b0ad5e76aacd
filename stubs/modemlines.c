/*
 * Stand-in for the cable's modem lines, preloaded into mono (LD_PRELOAD).
 * Mono's SerialPort.Open sets DTR and RTS with modem-control ioctls, which the radio
 * stand-in's pseudo-terminal refuses with ENOTTY. Where the device refuses them,
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed here (TIOCMGET reads no lines);
 * every other call goes to the real ioctl untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
