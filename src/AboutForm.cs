/*
 * Builds the About dialog. InitializeComponent lays out the controls, then SetUpDynamicForm fills
 * in the texts, the background image and the version from the Strings, Images and VersionNumber
 * helpers.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class AboutForm : Form
{
	private IContainer components;

	private Panel panelBackground;

	private PictureBox pbBackground;

	private Label titleLabel;

	private Panel panel1;

	private LinkLabel linkLabel1;

	private Button btnOK;

	private Label label7;

	private Label versionLabel;

	private Label descriptionLabel;

	private LinkLabel linkLabel3;

	private Label label8;

	public AboutForm()
	{
		InitializeComponent();
		// SetUpDynamicForm writes to the designer's controls, so it has to run after
		// InitializeComponent.
		SetUpDynamicForm();
		base.Icon = Images.GetAppIcon();
	}

	private void SetUpDynamicForm()
	{
		Text = Strings.MenuAbout();
		pbBackground.Image = Images.GetBackgroundBitmap();
		titleLabel.Text = Strings.ProgramName();
		descriptionLabel.Text = Strings.AboutDescription();
		versionLabel.Text = string.Format(Strings.VersionFormat(), VersionNumber.GetCurrentVersion());
		btnOK.Text = Strings.OkButton();
	}

	/// <summary>
	/// Disposes the designer's component container, if one was created, before the base form
	/// releases its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
