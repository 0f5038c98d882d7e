using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CitrusAlarmClock.Properties;

public sealed partial class AlarmPopupForm : Form
{
	private IContainer components;

	private Timer Timer;

	private Alarm alarm;

	private AlarmState alarmState;

	private Font headerTimeFont;

	private Font headerDateFont;

	private Font footerMessageFont;

	private StringFormat stringFormatCenter = new StringFormat();

	private Image dot;

	private Image gradient;

	private Image headerOverlay;

	private Image footerOverlay;

	private int animationStyle = 1;

	private int height;

	private int width;

	private int lastTimeHeight;

	private int lastTimeWidth;

	private string lastTimeString;

	private Color alarmBg;

	private Color alarmFg;

	private Brush alarmBgBrush;

	private Brush alarmFgBrush;

	private Rectangle helpRect;

	private bool snoozeButtonShown;

	private bool preview = true;

	public AlarmPopupForm(Alarm alarm)
	{
		this.alarm = alarm;
		lastTimeString = string.Empty;
		alarmState = alarm.GetState();
		BringToFront();
		stringFormatCenter.Alignment = StringAlignment.Center;
		stringFormatCenter.LineAlignment = StringAlignment.Center;
		alarmBg = Settings.Default.AlarmBackgroundColor;
		alarmFg = Settings.Default.AlarmForegroundColor;
		alarmBgBrush = new SolidBrush(alarmBg);
		alarmFgBrush = new SolidBrush(alarmFg);
		// The colours and brushes are set before InitializeComponent, so they already exist when
		// the designer code runs.
		InitializeComponent();
		base.Icon = Resources2.GetAppIcon();
		// Runs after InitializeComponent and before the size settings, so the fonts and images
		// exist before any layout uses them.
		ResourcesChanged();
		OnSizeChangedSettings();
		// Reading Handle creates the window handle if it does not exist yet, so the popup can be
		// forced to the foreground during construction.
		NativeMethods.ForceActiveWindow(Handle);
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
