public sealed partial class AboutForm
{
	private void InitializeComponent()
	{
		this.panelBackground = new System.Windows.Forms.Panel();
		this.pbBackground = new System.Windows.Forms.PictureBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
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
		this.label1.AutoSize = true;
		this.label1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12f, System.Drawing.FontStyle.Bold);
		this.label1.Location = new System.Drawing.Point(12, 92);
		this.label1.Name = "label1";
		this.label5.Location = new System.Drawing.Point(12, 122);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(360, 40);
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(12, 166);
		this.label6.Name = "label6";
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
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.label1);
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
