/*
 * Stand-in for the modem lines of the sensor's USB serial adapter, written for this project.
 *
 * Mono's SerialPort.Open() sets DTR/RTS through the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls
 * (called from libMonoPosixHelper). A pseudo-terminal, on which the device stand-in
 * (stubs/Device) answers, refuses them with ENOTTY, so the port would not open. Loaded with
 * LD_PRELOAD, this library passes every ioctl on to the real one and, only when one of these
 * four requests fails with ENOTTY, answers it as an adapter's modem lines would: the set/clear
 * requests succeed and are remembered, TIOCMGET reports them together with CTS, DSR and CD.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

/* DTR and RTS as the host last set them; the adapter's inputs always look active. */
static int modemLines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn realIoctl;
    va_list args;
    void *argp;
    int result;
    int savedErrno = errno;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);

    if (realIoctl == 0)
    {
        realIoctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
        if (realIoctl == 0)
        {
            errno = ENOSYS;
            return -1;
        }
    }
    result = realIoctl(fd, request, argp);
    if (result == -1 && errno == ENOTTY)
    {
        int *lines = (int *)argp;
        switch (request)
        {
            case TIOCMGET:
                if (lines == 0)
                {
                    errno = EFAULT;
                    return -1;
                }
                *lines = modemLines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
                errno = savedErrno;
                return 0;
            case TIOCMSET:
                if (lines != 0)
                {
                    modemLines = *lines & (TIOCM_DTR | TIOCM_RTS);
                }
                errno = savedErrno;
                return 0;
            case TIOCMBIS:
                if (lines != 0)
                {
                    modemLines |= *lines & (TIOCM_DTR | TIOCM_RTS);
                }
                errno = savedErrno;
                return 0;
            case TIOCMBIC:
                if (lines != 0)
                {
                    modemLines &= ~(*lines & (TIOCM_DTR | TIOCM_RTS));
                }
                errno = savedErrno;
                return 0;
            default:
                break;
        }
    }
    return result;
}
