using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml.Serialization;
using CitrusAlarmClock;


/// <summary>
/// One occurrence of a schedule. State moves Alert or Deferral to Stopped when the trigger time
/// passes, then to Inactive on timeout, on deactivation or at once for external actions.
/// </summary>
public sealed class Alarm
{


    private string _name;
    private AlarmState _period;
    private DateTime _lastRuntime;
    private DateTime _lastStoptime;
    private PathHolder _action;
    private bool _repeating;
    private WeeklySchedule _alarmTemplate;
    private AlarmActionType _alarmActionType;
    private long _uniqueId;
    private StateChangedHandler _alarmFired;

    public Alarm()
    {
        // The creation time as a file time acts as the identifier, so two alarms built within the
        // same clock tick share it.
        _uniqueId = DateTime.Now.ToFileTime();
        _name = Resources3.LocalizedText119();
        _lastRuntime = DateTime.Now;
        _lastStoptime = DateTime.MinValue;
        _period = AlarmState.Alert;
        _repeating = false;
        _action = null;
        _alarmTemplate = null;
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
        return this._period;
    }

    public DateTime GetNextTrigger()
    {
        return this._lastRuntime;
    }

    public void SetNextTrigger(DateTime value)
    {
        this._lastRuntime = value;
    }

    public DateTime GetDeactivatedAt()
    {
        return _lastStoptime;
    }

    public bool GetEnabled()
    {
        return this._repeating;
    }

    public void SetEnabled(bool value)
    {
        this._repeating = value;
    }

    EventHandler _timerHandler;

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void subAlarmFiredHandler(StateChangedHandler e)
    {
	    _alarmFired += e;
    }

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void unsubAlarmFiredHandler(StateChangedHandler e)
    {
	    _alarmFired -= e;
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
        return this._action;
    }

    public void SetCommand(PathHolder value)
    {
        this._action = value;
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
        return this._alarmTemplate;
    }

    public void SetSchedule(WeeklySchedule value)
    {
        this._alarmTemplate = value;
    }


    public long GetCreatedFileTime()
    {
        return _uniqueId;
    }

    public void OnTimerTick(object sender, EventArgs e)
    {
        // Any tick at or after the trigger moves a waiting or snoozed alarm to Stopped, so a late
        // first tick still fires it.
        if (_period == AlarmState.Alert || _period == AlarmState.Deferral)
        {
            if (_lastRuntime.CompareTo(DateTime.Now) <= 0)
                SetState(AlarmState.Stopped);
        }

        if (_period == AlarmState.Stopped)
        {
            // Timeout counts from the trigger time, not from when ringing began. With a trigger at
            // 7:00 and MinutesToDeactivation of 5, a tick at 7:05 or later deactivates it.
            if ((decimal)DateTime.Now.Subtract(GetNextTrigger()).TotalMinutes >= CitrusAlarmClock.Properties.Settings.Default.MinutesToDeactivation)
                Deactivate();
        }

        if (GetState() == AlarmState.Stopped)
        {
            // The middle mouse button is sampled only on a tick, so a short click between ticks
            // goes unnoticed.
            if ((Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle)
                Snooze();
        }

        // External actions never stay in the Stopped state; they fire once and go inactive on the
        // same tick.
        if (GetState() == AlarmState.Stopped && _alarmActionType == AlarmActionType.External)
            Deactivate();
    }
    public void Snooze()
    {
        SnoozeFor((double)CitrusAlarmClock.Properties.Settings.Default.SleepMinutes);
    }

    public void SnoozeFor(double minutes)
    {
        // External alarms cannot be snoozed, and their state stays as it was.
        if (_alarmActionType == AlarmActionType.External)
            return;

        _lastRuntime = DateTime.Now.AddMinutes(minutes);
        SetState(AlarmState.Deferral);
    }

    public void Deactivate()
    {
        _lastStoptime = DateTime.Now;
        SetState(AlarmState.Inactive);
    }

    public override string ToString()
    {
        return GetTitle() + " (" + GetNextTrigger().ToString() +
                               ")";
    }

    /// <summary>
    /// Handlers run on every state change, Stopped, Deferral and Inactive alike, so they must check
    /// GetState themselves.
    /// </summary>
    private void SetState(AlarmState value)
    {
        this._period = value;
        if (_alarmFired != null)
            _alarmFired(this, new EventArgs());
    }

    public delegate void StateChangedHandler(Alarm alarm, EventArgs e);
}
