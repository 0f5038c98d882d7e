/* Stand-in for the four kernel32 calls that WaitableTimer.cs makes, for machines without Windows.
 * It keeps each timer's due time and writes a line to standard error when a timer is set or
 * cancelled. It wakes nothing. Built by AlarmClock.csproj into libkernel32.so beside the program. */
#include <stdio.h>
#include <time.h>

#define TIMERS 64
/* 100-nanosecond intervals between 1601-01-01 and 1970-01-01, both UTC. */
#define EPOCH_DIFFERENCE 116444736000000000LL

typedef struct { unsigned int low; unsigned int high; } FILETIME;

static int used[TIMERS];
static long long due[TIMERS];

int CreateWaitableTimerA(int securityAttributes, int manualReset, const char *name)
{
    for (int i = 0; i < TIMERS; i++)
        if (!used[i]) { used[i] = 1; due[i] = 0; return i + 1; }
    return 0;
}

int SetWaitableTimer(int timer, const FILETIME *dueTime, int period, int routine, int argument, int resume)
{
    if (timer < 1 || timer > TIMERS || !used[timer - 1])
        return 0;
    due[timer - 1] = ((long long)dueTime->high << 32) | dueTime->low;
    time_t seconds = (time_t)((due[timer - 1] - EPOCH_DIFFERENCE) / 10000000LL);
    char text[32];
    strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", gmtime(&seconds));
    fprintf(stderr, "kernel32 stand-in: timer %d wakes the computer at %s UTC\n", timer, text);
    return 1;
}

int CancelWaitableTimer(int timer)
{
    if (timer < 1 || timer > TIMERS || !used[timer - 1])
        return 0;
    due[timer - 1] = 0;
    fprintf(stderr, "kernel32 stand-in: timer %d cancelled\n", timer);
    return 1;
}

int CloseHandle(int handle)
{
    if (handle < 1 || handle > TIMERS || !used[handle - 1])
        return 0;
    used[handle - 1] = 0;
    return 1;
}
