using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class AboutForm : Form
{
	private IContainer components;

	private Panel panelBackground;

	private PictureBox pbBackground;

	private Label label1;

	private Panel panel1;

	private LinkLabel linkLabel1;

	private Button btnOK;

	private Label label7;

	private Label label6;

	private Label label5;

	private LinkLabel linkLabel3;

	private Label label8;

	public AboutForm()
	{
		InitializeComponent();
		// Runs after InitializeComponent, so the designer controls it adjusts already exist.
		SetUpDynamicForm();
		base.Icon = Resources2.GetAppIcon();
	}

	private void SetUpDynamicForm()
	{
		Text = Resources3.LocalizedText008();
		pbBackground.Image = Resources2.GetBackgroundBitmap();
		label1.Text = Resources3.LocalizedText001();
		label5.Text = Resources3.LocalizedText027();
		label6.Text = string.Format(Resources3.LocalizedText028(), VersionNumber.GetCurrentVersion());
		btnOK.Text = Resources3.LocalizedText022();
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
