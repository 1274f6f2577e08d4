/*
 * Stand-in for Windows' GetLastInputInfo (user32.dll), used by ValneTro's NativeMethods for the
 * automatic log-off after five minutes without input. Under Mono, ValneTro.exe.config maps
 * user32.dll!GetLastInputInfo to this library (libidle.so).
 *
 * Windows gives the tick count (ms) of the last input event; ValneTro subtracts it from
 * Environment.TickCount. Mono's TickCount is the monotonic clock in milliseconds, so the stand-in
 * answers "monotonic now minus the X server's idle time" (XScreenSaverQueryInfo, libXss).
 * Without an X display or the MIT-SCREEN-SAVER extension the idle time is taken as 0.
 * For tests: the environment variable VALNETRO_IDLE_OFFSET_MS (milliseconds, read at each call)
 * is added to the idle time, so the five-minute log-off can be tested without waiting.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct
{
    uint32_t cbSize;
    uint32_t dwTime;
} LASTINPUTINFO;

static pthread_mutex_t idle_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *idle_display = NULL;
static int idle_display_tried = 0;

/* Milliseconds of the coarse monotonic clock. It never runs ahead of the clock Mono reads for
   Environment.TickCount, so TickCount - dwTime cannot become negative and wrap. */
static uint32_t monotonic_ms(void)
{
    struct timespec ts;
#ifdef CLOCK_MONOTONIC_COARSE
    if (clock_gettime(CLOCK_MONOTONIC_COARSE, &ts) != 0)
#endif
        clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)((uint64_t)ts.tv_sec * 1000u + (uint64_t)ts.tv_nsec / 1000000u);
}

/* X server idle time in ms, 0 if it cannot be had. */
static unsigned long x_idle_ms(void)
{
    unsigned long idle = 0;
    int event_base, error_base;

    pthread_mutex_lock(&idle_lock);
    if (!idle_display_tried)
    {
        idle_display_tried = 1;
        idle_display = XOpenDisplay(NULL);
        if (idle_display != NULL && !XScreenSaverQueryExtension(idle_display, &event_base, &error_base))
        {
            XCloseDisplay(idle_display);
            idle_display = NULL;
        }
    }
    if (idle_display != NULL)
    {
        XScreenSaverInfo *info = XScreenSaverAllocInfo();
        if (info != NULL)
        {
            if (XScreenSaverQueryInfo(idle_display, DefaultRootWindow(idle_display), info))
            {
                idle = info->idle;
            }
            XFree(info);
        }
    }
    pthread_mutex_unlock(&idle_lock);
    return idle;
}

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    /* As on Windows, the structure is filled only if the caller set cbSize. */
    if (plii == NULL || plii->cbSize != sizeof(LASTINPUTINFO))
    {
        return 0;
    }
    const char *offset = getenv("VALNETRO_IDLE_OFFSET_MS");
    plii->dwTime = monotonic_ms() - (uint32_t)x_idle_ms() - (offset != NULL ? (uint32_t)strtoul(offset, NULL, 10) : 0u);
    return 1;
}
