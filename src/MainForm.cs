/*
 * Runs the main window: a list of the store's alarms, a running clock, and commands to add, edit,
 * delete, enable, preview and configure alarms. Each command is offered both as a link label and
 * as an item in a context menu, and the tray icon uses that same menu. The store's changed event
 * calls Alarms_Changed, which rebuilds the list. Each command reads the selected Alarm from the
 * list and passes it to the store or to a dialog. Closing the window only hides it,
 * double-clicking the tray icon brings it back, and Quit hides the icon and exits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
	private IContainer components;

	private ListBox lbAlarms;

	private ContextMenuStrip cmsAlarms;

	private ToolStripMenuItem tsmiAdd;

	private ToolStripMenuItem tsmiEdit;

	private ToolStripMenuItem tsmiDelete;

	private ToolStripSeparator tsmiSeparator1;

	private ToolStripMenuItem tsmiEnabled;

	private ToolStripSeparator tsmiSeparator2;

	private ToolStripMenuItem tsmiQuit;

	private ToolStripMenuItem tsmiMore;

	private ToolStripSeparator tsmiSeparator3;

	private SplitContainer splitContainer;

	private FlowLayoutPanel flowLayoutPanelRight;

	private Label labelVersion;

	private LinkLabel linkLabelAbout;

	private FlowLayoutPanel flowLayoutPanelLeft;

	private Label labelGreeting;

	private FlowLayoutPanel flowLayoutPanelLinks;

	private LinkLabel linkLabelAdd;

	private LinkLabel linkLabelEdit;

	private LinkLabel linkLabelDelete;

	private LinkLabel linkLabelEnabled;

	private LinkLabel linkLabelQuit;

	private LinkLabel linkLabelGithubSource;

	private LinkLabel linkLabelPreview;

	private LinkLabel linkLabelMore;

	private Label labelTime;

	private ListBox lbTimers;

	private ListBox lbStopwatches;

	private Label labelTimers;

	private Label labelStopwatches;

	private Panel panelTimers;

	private TableLayoutPanel tableLayoutStopwatches;

	private Panel panelStopwatches;

	private LinkLabel linkLabelLapTimes;

	private Panel panelStopwatchContainer;

	private Label labelStopwatchHoursAbbr;

	private Label labelStopwatchMinutesAbbr;

	private Label labelStopwatchSeconds;

	private Label labelStopwatchHours;

	private Label labelStopwatchMinutes;

	private Label labelStopwatchMilliseconds;

	private Label labelStopwatchSecondsAbbr;

	private Label labelStopwatchMillisecondsAbbr;

	private AlarmStore alarms;

	private NotifyIcon notifyIcon;

	public MainForm(AlarmStore alarms, NotifyIcon notifyIcon)
	{
		InitializeComponent();
		this.alarms = alarms;
		this.notifyIcon = notifyIcon;
		// The handler is registered before the first direct call. The list is therefore filled now
		// and rebuilt on every later change.
		alarms.AddChangedEvent(Alarms_Changed);
		Alarms_Changed();
		base.Icon = Images.GetAppIcon();
		SetUpDynamicForm();
	}

	/// <summary>
	/// Sets what is known only at run time: the texts, the version, the tray icon's menu and the
	/// clock, which a timer keeps current.
	/// </summary>
	private void SetUpDynamicForm()
	{
		Text = Strings.ProgramName();
		labelGreeting.Text = Strings.AlarmsHeading();
		// Each chained assignment gives the context menu item and its matching link label the same
		// text.
		tsmiAdd.Text = linkLabelAdd.Text = Strings.MenuAdd();
		tsmiEdit.Text = linkLabelEdit.Text = Strings.MenuEdit();
		tsmiDelete.Text = linkLabelDelete.Text = Strings.MenuDelete();
		tsmiEnabled.Text = linkLabelEnabled.Text = Strings.MenuEnabled();
		tsmiPreview.Text = linkLabelPreview.Text = Strings.MenuPreview();
		tsmiMore.Text = linkLabelMore.Text = Strings.MenuMore();
		tsmiAbout.Text = linkLabelAbout.Text = Strings.MenuAbout();
		tsmiQuit.Text = linkLabelQuit.Text = Strings.MenuQuit();
		labelVersion.Text = string.Format(Strings.VersionFormat(), VersionNumber.GetCurrentVersion());
		// The tray icon shows the same menu as the alarm list, so both places run the same click
		// handlers.
		notifyIcon.ContextMenuStrip = cmsAlarms;
		notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
		// Passing components to the timer puts it in the form's container, so Dispose releases it
		// along with the form.
		Timer clock = new Timer(components);
		clock.Interval = 1000;
		clock.Tick += delegate { labelTime.Text = DateTime.Now.ToLongTimeString(); };
		clock.Start();
		// Sets the clock text at once; otherwise the label would show its designer text until the
		// first tick a second later.
		labelTime.Text = DateTime.Now.ToLongTimeString();
	}

	/// <summary>
	/// Fills the list with the store's sorted alarms, keeping the selected schedule selected.
	/// </summary>
	private void Alarms_Changed()
	{
		// The list's items are replaced, so the selection is saved first and found again by
		// comparing schedules with ==. If no rebuilt alarm matches, nothing is selected.
		Alarm selected = lbAlarms.SelectedItem as Alarm;
		// BeginUpdate and EndUpdate hold off repainting until every item has been added.
		lbAlarms.BeginUpdate();
		lbAlarms.Items.Clear();
		foreach (Alarm alarm in alarms.GetSortedAlarms())
		{
			lbAlarms.Items.Add(alarm);
			if (selected != null && alarm.GetSchedule() == selected.GetSchedule())
			{
				lbAlarms.SelectedItem = alarm;
			}
		}
		lbAlarms.EndUpdate();
	}

	private void Alarms_Opening(object sender, CancelEventArgs e)
	{
		Alarm alarm = lbAlarms.SelectedItem as Alarm;
		// The Enabled item is ticked only when an alarm is selected and that alarm is enabled;
		// with no selection it is unticked.
		tsmiEnabled.Checked = alarm != null && alarm.GetEnabled();
	}

	private void Add_Click(object sender, EventArgs e)
	{
		// The new schedule reaches the store only if the editor returns OK. On cancel it is simply
		// dropped.
		WeeklySchedule schedule = new WeeklySchedule();
		using (AlarmEditorForm editor = new AlarmEditorForm(schedule))
		{
			if (editor.ShowDialog(this) == DialogResult.OK)
			{
				alarms.AddAlarm(schedule);
			}
		}
	}

	private void Edit_Click(object sender, EventArgs e)
	{
		Alarm alarm = lbAlarms.SelectedItem as Alarm;
		if (alarm == null)
		{
			return;
		}
		// The editor gets the selected alarm's own schedule object. The store is told through
		// UpdateAlarm only when the editor returns OK.
		using (AlarmEditorForm editor = new AlarmEditorForm(alarm.GetSchedule()))
		{
			if (editor.ShowDialog(this) == DialogResult.OK)
			{
				alarms.UpdateAlarm(alarm);
			}
		}
	}

	private void Delete_Click(object sender, EventArgs e)
	{
		Alarm alarm = lbAlarms.SelectedItem as Alarm;
		if (alarm != null)
		{
			alarms.RemoveAlarm(alarm);
		}
	}

	private void Enabled_Click(object sender, EventArgs e)
	{
		Alarm alarm = lbAlarms.SelectedItem as Alarm;
		if (alarm != null)
		{
			alarms.ToggleEnabled(alarm);
		}
	}

	/// <summary>
	/// Shows the selected alarm's popup as a preview, which leaves the alarm as it is.
	/// </summary>
	private void Preview_Click(object sender, EventArgs e)
	{
		Alarm alarm = lbAlarms.SelectedItem as Alarm;
		if (alarm != null)
		{
			// SetPreview is not called, so the popup keeps its default preview flag of true. Its
			// clicks and closing therefore leave the alarm alone. The popup is modeless, so it is
			// shown without a using block.
			new AlarmPopupForm(alarm).Show();
		}
	}

	private void More_Click(object sender, EventArgs e)
	{
		using (AlarmSettingsForm settings = new AlarmSettingsForm())
		{
			settings.ShowDialog(this);
		}
	}

	private void About_Click(object sender, EventArgs e)
	{
		using (AboutForm about = new AboutForm())
		{
			about.ShowDialog(this);
		}
	}

	private void Quit_Click(object sender, EventArgs e)
	{
		// Hides the tray icon before exiting, so the icon does not stay in the notification area
		// after the process ends.
		notifyIcon.Visible = false;
		Application.Exit();
	}

	/// <summary>
	/// Closing the window only hides it; the program goes on in the tray until Quit.
	/// </summary>
	private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Only closing by the user is cancelled. Application.Exit from Quit, and a system
		// shutdown, still close the form.
		if (e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			Hide();
		}
	}

	private void NotifyIcon_DoubleClick(object sender, EventArgs e)
	{
		Show();
		// Show alone can leave the window behind others; Activate brings it to the front.
		Activate();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
