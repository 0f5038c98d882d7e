/*
 * UI tests that work the main window through its private menu items and list box, which are
 * reached by reflection through Ui.Field. A modal editor or About box blocks inside the click, so
 * its answer is registered first with Ui.Answer. That handler runs on the idle loop of the dialog
 * and closes it. Each test gets a fresh store and a tray icon that is shared with the window, so
 * the tray text can be checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
	/// <summary>
	/// The schedules are added to the store before the window is built and shown, so they are
	/// already there when it opens.
	/// </summary>
	private static MainForm Window(AlarmStore store, NotifyIcon icon, params WeeklySchedule[] schedules)
	{
		foreach (WeeklySchedule schedule in schedules)
		{
			store.AddAlarm(schedule);
		}
		MainForm window = new MainForm(store, icon);
		window.Show();
		return window;
	}

	/// <summary>
	/// Clicks a private menu item by its field name. PerformClick runs the handler at once, so a
	/// modal dialog it opens has closed again by the time this returns.
	/// </summary>
	private static void Click(MainForm window, string item)
	{
		Ui.Field<ToolStripMenuItem>(window, item).PerformClick();
	}

	private static ListBox List(MainForm window)
	{
		return Ui.Field<ListBox>(window, "lbAlarms");
	}

	[Fact]
	public void StartListsTheAlarmsAndTheTrayNamesTheNextOne()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			AlarmStore store = Ui.NewStore(icon);
			DateTime at = DateTime.Now.AddHours(1);
			MainForm window = Window(store, icon, Ui.Schedule("Soon", at, "x", at.DayOfWeek), Ui.Schedule("Never", at, "x"));
			Assert.Equal(new[] { "Never", "Soon" }, List(window).Items.Cast<Alarm>().Select(a => a.GetTitle()));
			Assert.Equal(List(window).Items[1].ToString(), icon.Text);
		});
	}

	[Fact]
	public void AddKeepsWhatTheEditorSaysOnOkAndNothingOnCancel()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			MainForm window = Window(Ui.NewStore(icon), icon);
			Ui.Answer(editor =>
			{
				Ui.Field<TextBox>(editor, "nameTextBox").Text = "Gym";
				Ui.Field<DateTimePicker>(editor, "timePicker").Value = DateTime.Today.AddHours(6.5);
				CheckedListBox days = Ui.Field<CheckedListBox>(editor, "daysListBox");
				days.SetItemChecked(0, false);
				days.SetItemChecked(1, true);
				days.SetItemChecked(3, true);
				Ui.Field<TextBox>(editor, "commandTextBox").Text = "/tmp/gym.wav";
				Ui.Field<Button>(editor, "okButton").PerformClick();
			});
			Click(window, "tsmiAdd");
			Alarm alarm = (Alarm)List(window).Items[0];
			Assert.Equal("Gym", alarm.GetTitle());
			Assert.Equal("Tuesday Thursday", string.Join(" ", alarm.GetSchedule().GetDays()));
			Assert.Equal(new TimeSpan(6, 30, 0), alarm.GetSchedule().GetTimeOfDay());
			Assert.Contains("<Name>Gym</Name>", File.ReadAllText(AlarmStore.GetAlarmsFile()));
			Ui.Answer(editor => Ui.Field<Button>(editor, "cancelButton").PerformClick());
			Click(window, "tsmiAdd");
			Assert.Single(List(window).Items);
		});
	}

	[Fact]
	public void EditMovesTheNextTrigger()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			DateTime at = DateTime.Now.AddHours(1);
			MainForm window = Window(Ui.NewStore(icon), icon, Ui.Schedule("Wake", at, "x", at.DayOfWeek));
			List(window).SelectedIndex = 0;
			Ui.Answer(editor =>
			{
				Ui.Field<DateTimePicker>(editor, "timePicker").Value = at.AddHours(1);
				Ui.Field<Button>(editor, "okButton").PerformClick();
			});
			Click(window, "tsmiEdit");
			Alarm alarm = (Alarm)List(window).SelectedItem;
			Assert.Equal(at.AddHours(1).ToString(), alarm.GetNextTrigger().ToString());
			Assert.Contains("<Time>" + at.AddHours(1).TimeOfDay.Ticks + "</Time>", File.ReadAllText(AlarmStore.GetAlarmsFile()));
		});
	}

	[Fact]
	public void DeleteRemovesOnlyTheSelectedAlarm()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			MainForm window = Window(Ui.NewStore(icon), icon, Ui.Schedule("One", DateTime.Now, "x"), Ui.Schedule("Two", DateTime.Now, "x"));
			Click(window, "tsmiDelete");
			Assert.Equal(2, List(window).Items.Count);
			List(window).SelectedItem = List(window).Items.Cast<Alarm>().First(a => a.GetTitle() == "One");
			Click(window, "tsmiDelete");
			Assert.Equal("Two", ((Alarm)Assert.Single(List(window).Items)).GetTitle());
			Assert.DoesNotContain("<Name>One</Name>", File.ReadAllText(AlarmStore.GetAlarmsFile()));
		});
	}

	[Fact]
	public void EnabledSwitchesTheSelectedAlarmOffAndOn()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			MainForm window = Window(Ui.NewStore(icon), icon, Ui.Schedule("Wake", DateTime.Now, "x"));
			List(window).SelectedIndex = 0;
			Click(window, "tsmiEnabled");
			Assert.False(((Alarm)List(window).SelectedItem).GetEnabled());
			Click(window, "tsmiEnabled");
			Assert.True(((Alarm)List(window).SelectedItem).GetEnabled());
		});
	}

	[Fact]
	public void PreviewShowsThePopupAndLeavesTheAlarmAsItIs()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			AlarmStore store = Ui.NewStore(icon);
			MainForm window = Window(store, icon, Ui.Schedule("Wake", DateTime.Now, "x", DayOfWeek.Monday));
			List(window).SelectedIndex = 0;
			Alarm alarm = (Alarm)List(window).SelectedItem;
			Click(window, "tsmiPreview");
			Form popup = Array.Find(Ui.OpenForms(), form => form is AlarmPopupForm);
			Assert.True(popup.Visible);
			popup.Close();
			Ui.PumpUntil(() => false, 0.5);
			Assert.True(popup.IsDisposed);
			Assert.Same(alarm, store.GetSortedAlarms()[0]);
			Assert.Equal(AlarmState.Alert, alarm.GetState());
		});
	}

	[Fact]
	public void AboutShowsTheVersionAndOkClosesIt()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			MainForm window = Window(Ui.NewStore(icon), icon);
			string version = null;
			Ui.Answer(about =>
			{
				version = Ui.Field<Label>(about, "versionLabel").Text;
				Ui.Field<Button>(about, "btnOK").PerformClick();
			});
			Click(window, "tsmiAbout");
			Assert.Contains(VersionNumber.GetCurrentVersion(), version);
		});
	}

	[Fact]
	public void QuitLeavesARefusedFileAsItWasAndHidesTheIcon()
	{
		Ui.Run(() =>
		{
			NotifyIcon icon = new NotifyIcon();
			AlarmStore store = Ui.NewStore(icon);
			string text = "<citrus version=\"0.9.0.0\"><contexts /><occurrences /></citrus>";
			File.WriteAllText(AlarmStore.GetAlarmsFile(), text);
			Ui.Answer(form => form.Close());
			store.Load();
			MainForm window = Window(store, icon);
			Click(window, "tsmiQuit");
			Assert.Equal(text, File.ReadAllText(AlarmStore.GetAlarmsFile()));
			Assert.False(icon.Visible);
		});
	}
}
