using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

public sealed partial class AlarmStore
{
	private Action changed;

	private Alarm[] sortedAlarms = new Alarm[0];

	// Created on the thread that creates the store, the UI thread, so that player errors raised on
	// the fade timer's thread reach the tray icon there.
	private SynchronizationContext uiContext = new WindowsFormsSynchronizationContext();

	/// <summary>
	/// The alarms file, in a folder of its own under the user's application data.
	/// </summary>
	public static string GetAlarmsFile()
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Alarms", "alarms.xml");
	}

	public void AddChangedEvent(Action handler)
	{
		changed += handler;
	}

	public Alarm[] GetSortedAlarms()
	{
		return sortedAlarms;
	}

	public void AddAlarm(WeeklySchedule schedule)
	{
		Track(schedule, true);
		changedInternal(alarmsBySchedule[schedule], EventArgs.Empty);
	}

	public void RemoveAlarm(Alarm alarm)
	{
		Untrack(alarm.GetSchedule());
		changedInternal(alarm, EventArgs.Empty);
	}

	/// <summary>
	/// Computes the next alarm again after its schedule was edited.
	/// </summary>
	public void UpdateAlarm(Alarm alarm)
	{
		Renew(alarm);
		changedInternal(alarm, EventArgs.Empty);
	}

	/// <summary>
	/// An alarm that is off stays listed but is taken off the update timer, so it never rings.
	/// </summary>
	public void ToggleEnabled(Alarm alarm)
	{
		alarm.SetEnabled(!alarm.GetEnabled());
		if (alarm.GetEnabled())
		{
			alarm.AttachTimer(updateTimer);
		}
		else
		{
			alarm.DetachTimer(updateTimer);
		}
		changedInternal(alarm, EventArgs.Empty);
	}

	/// <summary>
	/// Loads the alarms file if there is one. A file that ReadXml refuses is reported once and left
	/// as it is on disk.
	/// </summary>
	public void Load()
	{
		if (!File.Exists(GetAlarmsFile()))
		{
			return;
		}
		loading = true;
		try
		{
			using (XmlReader reader = XmlReader.Create(GetAlarmsFile()))
			{
				reader.MoveToContent();
				ReadXml(reader);
			}
		}
		catch (XmlException ex)
		{
			MessageBox.Show(ex.Message, Strings.ProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}
		finally
		{
			loading = false;
		}
		changedInternal(null, EventArgs.Empty);
	}

	public void Save()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(GetAlarmsFile()));
		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = true;
		using (XmlWriter writer = XmlWriter.Create(GetAlarmsFile(), settings))
		{
			WriteXml(writer);
		}
	}

	private void ClearAlarms()
	{
		foreach (WeeklySchedule schedule in new List<WeeklySchedule>(alarmsBySchedule.Keys))
		{
			Untrack(schedule);
		}
		occurrences.Clear();
	}

	private void Track(WeeklySchedule schedule, bool enabled)
	{
		Alarm alarm = schedule.GetNextAlarm();
		alarmsBySchedule[schedule] = alarm;
		alarm.AddStateChangedHandler(stateChangedHandler);
		player.Attach(alarm);
		alarmMonitor.Attach(alarm);
		alarm.SetEnabled(enabled);
		if (enabled)
		{
			alarm.AttachTimer(updateTimer);
		}
	}

	private void Untrack(WeeklySchedule schedule)
	{
		Alarm alarm = alarmsBySchedule[schedule];
		alarm.DetachTimer(updateTimer);
		alarm.RemoveStateChangedHandler(stateChangedHandler);
		player.Detach(alarm);
		alarmMonitor.Detach(alarm);
		alarmsBySchedule.Remove(schedule);
	}

	private void Renew(Alarm alarm)
	{
		bool enabled = alarmsBySchedule[alarm.GetSchedule()].GetEnabled();
		Untrack(alarm.GetSchedule());
		Track(alarm.GetSchedule(), enabled);
	}

	private void SortAlarms(IComparer<AlarmSortKey> comparer)
	{
		Alarm[] alarms = new Alarm[alarmsBySchedule.Count];
		alarmsBySchedule.Values.CopyTo(alarms, 0);
		AlarmSortKey[] keys = Array.ConvertAll(alarms, alarm => new AlarmSortKey(alarm.GetTitle(), alarm.GetNextTrigger()));
		Array.Sort(keys, alarms, comparer);
		sortedAlarms = alarms;
	}

	private bool IsCompatibleVersion(string version)
	{
		return Array.IndexOf(ValidVersions, version) >= 0;
	}

	/// <summary>
	/// A dismissed, timed-out or fired external alarm makes way for its schedule's next occurrence.
	/// </summary>
	private void Alarm_StateChanged(Alarm alarm, EventArgs e)
	{
		if (alarm.GetState() == AlarmState.Inactive)
		{
			Renew(alarm);
		}
		changedInternal(alarm, e);
	}

	private void Player_Error(object sender, PlayerErrorEventArgs e)
	{
		uiContext.Post(delegate
		{
			notifyIcon.BalloonTipTitle = Strings.ProgramName();
			notifyIcon.BalloonTipText = e.GetMessage();
			notifyIcon.BalloonTipIcon = ToolTipIcon.Error;
			notifyIcon.ShowBalloonTip(10000);
		}, null);
	}

	/// <summary>
	/// Tells the listeners, saves the file, and points the tray text and the wake-up timer at the
	/// next alarm that will ring. Does nothing while the file is being loaded.
	/// </summary>
	private void OnAlarmChanged(Alarm sender, EventArgs e)
	{
		if (loading)
		{
			return;
		}
		SortAlarms(null);
		Alarm next = null;
		foreach (Alarm alarm in alarmsBySchedule.Values)
		{
			if (alarm.GetEnabled() && alarm.GetNextTrigger() < (next == null ? DateTime.MaxValue : next.GetNextTrigger()))
			{
				next = alarm;
			}
		}
		alarmPreview = next == null ? Strings.ProgramName() : next.ToString();
		// A NotifyIcon's text takes at most 63 characters.
		notifyIcon.Text = alarmPreview.Length > 63 ? alarmPreview.Substring(0, 63) : alarmPreview;
		waitableTimer.SetDueTime(next == null ? DateTime.MaxValue : next.GetNextTrigger());
		Save();
		if (changed != null)
		{
			changed();
		}
	}
}
