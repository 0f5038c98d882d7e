/*
 * Tracks one alarm through its states, driven by a WinForms timer tick. OnTimerTick moves an
 * alerting or snoozed alarm to Stopped once its trigger time passes. From Stopped it goes to
 * Inactive after the configured delay, or at once for external actions, or back to Deferral
 * through a snooze. Every change goes through SetState, which raises the registered StateChanged
 * callbacks.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


public sealed class Alarm
{


    private string _name;
    private AlarmState _state;
    private DateTime _nextTrigger;
    private DateTime _deactivatedAt;
    private PathHolder _command;
    private bool _enabled;
    private WeeklySchedule _schedule;
    private AlarmActionType _alarmActionType;
    private long _uniqueId;
    private StateChangedHandler _stateChanged;

    public Alarm()
    {
        _uniqueId = DateTime.Now.ToFileTime();
        _name = Strings.NewAlarmName();
        _nextTrigger = DateTime.Now;
        _deactivatedAt = DateTime.MinValue;
        _state = AlarmState.Alert;
        _enabled = false;
        _command = null;
        _schedule = null;
        // Built once so DetachTimer removes the same delegate instance that AttachTimer added.
        _timerHandler = new EventHandler(OnTimerTick);
        _alarmActionType = AlarmActionType.Internal;
    }

    public string GetTitle()
    {
        return this._name;
    }

    public void SetTitle(string value)
    {
        this._name = value;
    }

    public AlarmState GetState()
    {
        return this._state;
    }

    public DateTime GetNextTrigger()
    {
        return this._nextTrigger;
    }

    public void SetNextTrigger(DateTime value)
    {
        this._nextTrigger = value;
    }

    public DateTime GetDeactivatedAt()
    {
        return _deactivatedAt;
    }

    public bool GetEnabled()
    {
        return this._enabled;
    }

    public void SetEnabled(bool value)
    {
        this._enabled = value;
    }

    EventHandler _timerHandler;

	/// <summary>
	/// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls cannot
	/// lose a delegate in the += update.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void AddStateChangedHandler(StateChangedHandler e)
    {
	    _stateChanged += e;
    }

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void RemoveStateChangedHandler(StateChangedHandler e)
    {
	    _stateChanged -= e;
	}

	public void AttachTimer(Timer tmr)
    {
        tmr.Tick += _timerHandler;
    }

    public void DetachTimer(Timer tmr)
    {
        tmr.Tick -= _timerHandler;
    }

    public PathHolder GetCommand()
    {
        return this._command;
    }

    public void SetCommand(PathHolder value)
    {
        this._command = value;
    }

    public AlarmActionType GetActionType()
    {
        return _alarmActionType;
    }

    public void SetActionType(AlarmActionType value)
    {
        _alarmActionType = value;
    }


    public WeeklySchedule GetSchedule()
    {
        return this._schedule;
    }

    public void SetSchedule(WeeklySchedule value)
    {
        this._schedule = value;
    }


    public long GetCreatedFileTime()
    {
        return _uniqueId;
    }

    public void OnTimerTick(object sender, EventArgs e)
    {
        if (_state == AlarmState.Alert || _state == AlarmState.Deferral)
        {
            // Reaching the trigger time stops an alerting or snoozed alarm, and the checks below
            // see the new state on this same tick.
            if (_nextTrigger.CompareTo(DateTime.Now) <= 0)
                SetState(AlarmState.Stopped);
        }

        if (_state == AlarmState.Stopped)
        {
            // Example: with a trigger of 07:00 and MinutesToDeactivation of 5, the first tick at
            // or after 07:05 deactivates the alarm. The cast matches the setting's decimal type.
            if ((decimal)DateTime.Now.Subtract(GetNextTrigger()).TotalMinutes >= CitrusAlarmClock.Properties.Settings.Default.MinutesToDeactivation)
                Deactivate();
        }

        if (GetState() == AlarmState.Stopped)
        {
            // Runs after the timeout so a just-deactivated alarm is not snoozed. Holding the
            // middle mouse button during a tick snoozes the alarm.
            if ((Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle)
                Snooze();
        }

        // External alarms cannot be snoozed, so they leave Stopped on the same tick they reach it.
        if (GetState() == AlarmState.Stopped && _alarmActionType == AlarmActionType.External)
            Deactivate();
    }
    public void Snooze()
    {
        SnoozeFor((double)CitrusAlarmClock.Properties.Settings.Default.SleepMinutes);
    }

    public void SnoozeFor(double minutes)
    {
        if (_alarmActionType == AlarmActionType.External)
            return;

        // The snooze counts from now rather than from the old trigger, so the first tick after
        // that many minutes stops the alarm again.
        _nextTrigger = DateTime.Now.AddMinutes(minutes);
        SetState(AlarmState.Deferral);
    }

    public void Deactivate()
    {
        _deactivatedAt = DateTime.Now;
        SetState(AlarmState.Inactive);
    }

    public override string ToString()
    {
        return GetTitle() + " (" + GetNextTrigger().ToString() +
                               ")";
    }

    private void SetState(AlarmState value)
    {
        this._state = value;
        // Handlers run before SetState returns and already see the new state.
        if (_stateChanged != null)
            _stateChanged(this, new EventArgs());
    }

    public delegate void StateChangedHandler(Alarm alarm, EventArgs e);
}
