public sealed partial class AboutForm
{
	private void InitializeComponent()
	{
		this.panelBackground = new System.Windows.Forms.Panel();
		this.pbBackground = new System.Windows.Forms.PictureBox();
		this.titleLabel = new System.Windows.Forms.Label();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.versionLabel = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		this.btnOK = new System.Windows.Forms.Button();
		this.panelBackground.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.pbBackground).BeginInit();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		this.panelBackground.Controls.Add(this.pbBackground);
		this.panelBackground.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelBackground.Name = "panelBackground";
		this.panelBackground.Size = new System.Drawing.Size(384, 80);
		this.panelBackground.TabIndex = 0;
		this.pbBackground.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pbBackground.Name = "pbBackground";
		this.pbBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbBackground.TabStop = false;
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12f, System.Drawing.FontStyle.Bold);
		this.titleLabel.Location = new System.Drawing.Point(12, 92);
		this.titleLabel.Name = "titleLabel";
		this.descriptionLabel.Location = new System.Drawing.Point(12, 122);
		this.descriptionLabel.Name = "descriptionLabel";
		this.descriptionLabel.Size = new System.Drawing.Size(360, 40);
		this.versionLabel.AutoSize = true;
		this.versionLabel.Location = new System.Drawing.Point(12, 166);
		this.versionLabel.Name = "versionLabel";
		this.panel1.Controls.Add(this.btnOK);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(384, 44);
		this.panel1.TabIndex = 1;
		this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(292, 10);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(80, 23);
		this.btnOK.TabIndex = 0;
		this.btnOK.UseVisualStyleBackColor = true;
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(384, 240);
		this.Controls.Add(this.versionLabel);
		this.Controls.Add(this.descriptionLabel);
		this.Controls.Add(this.titleLabel);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.panelBackground);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.panelBackground.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.pbBackground).EndInit();
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
