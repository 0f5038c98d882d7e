/*
 * Wraps a Win32 manual-reset waitable timer that is armed one minute ahead of a requested due
 * time, with DateTime.MaxValue meaning no due time. SetDueTime cancels any earlier arming, stores
 * the value and calls Arm. Arm passes an absolute UTC time with resume set, so the timer can wake
 * the system. The finalizer cancels and closes the handle.
 */
using System;
using System.Runtime.InteropServices;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

public sealed class WaitableTimer
{
    private int _handle;
    private DateTime _dueTime;

    [DllImport("kernel32", EntryPoint = "CreateWaitableTimerA")]
    private static extern int CreateWaitableTimer(int securityAttributes, bool manualReset, string timerName);

    [DllImport("kernel32", EntryPoint = "SetWaitableTimer")]
    private static extern bool SetWaitableTimer(int timer, ref FILETIME dueTime, int period, int completionRoutine, int completionArgument, bool resume);

    [DllImport("kernel32", EntryPoint = "CancelWaitableTimer")]
    private static extern int CancelWaitableTimer(int timer);

    [DllImport("kernel32", EntryPoint = "CloseHandle")]
    private static extern int CloseHandle(int handle);

    public WaitableTimer()
    {
        _handle = CreateWaitableTimer(0, true, null);
        _dueTime = DateTime.MaxValue;
    }

    ~WaitableTimer()
    {
        CancelWaitableTimer(_handle);
        CloseHandle(_handle);
    }

    public DateTime GetDueTime()
    {
        return _dueTime;
    }

    public void SetDueTime(DateTime value)
    {
        // Setting the same value again keeps the current arming.
        if (value.Equals(_dueTime))
            return;

        if (_dueTime != DateTime.MaxValue)
            CancelTimer();

        _dueTime = value;
        if (_dueTime != DateTime.MaxValue)
            Arm(_dueTime.AddMinutes(-1));
    }

    private void Arm(DateTime when)
    {
        // A time already past is not armed. For example, a due time 30 seconds away gives an arm
        // time in the past, yet _dueTime still keeps the value.
        if (when.CompareTo(DateTime.Now) <= 0)
            return;

        long fileTime = when.ToFileTimeUtc();
        FILETIME dueTime = new FILETIME();
        // A positive FILETIME is an absolute time for SetWaitableTimer, split here into its low
        // and high 32-bit halves.
        dueTime.dwLowDateTime = (int)(fileTime & 0xFFFFFFFFL);
        dueTime.dwHighDateTime = (int)(fileTime >> 32);
        if (_handle != 0)
            SetWaitableTimer(_handle, ref dueTime, 0, 0, 0, true);
    }

    private void ArmIn(double seconds)
    {
        DateTime when = DateTime.Now.AddSeconds(seconds);
        Arm(when);
    }

    public void CancelTimer()
    {
        // On failure _dueTime keeps its value.
        if (CancelWaitableTimer(_handle) != 0)
            _dueTime = DateTime.MaxValue;
    }
}
