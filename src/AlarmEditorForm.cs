	/// <summary>
	/// Edits one WeeklySchedule: its name, time of day, weekdays and media file or program. The
	/// schedule changes only on OK, and what is typed is kept as it is.
	/// </summary>
	public sealed class AlarmEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cancelButton;
		
		private System.Windows.Forms.Button okButton;
		
		private System.Windows.Forms.Label nameLabel;
		
		private System.Windows.Forms.TextBox nameTextBox;
		
		private System.Windows.Forms.Label timeLabel;
		
		private System.Windows.Forms.DateTimePicker timePicker;
		
		private System.Windows.Forms.Label daysLabel;
		
		private System.Windows.Forms.CheckedListBox daysListBox;
		
		private System.Windows.Forms.Label commandLabel;
		
		private System.Windows.Forms.TextBox commandTextBox;
		
		private System.Windows.Forms.Button browseButton;
		
		private System.Windows.Forms.CheckBox externalCheckBox;
		
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		
		/// <summary>
		/// The caller's schedule, which OkButtonClick writes into directly; Cancel leaves it as it
		/// was.
		/// </summary>
		private WeeklySchedule schedule;
		
		public AlarmEditorForm(WeeklySchedule schedule)
		{
			this.schedule = schedule;
			// The controls must exist before the localized text and the schedule's values are put
			// into them.
			this.InitializeComponent();
			this.ApplyLocalizedText();
			this.Icon = Images.GetAppIcon();
			this.nameTextBox.Text = schedule.GetLabel();
			// The picker holds a full date, so the time is laid on today's date; for example 07:30
			// becomes today at 07:30, and only TimeOfDay is read back on OK.
			this.timePicker.Value = System.DateTime.Today.Add(schedule.GetTimeOfDay());
			for (int i = 0; i < this.daysListBox.Items.Count; i++)
			{
				// Items are boxed DayOfWeek values in Monday-to-Sunday order, so each is cast back
				// before it is looked up among the schedule's days.
				this.daysListBox.SetItemChecked(i, schedule.GetDays().Contains((System.DayOfWeek)this.daysListBox.Items[i]));
			}
			this.commandTextBox.Text = schedule.GetCommand().Path();
			this.externalCheckBox.Checked = schedule.GetActionType() == AlarmActionType.External;
		}
		
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.timeLabel = new System.Windows.Forms.Label();
			this.timePicker = new System.Windows.Forms.DateTimePicker();
			this.daysLabel = new System.Windows.Forms.Label();
			this.daysListBox = new System.Windows.Forms.CheckedListBox();
			this.commandLabel = new System.Windows.Forms.Label();
			this.commandTextBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.externalCheckBox = new System.Windows.Forms.CheckBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(12, 15);
			this.nameLabel.Name = "nameLabel";
			this.nameTextBox.Location = new System.Drawing.Point(140, 12);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(260, 20);
			this.nameTextBox.TabIndex = 0;
			this.timeLabel.AutoSize = true;
			this.timeLabel.Location = new System.Drawing.Point(12, 41);
			this.timeLabel.Name = "timeLabel";
			this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.timePicker.Location = new System.Drawing.Point(140, 38);
			this.timePicker.Name = "timePicker";
			this.timePicker.ShowUpDown = true;
			this.timePicker.Size = new System.Drawing.Size(120, 20);
			this.timePicker.TabIndex = 1;
			this.daysLabel.AutoSize = true;
			this.daysLabel.Location = new System.Drawing.Point(12, 67);
			this.daysLabel.Name = "daysLabel";
			this.daysListBox.CheckOnClick = true;
			this.daysListBox.Items.AddRange(new object[] {
				System.DayOfWeek.Monday,
				System.DayOfWeek.Tuesday,
				System.DayOfWeek.Wednesday,
				System.DayOfWeek.Thursday,
				System.DayOfWeek.Friday,
				System.DayOfWeek.Saturday,
				System.DayOfWeek.Sunday});
			this.daysListBox.Location = new System.Drawing.Point(140, 64);
			this.daysListBox.Name = "daysListBox";
			this.daysListBox.Size = new System.Drawing.Size(160, 109);
			this.daysListBox.TabIndex = 2;
			this.commandLabel.AutoSize = true;
			this.commandLabel.Location = new System.Drawing.Point(12, 185);
			this.commandLabel.Name = "commandLabel";
			this.commandTextBox.Location = new System.Drawing.Point(140, 182);
			this.commandTextBox.Name = "commandTextBox";
			this.commandTextBox.Size = new System.Drawing.Size(260, 20);
			this.commandTextBox.TabIndex = 3;
			this.browseButton.Location = new System.Drawing.Point(406, 180);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(80, 23);
			this.browseButton.TabIndex = 4;
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(this.BrowseButtonClick);
			this.externalCheckBox.AutoSize = true;
			this.externalCheckBox.Location = new System.Drawing.Point(140, 208);
			this.externalCheckBox.Name = "externalCheckBox";
			this.externalCheckBox.TabIndex = 5;
			this.externalCheckBox.UseVisualStyleBackColor = true;
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(292, 246);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(94, 23);
			this.okButton.TabIndex = 6;
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButtonClick);
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(392, 246);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(94, 23);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.UseVisualStyleBackColor = true;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(498, 281);
			base.Controls.Add(this.nameLabel);
			base.Controls.Add(this.nameTextBox);
			base.Controls.Add(this.timeLabel);
			base.Controls.Add(this.timePicker);
			base.Controls.Add(this.daysLabel);
			base.Controls.Add(this.daysListBox);
			base.Controls.Add(this.commandLabel);
			base.Controls.Add(this.commandTextBox);
			base.Controls.Add(this.browseButton);
			base.Controls.Add(this.externalCheckBox);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.cancelButton);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void ApplyLocalizedText()
		{
			this.Text = Strings.EditorTitle();
			this.nameLabel.Text = Strings.NameLabel();
			this.timeLabel.Text = Strings.TimeLabel();
			this.daysLabel.Text = Strings.DaysLabel();
			this.commandLabel.Text = Strings.CommandLabel();
			this.browseButton.Text = Strings.BrowseButton();
			this.externalCheckBox.Text = Strings.ExternalCheckBox();
			this.okButton.Text = Strings.OkButton();
			this.cancelButton.Text = Strings.CancelButton();
		}
		
		/// <summary>
		/// The OK button has no DialogResult of its own, so setting it here, after every field is
		/// copied, is what ends the dialog with OK.
		/// </summary>
		private void OkButtonClick(object sender, System.EventArgs e)
		{
			this.schedule.SetLabel(this.nameTextBox.Text);
			this.schedule.SetTimeOfDay(this.timePicker.Value.TimeOfDay);
			// Clearing and then refilling drops the unchecked days; with nothing checked, the
			// schedule is left with no days.
			this.schedule.GetDays().Clear();
			foreach (System.DayOfWeek day in this.daysListBox.CheckedItems)
			{
				this.schedule.GetDays().Add(day);
			}
			// The text is stored as typed, with no check that the file exists.
			this.schedule.SetCommand(new PathHolder(this.commandTextBox.Text));
			this.schedule.SetActionType(this.externalCheckBox.Checked ? AlarmActionType.External : AlarmActionType.Internal);
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		private void BrowseButtonClick(object sender, System.EventArgs e)
		{
			// The dialog opens at the current text, and the box changes only when the user
			// confirms a file.
			this.openFileDialog.FileName = this.commandTextBox.Text;
			if (this.openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.commandTextBox.Text = this.openFileDialog.FileName;
			}
		}
	}
