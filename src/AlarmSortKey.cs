/*
 * Orders alarms by time alone, latest first. CompareTo compares the other key's time with this
 * key's time, which reverses the usual order.
 */
using System;

public sealed partial class AlarmSortKey : IComparable<AlarmSortKey>
{
	private string alarmName;

	private DateTime alarmTime;

	public AlarmSortKey(string name, DateTime time)
	{
		alarmName = name;
		alarmTime = time;
	}

	public DateTime GetAlarmTime()
	{
		return alarmTime;
	}

	public int CompareTo(AlarmSortKey other)
	{
		return other.GetAlarmTime().CompareTo(GetAlarmTime());
	}
}
