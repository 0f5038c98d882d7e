using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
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
		base.Icon = Images.GetAppIcon();
		// Runs after InitializeComponent and before the size settings, so the fonts and images
		// exist before any layout uses them.
		ResourcesChanged();
		OnSizeChangedSettings();
		// Reading Handle creates the window handle if it does not exist yet, so the popup can be
		// forced to the foreground during construction.
		NativeMethods.ForceActiveWindow(Handle);
	}

	/// <summary>
	/// A popup opened for a ringing alarm is not a preview: its clicks and Snooze act on the alarm.
	/// </summary>
	public void SetPreview(bool value)
	{
		preview = value;
	}

	/// <summary>
	/// Creates the fonts, the texts and the images, which are drawn here in the alarm colours.
	/// </summary>
	private void ResourcesChanged()
	{
		headerTimeFont = new Font(Font.FontFamily, 48f, FontStyle.Bold);
		headerDateFont = new Font(Font.FontFamily, 16f);
		footerMessageFont = new Font(Font.FontFamily, 10f);
		Text = alarm.GetTitle();
		snoozeButton.Text = Strings.SnoozeButton();
		dot = CreateImage(12, 12, alarmFgBrush, true);
		using (Brush brush = new LinearGradientBrush(new Rectangle(0, 0, 1, 256), alarmBg, ControlPaint.Dark(alarmBg), 90f))
		{
			gradient = CreateImage(1, 256, brush, false);
		}
		using (Brush brush = new SolidBrush(Color.FromArgb(48, Color.White)))
		{
			headerOverlay = CreateImage(1, 1, brush, false);
		}
		using (Brush brush = new SolidBrush(Color.FromArgb(64, Color.Black)))
		{
			footerOverlay = CreateImage(1, 1, brush, false);
		}
	}

	private static Image CreateImage(int width, int height, Brush brush, bool round)
	{
		Bitmap image = new Bitmap(width, height);
		using (Graphics graphics = Graphics.FromImage(image))
		{
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			if (round)
			{
				graphics.FillEllipse(brush, 0, 0, width - 1, height - 1);
			}
			else
			{
				graphics.FillRectangle(brush, 0, 0, width, height);
			}
		}
		return image;
	}

	/// <summary>
	/// Full screen when FullScreenAlarms is set, else a window of fixed size; then lays out the
	/// footer and the Snooze button.
	/// </summary>
	private void OnSizeChangedSettings()
	{
		if (Settings.Default.FullScreenAlarms)
		{
			FormBorderStyle = FormBorderStyle.None;
			Bounds = Screen.PrimaryScreen.Bounds;
		}
		else
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new Size(480, 320);
		}
		width = ClientSize.Width;
		height = ClientSize.Height;
		helpRect = new Rectangle(0, height - 40, width, 40);
		snoozeButton.Location = new Point((width - snoozeButton.Width) / 2, helpRect.Top - snoozeButton.Height - 16);
	}

	private void Timer_Tick(object sender, EventArgs e)
	{
		string time = DateTime.Now.ToLongTimeString();
		if (time != lastTimeString || alarmState != alarm.GetState())
		{
			lastTimeString = time;
			alarmState = alarm.GetState();
			Invalidate();
		}
		snoozeButtonShown = !preview && alarmState == AlarmState.Stopped;
		snoozeButton.Visible = snoozeButtonShown;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		Graphics graphics = e.Graphics;
		graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
		graphics.PixelOffsetMode = PixelOffsetMode.Half;
		int headerHeight = height / 2;
		graphics.DrawImage(gradient, 0, 0, width, height);
		graphics.DrawImage(headerOverlay, 0, 0, width, headerHeight);
		graphics.DrawImage(footerOverlay, helpRect);
		Size timeSize = graphics.MeasureString(lastTimeString, headerTimeFont).ToSize();
		lastTimeWidth = timeSize.Width;
		lastTimeHeight = timeSize.Height;
		int top = (headerHeight - lastTimeHeight - headerDateFont.Height) / 2;
		graphics.DrawString(lastTimeString, headerTimeFont, alarmFgBrush, new Rectangle(0, top, width, lastTimeHeight), stringFormatCenter);
		graphics.DrawString(DateTime.Now.ToLongDateString(), headerDateFont, alarmFgBrush, new Rectangle(0, top + lastTimeHeight, width, headerDateFont.Height), stringFormatCenter);
		Rectangle titleRect = new Rectangle(0, headerHeight + 8, width, headerDateFont.Height * 2);
		graphics.DrawString(alarm.GetTitle(), headerDateFont, alarmFgBrush, titleRect, stringFormatCenter);
		// Animation style 1 blinks the dot after the time, once a second, while the alarm rings.
		if (animationStyle == 1 && !preview && alarmState == AlarmState.Stopped && DateTime.Now.Second % 2 == 0)
		{
			graphics.DrawImage(dot, (width + lastTimeWidth) / 2, top + (lastTimeHeight - dot.Height) / 2);
		}
		string help = preview ? Strings.PreviewHelp() : alarmState == AlarmState.Inactive ? Strings.InactiveHelp() : Strings.RingingHelp();
		graphics.DrawString(help, footerMessageFont, alarmFgBrush, helpRect, stringFormatCenter);
	}

	private void SnoozeButton_Click(object sender, EventArgs e)
	{
		alarm.Snooze();
	}

	/// <summary>
	/// The middle button belongs to snoozing (Alarm.OnTimerTick), so its click leaves the popup open.
	/// </summary>
	private void AlarmPopupForm_MouseClick(object sender, MouseEventArgs e)
	{
		if (e.Button != MouseButtons.Middle)
		{
			Close();
		}
	}

	/// <summary>
	/// Closing a ringing alarm's popup turns the alarm off instead; the monitor then closes the
	/// popup, or it stays to show that the alarm is over. A preview only closes.
	/// </summary>
	private void AlarmPopupForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (!preview && e.CloseReason == CloseReason.UserClosing && alarm.GetState() != AlarmState.Inactive)
		{
			e.Cancel = true;
			BeginInvoke(new MethodInvoker(alarm.Deactivate));
		}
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
