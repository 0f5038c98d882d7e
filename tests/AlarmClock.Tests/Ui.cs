using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CitrusAlarmClock.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each test's Windows Forms work on one UI thread, with the alarms file in a folder of its
/// own and standard error captured.
/// </summary>
internal static class Ui
{
	private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

	private static AlarmStore lastStore;

	public static StringWriter Errors;

	static Ui()
	{
		string home = Path.Combine(Path.GetTempPath(), "alarm-clock-tests-" + Guid.NewGuid());
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
		Environment.SetEnvironmentVariable("APPDATA", home);
		Thread thread = new Thread(() =>
		{
			while (true)
			{
				work.Take()();
			}
		});
		thread.IsBackground = true;
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
	}

	public static void Run(Action test)
	{
		Exception error = null;
		using (ManualResetEvent done = new ManualResetEvent(false))
		{
			work.Add(() =>
			{
				try
				{
					test();
				}
				catch (Exception e)
				{
					error = e;
				}
				done.Set();
			});
			done.WaitOne();
		}
		if (error != null)
		{
			throw new TargetInvocationException(error);
		}
	}

	/// <summary>
	/// A store as the program makes one, with default settings, no alarms file and fresh standard
	/// error. The previous test's store is taken off its timer.
	/// </summary>
	public static AlarmStore NewStore(NotifyIcon notifyIcon = null)
	{
		if (lastStore != null)
		{
			Field<System.Windows.Forms.Timer>(lastStore, "updateTimer").Stop();
		}
		foreach (Form form in OpenForms())
		{
			form.Dispose();
		}
		Settings.Default.Reload();
		File.Delete(AlarmStore.GetAlarmsFile());
		Errors = new StringWriter();
		Console.SetError(TextWriter.Synchronized(Errors));
		lastStore = new AlarmStore(notifyIcon ?? new NotifyIcon());
		return lastStore;
	}

	public static Form[] OpenForms()
	{
		return Application.OpenForms.Cast<Form>().ToArray();
	}

	public static WeeklySchedule Schedule(string name, DateTime at, string command, params DayOfWeek[] days)
	{
		WeeklySchedule schedule = new WeeklySchedule();
		schedule.SetLabel(name);
		schedule.SetTimeOfDay(at.TimeOfDay);
		schedule.GetDays().Clear();
		schedule.GetDays().AddRange(days);
		schedule.SetCommand(new PathHolder(command));
		return schedule;
	}

	public static Alarm AlarmOf(AlarmStore store, WeeklySchedule schedule)
	{
		return Array.Find(store.GetSortedAlarms(), alarm => alarm.GetSchedule() == schedule);
	}

	/// <summary>
	/// Adds a schedule due a second from now and lets the store's timer ring it.
	/// </summary>
	public static Alarm Ring(AlarmStore store, WeeklySchedule schedule)
	{
		DateTime at = DateTime.Now.AddSeconds(1);
		schedule.SetTimeOfDay(at.TimeOfDay);
		schedule.GetDays().Add(at.DayOfWeek);
		store.AddAlarm(schedule);
		Alarm alarm = AlarmOf(store, schedule);
		Assert.True(PumpUntil(() => alarm.GetState() != AlarmState.Alert, 5));
		return alarm;
	}

	public static bool PumpUntil(Func<bool> condition, double seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition())
		{
			if (DateTime.Now > end)
			{
				return false;
			}
			Application.DoEvents();
			Thread.Sleep(20);
		}
		return true;
	}

	/// <summary>
	/// Acts on the next modal window as soon as it shows.
	/// </summary>
	public static void Answer(Action<Form> action)
	{
		EventHandler idle = null;
		idle = delegate
		{
			Form form = Array.Find(OpenForms(), f => f.Modal && f.Visible);
			if (form != null)
			{
				Application.Idle -= idle;
				action(form);
			}
		};
		Application.Idle += idle;
	}

	public static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	public static string TempFile(string text)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, text);
		return path;
	}
}
