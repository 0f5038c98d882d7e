using System;
using CitrusAlarmClock.Properties;

public sealed partial class AlarmMonitor
{
	private Alarm alarm;

	private AlarmPopupForm alarmForm;

	private Alarm.StateChangedHandler stateChangedHandler;

	public AlarmMonitor()
	{
		alarm = null;
		// The delegate is kept in a field so that adding and removing the handler use the same
		// instance.
		stateChangedHandler = Alarm_StateChanged;
	}

	public void Attach(Alarm alarm)
	{
		alarm.AddStateChangedHandler(stateChangedHandler);
	}

	public void Detach(Alarm alarm)
	{
		alarm.RemoveStateChangedHandler(stateChangedHandler);
	}

	/// <summary>
	/// Opens the popup when an alarm rings, hides it while the alarm is snoozed and shows it again
	/// when it rings again. When the alarm is over, the popup closes if CloseDeactivatedAlarms is
	/// set; otherwise it stays until the user closes it.
	/// </summary>
	private void Alarm_StateChanged(Alarm sender, EventArgs e)
	{
		switch (sender.GetState())
		{
		case AlarmState.Stopped:
			if (sender != alarm || alarmForm.IsDisposed)
			{
				alarm = sender;
				alarmForm = new AlarmPopupForm(sender);
				alarmForm.SetPreview(false);
			}
			alarmForm.Show();
			break;
		case AlarmState.Deferral:
			if (sender == alarm && !alarmForm.IsDisposed)
			{
				alarmForm.Hide();
			}
			break;
		case AlarmState.Inactive:
			if (sender == alarm && Settings.Default.CloseDeactivatedAlarms)
			{
				alarmForm.Close();
			}
			break;
		}
	}
}
