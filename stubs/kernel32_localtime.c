/*
 * Stand-in for kernel32.dll's GetLocalTime and SetLocalTime (the Windows clock calls that
 * GlobalMethods.xp_NativeMethods makes for Setup's date-and-time dialog), which Mono has no
 * library for. App.config maps kernel32.dll to this library. GetLocalTime fills SYSTEMTIME
 * from the machine's local time; SetLocalTime leaves the clock alone and returns 0 (failure).
 */
#include <sys/time.h>
#include <time.h>

typedef struct
{
    unsigned short wYear;
    unsigned short wMonth;
    unsigned short wDayOfWeek;
    unsigned short wDay;
    unsigned short wHour;
    unsigned short wMinute;
    unsigned short wSecond;
    unsigned short wMilliseconds;
} SYSTEMTIME;

void GetLocalTime(SYSTEMTIME *st)
{
    struct timeval tv;
    struct tm tm;

    gettimeofday(&tv, 0);
    localtime_r(&tv.tv_sec, &tm);

    st->wYear         = (unsigned short)(tm.tm_year + 1900);
    st->wMonth        = (unsigned short)(tm.tm_mon + 1);
    st->wDayOfWeek    = (unsigned short)tm.tm_wday;
    st->wDay          = (unsigned short)tm.tm_mday;
    st->wHour         = (unsigned short)tm.tm_hour;
    st->wMinute       = (unsigned short)tm.tm_min;
    st->wSecond       = (unsigned short)tm.tm_sec;
    st->wMilliseconds = (unsigned short)(tv.tv_usec / 1000);
}

int SetLocalTime(const SYSTEMTIME *st)
{
    (void)st;
    return 0;
}
