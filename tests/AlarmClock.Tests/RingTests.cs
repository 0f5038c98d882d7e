using System;
using System.IO;
using System.Windows.Forms;
using CitrusAlarmClock.Properties;
using Xunit;

public class RingTests
{
	/// <summary>
	/// Skips a popup that is already disposed, so an earlier closed one is not taken.
	/// </summary>
	private static AlarmPopupForm Popup()
	{
		return (AlarmPopupForm)Array.Find(Ui.OpenForms(), form => form is AlarmPopupForm && !form.IsDisposed);
	}

	[Fact]
	public void RingOpensThePopupAndFadesTheMediaIn()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			Settings.Default.MinutesToFadeIn = 0.1m;
			string media = Ui.TempFile("media");
			Alarm alarm = Ui.Ring(store, Ui.Schedule("Wake", DateTime.Now, media));
			Assert.Equal(AlarmState.Stopped, alarm.GetState());
			Assert.True(Popup().Visible);
			Assert.Equal(Settings.Default.AlarmBackgroundColor, Popup().BackColor);
			Assert.Contains("media player stand-in: play " + media, Ui.Errors.ToString());
			Assert.True(Ui.PumpUntil(() => Ui.Errors.ToString().Contains("volume " + Settings.Default.MaximumVolume), 10));
			alarm.Deactivate();
		});
	}

	[Fact]
	public void SnoozePausesAndRingsAgainSleepMinutesLater()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			Settings.Default.SleepMinutes = 0.1m;
			Alarm alarm = Ui.Ring(store, Ui.Schedule("Wake", DateTime.Now, Ui.TempFile("media")));
			Button snooze = Ui.Field<Button>(Popup(), "snoozeButton");
			Assert.True(Ui.PumpUntil(() => snooze.Visible, 2));
			snooze.PerformClick();
			Assert.Equal(AlarmState.Deferral, alarm.GetState());
			Assert.InRange((alarm.GetNextTrigger() - DateTime.Now).TotalSeconds, 5, 6);
			Assert.Contains("media player stand-in: pause", Ui.Errors.ToString());
			Assert.False(Popup().Visible);
			Assert.True(Ui.PumpUntil(() => alarm.GetState() == AlarmState.Stopped, 8));
			Assert.True(Popup().Visible);
			alarm.Snooze();
			int paused = Ui.Errors.ToString().Length;
			alarm.Snooze();
			Assert.True(Ui.PumpUntil(() => Ui.Errors.ToString().Substring(paused).Contains("volume 1"), 2));
			alarm.Deactivate();
		});
	}

	[Fact]
	public void MiddleClickOnThePopupLeavesTheAlarmRingingAndOtherClicksTurnItOff()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			Alarm alarm = Ui.Ring(store, Ui.Schedule("Wake", DateTime.Now, Ui.TempFile("media")));
			System.Reflection.MethodInfo click = typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			click.Invoke(Popup(), new object[] { new MouseEventArgs(MouseButtons.Middle, 1, 10, 10, 0) });
			Ui.PumpUntil(() => false, 0.5);
			Assert.Equal(AlarmState.Stopped, alarm.GetState());
			click.Invoke(Popup(), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
			Assert.True(Ui.PumpUntil(() => alarm.GetState() == AlarmState.Inactive, 2));
		});
	}

	[Fact]
	public void DismissStopsTheMediaClosesThePopupAndSchedulesTheNextOccurrence()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			WeeklySchedule schedule = Ui.Schedule("Wake", DateTime.Now, Ui.TempFile("media"));
			Alarm alarm = Ui.Ring(store, schedule);
			AlarmPopupForm popup = Popup();
			popup.Close();
			Assert.True(Ui.PumpUntil(() => popup.IsDisposed, 2));
			Assert.Equal(AlarmState.Inactive, alarm.GetState());
			Assert.Contains("media player stand-in: stop", Ui.Errors.ToString());
			Assert.InRange((Ui.AlarmOf(store, schedule).GetNextTrigger() - DateTime.Now).TotalDays, 6.9, 7);
		});
	}

	[Fact]
	public void RingingAlarmTurnsOffAfterMinutesToDeactivation()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			Settings.Default.MinutesToDeactivation = 0.0m;
			WeeklySchedule schedule = Ui.Schedule("Wake", DateTime.Now, Ui.TempFile("media"));
			Alarm alarm = Ui.Ring(store, schedule);
			Assert.Equal(AlarmState.Inactive, alarm.GetState());
			Assert.Equal(AlarmState.Alert, Ui.AlarmOf(store, schedule).GetState());
			Assert.Contains("media player stand-in: stop", Ui.Errors.ToString());
		});
	}

	[Fact]
	public void ExternalAlarmRunsItsProgramOnceAndTurnsOff()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			string output = Path.GetTempFileName();
			string script = Ui.TempFile("#!/bin/sh\necho ran >> " + output + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
			WeeklySchedule schedule = Ui.Schedule("Run", DateTime.Now, script);
			schedule.SetActionType(AlarmActionType.External);
			Alarm alarm = Ui.Ring(store, schedule);
			Assert.Equal(AlarmState.Inactive, alarm.GetState());
			Assert.True(Ui.PumpUntil(() => File.ReadAllText(output) != "", 5));
			Ui.PumpUntil(() => false, 1);
			Assert.Equal("ran\n", File.ReadAllText(output));
		});
	}

	[Fact]
	public void ExternalAlarmThatCannotStartFallsBackToMedia()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			AlarmStore store = Ui.NewStore(icon);
			WeeklySchedule schedule = Ui.Schedule("Run", DateTime.Now, "/nonexistent/program");
			schedule.SetActionType(AlarmActionType.External);
			Alarm alarm = Ui.Ring(store, schedule);
			Assert.Equal(AlarmState.Stopped, alarm.GetState());
			Assert.Equal(AlarmActionType.Internal, alarm.GetActionType());
			Assert.True(Ui.PumpUntil(() => icon.BalloonTipText.Contains("/nonexistent/program"), 2));
			alarm.Deactivate();
		});
	}

	[Fact]
	public void MissingMediaFileIsReportedOnTheTrayIcon()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			AlarmStore store = Ui.NewStore(icon);
			Alarm alarm = Ui.Ring(store, Ui.Schedule("Wake", DateTime.Now, "/nonexistent/media.mp3"));
			Assert.True(Ui.PumpUntil(() => icon.BalloonTipText.Contains("/nonexistent/media.mp3"), 2));
			Assert.Equal(ToolTipIcon.Error, icon.BalloonTipIcon);
			alarm.Deactivate();
		});
	}

	[Fact]
	public void EnsureVolumeUnmutesAndRaisesTheAudioDevice()
	{
		Ui.Run(() =>
		{
			AlarmStore store = Ui.NewStore();
			Settings.Default.MinimumSystemVolume = 50;
			AudioEndpoint device = new AudioEndpoint();
			device.SetMute(true);
			device.SetMasterVolumeLevelScalar(0.1f);
			Alarm alarm = Ui.Ring(store, Ui.Schedule("Wake", DateTime.Now, Ui.TempFile("media")));
			Assert.False(device.GetMute());
			Assert.Equal(0.5f, device.GetMasterVolumeLevelScalar());
			alarm.Deactivate();
		});
	}
}
