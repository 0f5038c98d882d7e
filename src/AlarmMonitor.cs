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
}
