public sealed partial class AlarmPopupForm
{
	private System.Windows.Forms.Button snoozeButton;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.Timer = new System.Windows.Forms.Timer(this.components);
		this.snoozeButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.Timer.Enabled = true;
		this.Timer.Interval = 250;
		this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
		this.snoozeButton.BackColor = this.alarmBg;
		this.snoozeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.snoozeButton.ForeColor = this.alarmFg;
		this.snoozeButton.Name = "snoozeButton";
		this.snoozeButton.Size = new System.Drawing.Size(160, 36);
		this.snoozeButton.TabIndex = 0;
		this.snoozeButton.UseVisualStyleBackColor = false;
		this.snoozeButton.Visible = false;
		this.snoozeButton.Click += new System.EventHandler(this.SnoozeButton_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = this.alarmBg;
		this.ForeColor = this.alarmFg;
		this.Controls.Add(this.snoozeButton);
		this.DoubleBuffered = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AlarmPopupForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlarmPopupForm_FormClosing);
		this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmPopupForm_MouseClick);
		this.ResumeLayout(false);
	}
}
