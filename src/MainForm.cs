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
		this.alarms = alarms;
		this.notifyIcon = notifyIcon;
		// Subscribing first and then calling the handler once fills the alarm list right away.
		// Later changes then keep it current.
		alarms.AddChangedEvent(Alarms_Changed);
		Alarms_Changed();
		base.Icon = Resources2.GetAppIcon();
		SetUpDynamicForm();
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
