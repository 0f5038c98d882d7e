/// <summary>
/// Alert waits for the trigger, Stopped rings, Deferral is snoozed and Inactive is over.
/// </summary>
public enum AlarmState
{
	Alert,
	Stopped,
	Deferral,
	Inactive
}
