/*
 * Tests for the alarm store: whether alarms survive a save and load through the alarms file,
 * whether other versions or root elements are refused, and how the store replaces and times
 * alarms. Each test runs on the shared UI thread through Ui.Run and starts from Ui.NewStore, which
 * deletes the alarms file and reloads the default settings. Stores save to the file when they load
 * it and when an alarm is added, so the tests read the file back from disk to see what was
 * written.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

public class AlarmStoreTests
{
	/// <summary>
	/// Builds an alarms document with the given root element and version attribute. It holds the
	/// two schedules under contexts and one more, "Once", under occurrences.
	/// </summary>
	private static string Document(string root, string version)
	{
		return "<" + root + " version=\"" + version + "\"><contexts>" + TwoSchedules + "</contexts>"
			+ "<occurrences><WeeklySchedule Schema=\"Schedule\"><Name>Once</Name><Time>0</Time><Days /><Action>x</Action><ActionType>Internal</ActionType></WeeklySchedule></occurrences></" + root + ">";
	}

	/// <summary>
	/// Times are in ticks: 252000000000 ticks is 25200 s, or 07:00, and 288000000000 is 08:00. The
	/// second schedule has no days and runs an external program.
	/// </summary>
	private const string TwoSchedules =
		"<WeeklySchedule Schema=\"Alarm\"><Name>Weekdays</Name><Time>252000000000</Time><Days><Day>Monday</Day><Day>Friday</Day></Days><Action>/tmp/a.wav</Action><ActionType>Internal</ActionType></WeeklySchedule>"
		+ "<WeeklySchedule Schema=\"Alarm\"><Name>No days</Name><Time>288000000000</Time><Days /><Action>/tmp/b.sh</Action><ActionType>External</ActionType></WeeklySchedule>";

	[Fact]
	public void SavedAlarmsLoadBackTheSame()
	{
		Ui.Run(() =>
		{
			AlarmStore first = Ui.NewStore();
			// Load rewrites the file, so the text saved here is what the store writes. Loading
			// that text a second time must give back the same text and the same alarms.
			File.WriteAllText(AlarmStore.GetAlarmsFile(), Document("citrus", VersionNumber.GetCurrentVersion()));
			first.Load();
			string saved = File.ReadAllText(AlarmStore.GetAlarmsFile());
			AlarmStore second = Ui.NewStore();
			File.WriteAllText(AlarmStore.GetAlarmsFile(), saved);
			second.Load();
			Assert.Equal(saved, File.ReadAllText(AlarmStore.GetAlarmsFile()));
			Assert.Contains("<Name>Once</Name>", saved);
			Assert.Equal(Array.ConvertAll(first.GetSortedAlarms(), a => a.ToString()), Array.ConvertAll(second.GetSortedAlarms(), a => a.ToString()));
			// The store is expected to list "No days" first. With no days it never fires, so its
			// next trigger is DateTime.MaxValue.
			Alarm noDays = second.GetSortedAlarms()[0];
			Assert.Equal("No days", noDays.GetTitle());
			Assert.Equal(DateTime.MaxValue, noDays.GetNextTrigger());
			Assert.Equal(AlarmActionType.External, noDays.GetActionType());
			// Friday stays second in the day list, so the order of the Day elements in the file is
			// kept.
			Assert.Equal(DayOfWeek.Friday, second.GetSortedAlarms()[1].GetSchedule().GetDays()[1]);
		});
	}

	[Fact]
	public void LastFiredTimeLoadsBackTheSameOutsideUtc()
	{
		Ui.Run(() =>
		{
			// TZ is set to a zone nine hours from UTC, and the cached zone data is cleared so
			// DateTime.Now follows it. A last-fired time shifted by the offset on the way through
			// the file would then fail the comparison. The finally block puts the zone back for
			// the other tests.
			string zone = Environment.GetEnvironmentVariable("TZ");
			Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
			TimeZoneInfo.ClearCachedData();
			try
			{
				WeeklySchedule schedule = Ui.Schedule("Wake", DateTime.Now, "x", DayOfWeek.Monday);
				DateTime lastFired = DateTime.Now.AddDays(1);
				schedule.SetLastFired(lastFired);
				Ui.NewStore().AddAlarm(schedule);
				string saved = File.ReadAllText(AlarmStore.GetAlarmsFile());
				AlarmStore second = Ui.NewStore();
				File.WriteAllText(AlarmStore.GetAlarmsFile(), saved);
				second.Load();
				Assert.Equal(lastFired, second.GetSortedAlarms()[0].GetSchedule().GetLastFired());
			}
			finally
			{
				Environment.SetEnvironmentVariable("TZ", zone);
				TimeZoneInfo.ClearCachedData();
			}
		});
	}

	[Theory]
	[InlineData("citrus", "0.9.0.0")]
	[InlineData("alarms", "current")]
	public void OtherVersionsAndFormatsAreRefused(string root, string version)
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			string text = Document(root, version == "current" ? VersionNumber.GetCurrentVersion() : version);
			XmlReader reader = XmlReader.Create(new StringReader(text));
			// ReadXml is handed a reader already positioned on the root element.
			reader.MoveToContent();
			Assert.Throws<XmlException>(() => store.ReadXml(reader));
			Assert.Empty(store.GetSortedAlarms());
		});
	}

	[Fact]
	public void RefusedFileIsReportedOnceAndLeftOnDisk()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			string text = Document("citrus", "0.9.0.0");
			File.WriteAllText(AlarmStore.GetAlarmsFile(), text);
			int messages = 0;
			Ui.Answer(form => { messages++; form.Close(); });
			store.Load();
			Assert.Equal(1, messages);
			Assert.Empty(store.GetSortedAlarms());
			Assert.Equal(text, File.ReadAllText(AlarmStore.GetAlarmsFile()));
		});
	}

	[Fact]
	public void InactiveAlarmMakesWayForTheNextOccurrence()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			WeeklySchedule schedule = Ui.Schedule("Daily", DateTime.Now.AddHours(1), "x", DayOfWeek.Sunday, DayOfWeek.Wednesday);
			store.AddAlarm(schedule);
			Alarm alarm = Ui.AlarmOf(store, schedule);
			alarm.Deactivate();
			Alarm next = Ui.AlarmOf(store, schedule);
			Assert.NotSame(alarm, next);
			Assert.Equal(AlarmState.Alert, next.GetState());
			Assert.Equal(schedule.ComputeNextAlarm(DateTime.Now).GetNextTrigger(), next.GetNextTrigger());
			Assert.True(next.GetEnabled());
		});
	}

	[Fact]
	public void WakeUpFollowsTheEarliestAlarmThatIsOn()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			DateTime at = DateTime.Now.AddHours(1);
			WeeklySchedule soon = Ui.Schedule("Soon", at, "x", at.DayOfWeek);
			WeeklySchedule later = Ui.Schedule("Later", at, "x", at.AddDays(2).DayOfWeek);
			store.AddAlarm(later);
			store.AddAlarm(soon);
			WaitableTimer timer = Ui.Field<WaitableTimer>(store, "waitableTimer");
			Assert.Equal(Ui.AlarmOf(store, soon).GetNextTrigger(), timer.GetDueTime());
			store.ToggleEnabled(Ui.AlarmOf(store, soon));
			Assert.Equal(Ui.AlarmOf(store, later).GetNextTrigger(), timer.GetDueTime());
			store.RemoveAlarm(Ui.AlarmOf(store, later));
			Assert.Equal(DateTime.MaxValue, timer.GetDueTime());
		});
	}

	[Fact]
	public void AlarmThatIsOffDoesNotRingUntilSwitchedOn()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			DateTime at = DateTime.Now.AddSeconds(1);
			WeeklySchedule schedule = Ui.Schedule("Off", at, Ui.TempFile("media"), at.DayOfWeek);
			store.AddAlarm(schedule);
			Alarm alarm = Ui.AlarmOf(store, schedule);
			store.ToggleEnabled(alarm);
			Assert.False(Ui.PumpUntil(() => alarm.GetState() != AlarmState.Alert, 2.5));
			Assert.Same(alarm, Ui.AlarmOf(store, schedule));
			store.ToggleEnabled(alarm);
			Assert.True(Ui.PumpUntil(() => alarm.GetState() == AlarmState.Stopped, 3));
			alarm.Deactivate();
		});
	}
}
