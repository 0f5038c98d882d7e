	public sealed class AlarmSettingsForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Button cancelButton;
		
		private System.Windows.Forms.Button okButton;
		
		private System.Windows.Forms.NumericUpDown sleepMinutesUpDown;
		
		private System.Windows.Forms.Label sleepMinutesLabel;
		
		private System.Windows.Forms.NumericUpDown fadeInUpDown;
		
		private System.Windows.Forms.Label fadeInLabel;
		
		private System.Windows.Forms.NumericUpDown deactivationUpDown;
		
		private System.Windows.Forms.Label deactivationLabel;
		
		private System.Windows.Forms.Panel headerPanel;
		
		private System.Windows.Forms.Label titleLabel;
		
		private System.Windows.Forms.Label descriptionLabel;
		
		private System.Windows.Forms.CheckBox ensureVolumeCheckBox;
		
		private System.Windows.Forms.BindingSource settingsBindingSource;
		
		private System.Windows.Forms.Label foregroundColorLabel;
		
		private System.Windows.Forms.Label backgroundColorLabel;
		
		private System.Windows.Forms.ColorDialog colorDialog;
		
		private System.Windows.Forms.Button foregroundColorButton;
		
		private System.Windows.Forms.Button backgroundColorButton;
		
		private System.Windows.Forms.CheckBox fullScreenCheckBox;
		
		private System.Windows.Forms.TableLayoutPanel settingsTableLayoutPanel;
		
		private System.Windows.Forms.CheckBox closeDeactivatedCheckBox;
		
		private System.Windows.Forms.Label maximumVolumeLabel;
		
		private System.Windows.Forms.TrackBar maximumVolumeTrackBar;
		
		private System.Windows.Forms.TrackBar minimumSystemVolumeTrackBar;
		
		private System.Windows.Forms.TableLayoutPanel volumeTableLayoutPanel;
		public AlarmSettingsForm()
		{
			this.InitializeComponent();
			this.ApplyLocalizedText();
			this.Icon = Images.GetAppIcon();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.sleepMinutesLabel = new System.Windows.Forms.Label();
			this.fadeInLabel = new System.Windows.Forms.Label();
			this.deactivationLabel = new System.Windows.Forms.Label();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.titleLabel = new System.Windows.Forms.Label();
			this.foregroundColorLabel = new System.Windows.Forms.Label();
			this.backgroundColorLabel = new System.Windows.Forms.Label();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.fullScreenCheckBox = new System.Windows.Forms.CheckBox();
			this.backgroundColorButton = new System.Windows.Forms.Button();
			this.foregroundColorButton = new System.Windows.Forms.Button();
			this.ensureVolumeCheckBox = new System.Windows.Forms.CheckBox();
			this.deactivationUpDown = new System.Windows.Forms.NumericUpDown();
			this.fadeInUpDown = new System.Windows.Forms.NumericUpDown();
			this.sleepMinutesUpDown = new System.Windows.Forms.NumericUpDown();
			this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.settingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.closeDeactivatedCheckBox = new System.Windows.Forms.CheckBox();
			this.maximumVolumeLabel = new System.Windows.Forms.Label();
			this.minimumSystemVolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.maximumVolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.volumeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.deactivationUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.fadeInUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sleepMinutesUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.settingsBindingSource).BeginInit();
			this.settingsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.minimumSystemVolumeTrackBar).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.maximumVolumeTrackBar).BeginInit();
			this.volumeTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(419, 362);
			this.cancelButton.Name = ResourceStrings.GetString(-2059043121);
			this.cancelButton.Size = new System.Drawing.Size(108, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = ResourceStrings.GetString(-2059043498);
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(305, 362);
			this.okButton.Name = ResourceStrings.GetString(-2059046953);
			this.okButton.Size = new System.Drawing.Size(108, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = ResourceStrings.GetString(-2059046974);
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButtonClick);
			this.sleepMinutesLabel.AutoSize = true;
			this.sleepMinutesLabel.Location = new System.Drawing.Point(3, 0);
			this.sleepMinutesLabel.Name = ResourceStrings.GetString(-2059043520);
			this.sleepMinutesLabel.Size = new System.Drawing.Size(128, 13);
			this.sleepMinutesLabel.TabIndex = 4;
			this.sleepMinutesLabel.Text = ResourceStrings.GetString(-2059043457);
			this.fadeInLabel.AutoSize = true;
			this.fadeInLabel.Location = new System.Drawing.Point(3, 26);
			this.fadeInLabel.Name = ResourceStrings.GetString(-2059043556);
			this.fadeInLabel.Size = new System.Drawing.Size(165, 13);
			this.fadeInLabel.TabIndex = 4;
			this.fadeInLabel.Text = ResourceStrings.GetString(-2059043526);
			this.deactivationLabel.AutoSize = true;
			this.deactivationLabel.Location = new System.Drawing.Point(3, 52);
			this.deactivationLabel.Name = ResourceStrings.GetString(-2059043389);
			this.deactivationLabel.Size = new System.Drawing.Size(173, 13);
			this.deactivationLabel.TabIndex = 4;
			this.deactivationLabel.Text = ResourceStrings.GetString(-2059043330);
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.descriptionLabel);
			this.headerPanel.Controls.Add(this.titleLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = ResourceStrings.GetString(-2059047338);
			this.headerPanel.Size = new System.Drawing.Size(539, 51);
			this.headerPanel.TabIndex = 6;
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(12, 22);
			this.descriptionLabel.Name = ResourceStrings.GetString(-2059050519);
			this.descriptionLabel.Size = new System.Drawing.Size(292, 13);
			this.descriptionLabel.TabIndex = 2;
			this.descriptionLabel.Text = ResourceStrings.GetString(-2059043449);
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(-2059047328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.titleLabel.Location = new System.Drawing.Point(12, 9);
			this.titleLabel.Name = ResourceStrings.GetString(-2059043316);
			this.titleLabel.Size = new System.Drawing.Size(100, 13);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = ResourceStrings.GetString(-2059048230);
			this.foregroundColorLabel.AutoSize = true;
			this.foregroundColorLabel.Location = new System.Drawing.Point(3, 78);
			this.foregroundColorLabel.Name = ResourceStrings.GetString(-2059044284);
			this.foregroundColorLabel.Size = new System.Drawing.Size(116, 13);
			this.foregroundColorLabel.TabIndex = 12;
			this.foregroundColorLabel.Text = ResourceStrings.GetString(-2059044255);
			this.backgroundColorLabel.AutoSize = true;
			this.backgroundColorLabel.Location = new System.Drawing.Point(3, 104);
			this.backgroundColorLabel.Name = ResourceStrings.GetString(-2059044349);
			this.backgroundColorLabel.Size = new System.Drawing.Size(122, 13);
			this.backgroundColorLabel.TabIndex = 13;
			this.backgroundColorLabel.Text = ResourceStrings.GetString(-2059044292);
			this.fullScreenCheckBox.AutoSize = true;
			this.fullScreenCheckBox.Checked = global::CitrusAlarmClock.Properties.Settings.Default.FullScreenAlarms;
			this.fullScreenCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059044130), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044152), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.fullScreenCheckBox.Location = new System.Drawing.Point(3, 156);
			this.fullScreenCheckBox.Name = ResourceStrings.GetString(-2059044125);
			this.fullScreenCheckBox.Size = new System.Drawing.Size(137, 17);
			this.fullScreenCheckBox.TabIndex = 16;
			this.fullScreenCheckBox.Text = ResourceStrings.GetString(-2059044202);
			this.fullScreenCheckBox.UseVisualStyleBackColor = true;
			this.backgroundColorButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.backgroundColorButton.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059044176), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044192), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.backgroundColorButton.ForeColor = global::CitrusAlarmClock.Properties.Settings.Default.AlarmBackgroundColor;
			this.backgroundColorButton.Location = new System.Drawing.Point(402, 107);
			this.backgroundColorButton.Name = ResourceStrings.GetString(-2059044001);
			this.backgroundColorButton.Size = new System.Drawing.Size(108, 20);
			this.backgroundColorButton.TabIndex = 15;
			this.backgroundColorButton.UseVisualStyleBackColor = true;
			this.backgroundColorButton.Click += new System.EventHandler(this.BackgroundColorButtonClick);
			this.foregroundColorButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.foregroundColorButton.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059044176), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059043977), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.foregroundColorButton.ForeColor = global::CitrusAlarmClock.Properties.Settings.Default.AlarmForegroundColor;
			this.foregroundColorButton.Location = new System.Drawing.Point(402, 81);
			this.foregroundColorButton.Name = ResourceStrings.GetString(-2059044078);
			this.foregroundColorButton.Size = new System.Drawing.Size(108, 20);
			this.foregroundColorButton.TabIndex = 14;
			this.foregroundColorButton.UseVisualStyleBackColor = true;
			this.foregroundColorButton.Click += new System.EventHandler(this.ForegroundColorButtonClick);
			this.ensureVolumeCheckBox.AutoSize = true;
			this.ensureVolumeCheckBox.Checked = global::CitrusAlarmClock.Properties.Settings.Default.EnsureVolume;
			this.ensureVolumeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ensureVolumeCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059044130), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044086), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ensureVolumeCheckBox.Location = new System.Drawing.Point(259, 3);
			this.ensureVolumeCheckBox.Name = ResourceStrings.GetString(-2059044039);
			this.ensureVolumeCheckBox.Size = new System.Drawing.Size(201, 17);
			this.ensureVolumeCheckBox.TabIndex = 9;
			this.ensureVolumeCheckBox.Text = ResourceStrings.GetString(-2059043886);
			this.ensureVolumeCheckBox.UseVisualStyleBackColor = true;
			this.deactivationUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.deactivationUpDown.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059043847), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059043867), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.deactivationUpDown.DecimalPlaces = 1;
			this.deactivationUpDown.Location = new System.Drawing.Point(402, 55);
			System.Windows.Forms.NumericUpDown deactivationTarget = this.deactivationUpDown;
			int[] deactivationMaximumBits = new int[4];
			deactivationMaximumBits[0] = 360;
			deactivationTarget.Maximum = new decimal(deactivationMaximumBits);
			this.deactivationUpDown.Name = ResourceStrings.GetString(-2059043967);
			this.deactivationUpDown.Size = new System.Drawing.Size(108, 20);
			this.deactivationUpDown.TabIndex = 2;
			this.deactivationUpDown.Value = global::CitrusAlarmClock.Properties.Settings.Default.MinutesToDeactivation;
			this.fadeInUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fadeInUpDown.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059043847), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059043909), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.fadeInUpDown.DecimalPlaces = 1;
			this.fadeInUpDown.Location = new System.Drawing.Point(402, 29);
			System.Windows.Forms.NumericUpDown fadeInTarget = this.fadeInUpDown;
			int[] fadeInMaximumBits = new int[4];
			fadeInMaximumBits[0] = 60;
			fadeInTarget.Maximum = new decimal(fadeInMaximumBits);
			this.fadeInUpDown.Name = ResourceStrings.GetString(-2059043923);
			this.fadeInUpDown.Size = new System.Drawing.Size(108, 20);
			this.fadeInUpDown.TabIndex = 1;
			this.fadeInUpDown.Value = global::CitrusAlarmClock.Properties.Settings.Default.MinutesToFadeIn;
			this.sleepMinutesUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.sleepMinutesUpDown.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059043847), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044794), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.sleepMinutesUpDown.DecimalPlaces = 1;
			this.sleepMinutesUpDown.Location = new System.Drawing.Point(402, 3);
			System.Windows.Forms.NumericUpDown sleepMinutesTarget = this.sleepMinutesUpDown;
			int[] sleepMinutesMaximumBits = new int[4];
			sleepMinutesMaximumBits[0] = 60;
			sleepMinutesTarget.Maximum = new decimal(sleepMinutesMaximumBits);
			this.sleepMinutesUpDown.Name = ResourceStrings.GetString(-2059044747);
			this.sleepMinutesUpDown.Size = new System.Drawing.Size(108, 20);
			this.sleepMinutesUpDown.TabIndex = 0;
			this.sleepMinutesUpDown.Value = global::CitrusAlarmClock.Properties.Settings.Default.SleepMinutes;
			this.settingsBindingSource.DataSource = typeof(System.Configuration.ApplicationSettingsBase);
			this.settingsTableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.settingsTableLayoutPanel.ColumnCount = 2;
			this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.settingsTableLayoutPanel.Controls.Add(this.sleepMinutesUpDown, 1, 0);
			this.settingsTableLayoutPanel.Controls.Add(this.sleepMinutesLabel, 0, 0);
			this.settingsTableLayoutPanel.Controls.Add(this.backgroundColorButton, 1, 4);
			this.settingsTableLayoutPanel.Controls.Add(this.fadeInLabel, 0, 1);
			this.settingsTableLayoutPanel.Controls.Add(this.backgroundColorLabel, 0, 4);
			this.settingsTableLayoutPanel.Controls.Add(this.foregroundColorButton, 1, 3);
			this.settingsTableLayoutPanel.Controls.Add(this.fadeInUpDown, 1, 1);
			this.settingsTableLayoutPanel.Controls.Add(this.deactivationLabel, 0, 2);
			this.settingsTableLayoutPanel.Controls.Add(this.foregroundColorLabel, 0, 3);
			this.settingsTableLayoutPanel.Controls.Add(this.deactivationUpDown, 1, 2);
			this.settingsTableLayoutPanel.Controls.Add(this.closeDeactivatedCheckBox, 0, 5);
			this.settingsTableLayoutPanel.Controls.Add(this.fullScreenCheckBox, 0, 6);
			this.settingsTableLayoutPanel.Location = new System.Drawing.Point(14, 69);
			this.settingsTableLayoutPanel.Name = ResourceStrings.GetString(-2059044753);
			this.settingsTableLayoutPanel.RowCount = 7;
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.Size = new System.Drawing.Size(513, 181);
			this.settingsTableLayoutPanel.TabIndex = 17;
			this.closeDeactivatedCheckBox.AutoSize = true;
			this.closeDeactivatedCheckBox.Checked = global::CitrusAlarmClock.Properties.Settings.Default.CloseDeactivatedAlarms;
			this.closeDeactivatedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.closeDeactivatedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059044130), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044857), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.closeDeactivatedCheckBox.Location = new System.Drawing.Point(3, 133);
			this.closeDeactivatedCheckBox.Name = ResourceStrings.GetString(-2059044832);
			this.closeDeactivatedCheckBox.Size = new System.Drawing.Size(247, 17);
			this.closeDeactivatedCheckBox.TabIndex = 17;
			this.closeDeactivatedCheckBox.Text = ResourceStrings.GetString(-2059044669);
			this.closeDeactivatedCheckBox.UseVisualStyleBackColor = true;
			this.maximumVolumeLabel.AutoSize = true;
			this.maximumVolumeLabel.Location = new System.Drawing.Point(3, 0);
			this.maximumVolumeLabel.Name = ResourceStrings.GetString(-2059044713);
			this.maximumVolumeLabel.Size = new System.Drawing.Size(119, 13);
			this.maximumVolumeLabel.TabIndex = 19;
			this.maximumVolumeLabel.Text = ResourceStrings.GetString(-2059044686);
			this.minimumSystemVolumeTrackBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.minimumSystemVolumeTrackBar.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059043847), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044690), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.minimumSystemVolumeTrackBar.Location = new System.Drawing.Point(259, 26);
			this.minimumSystemVolumeTrackBar.Maximum = 100;
			this.minimumSystemVolumeTrackBar.Name = ResourceStrings.GetString(-2059044540);
			this.minimumSystemVolumeTrackBar.Size = new System.Drawing.Size(250, 45);
			this.minimumSystemVolumeTrackBar.TabIndex = 10;
			this.minimumSystemVolumeTrackBar.TickFrequency = 5;
			this.minimumSystemVolumeTrackBar.Value = global::CitrusAlarmClock.Properties.Settings.Default.MinimumSystemVolume;
			this.minimumSystemVolumeTrackBar.Scroll += new System.EventHandler(this.MinimumSystemVolumeScroll);
			this.maximumVolumeTrackBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.maximumVolumeTrackBar.DataBindings.Add(new System.Windows.Forms.Binding(ResourceStrings.GetString(-2059043847), global::CitrusAlarmClock.Properties.Settings.Default, ResourceStrings.GetString(-2059044482), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.maximumVolumeTrackBar.Location = new System.Drawing.Point(3, 26);
			this.maximumVolumeTrackBar.Maximum = 100;
			this.maximumVolumeTrackBar.Name = ResourceStrings.GetString(-2059044590);
			this.maximumVolumeTrackBar.Size = new System.Drawing.Size(250, 45);
			this.maximumVolumeTrackBar.TabIndex = 18;
			this.maximumVolumeTrackBar.TickFrequency = 5;
			this.maximumVolumeTrackBar.Value = global::CitrusAlarmClock.Properties.Settings.Default.MaximumVolume;
			this.maximumVolumeTrackBar.Scroll += new System.EventHandler(this.MaximumVolumeScroll);
			this.volumeTableLayoutPanel.ColumnCount = 2;
			this.volumeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.volumeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.volumeTableLayoutPanel.Controls.Add(this.maximumVolumeTrackBar, 0, 1);
			this.volumeTableLayoutPanel.Controls.Add(this.minimumSystemVolumeTrackBar, 1, 1);
			this.volumeTableLayoutPanel.Controls.Add(this.ensureVolumeCheckBox, 1, 0);
			this.volumeTableLayoutPanel.Controls.Add(this.maximumVolumeLabel, 0, 0);
			this.volumeTableLayoutPanel.Location = new System.Drawing.Point(15, 274);
			this.volumeTableLayoutPanel.Name = ResourceStrings.GetString(-2059044604);
			this.volumeTableLayoutPanel.RowCount = 2;
			this.volumeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.volumeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.volumeTableLayoutPanel.Size = new System.Drawing.Size(512, 67);
			this.volumeTableLayoutPanel.TabIndex = 18;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(539, 397);
			base.Controls.Add(this.volumeTableLayoutPanel);
			base.Controls.Add(this.settingsTableLayoutPanel);
			base.Controls.Add(this.headerPanel);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.cancelButton);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = ResourceStrings.GetString(-2059044548);
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = ResourceStrings.GetString(-2059048230);
			base.Load += new System.EventHandler(this.FormLoad);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedReload);
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.deactivationUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)this.fadeInUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sleepMinutesUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)this.settingsBindingSource).EndInit();
			this.settingsTableLayoutPanel.ResumeLayout(false);
			this.settingsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.minimumSystemVolumeTrackBar).EndInit();
			((System.ComponentModel.ISupportInitialize)this.maximumVolumeTrackBar).EndInit();
			this.volumeTableLayoutPanel.ResumeLayout(false);
			this.volumeTableLayoutPanel.PerformLayout();
			base.ResumeLayout(false);
		}
		
		private void ApplyLocalizedText()
		{
			this.Text = Strings.SettingsTitle();
			this.titleLabel.Text = Strings.SettingsTitle();
			this.descriptionLabel.Text = Strings.SettingsDescription();
			this.sleepMinutesLabel.Text = Strings.SleepMinutesLabel();
			this.deactivationLabel.Text = Strings.DeactivationLabel();
			this.fadeInLabel.Text = Strings.FadeInLabel();
			this.foregroundColorLabel.Text = Strings.ForegroundColorLabel();
			this.backgroundColorLabel.Text = Strings.BackgroundColorLabel();
			this.ensureVolumeCheckBox.Text = string.Format(Strings.EnsureVolumeFormat(), (double)this.minimumSystemVolumeTrackBar.Value / 100.0);
			this.maximumVolumeLabel.Text = string.Format(Strings.MaximumVolumeFormat(), (double)System.Math.Max(20, this.maximumVolumeTrackBar.Value) / 100.0);
			this.fullScreenCheckBox.Text = Strings.FullScreenCheckBox();
			this.closeDeactivatedCheckBox.Text = Strings.CloseDeactivatedCheckBox();
			this.okButton.Text = Strings.OkButton();
			this.cancelButton.Text = Strings.CancelButton();
		}
		
		private void OkButtonClick(object sender, System.EventArgs e)
		{
			CitrusAlarmClock.Properties.Settings.Default.Save();
			this.Close();
		}
		
		private void CancelButtonClick(object sender, System.EventArgs e)
		{
			CitrusAlarmClock.Properties.Settings.Default.Reload();
			this.Close();
		}
		
		/// <summary>
		/// The bindings change the settings as the user edits, so however the dialog closes the saved
		/// settings are read back: after OK they are the ones just saved, otherwise the edits are dropped.
		/// </summary>
		private void FormClosedReload(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			CitrusAlarmClock.Properties.Settings.Default.Reload();
		}
		
		private void MinimumSystemVolumeScroll(object sender, System.EventArgs e)
		{
			this.ensureVolumeCheckBox.Text = string.Format(Strings.EnsureVolumeFormat(), (double)this.minimumSystemVolumeTrackBar.Value / 100.0);
		}
		
		private void FormLoad(object sender, System.EventArgs e)
		{
			this.UpdateColorButtonImages();
		}
		
		private void UpdateColorButtonImages()
		{
			System.Drawing.Image oldForegroundImage = this.foregroundColorButton.Image;
			System.Drawing.Image oldBackgroundImage = this.backgroundColorButton.Image;
			this.foregroundColorButton.Image = this.CreateColorSwatch(this.foregroundColorButton.ForeColor, this.foregroundColorButton.Width - 11, this.foregroundColorButton.Height - 11);
			this.backgroundColorButton.Image = this.CreateColorSwatch(this.backgroundColorButton.ForeColor, this.backgroundColorButton.Width - 11, this.backgroundColorButton.Height - 11);
			if (oldForegroundImage != null)
			{
				oldForegroundImage.Dispose();
			}
			if (oldBackgroundImage != null)
			{
				oldBackgroundImage.Dispose();
			}
		}
		
		private System.Drawing.Image CreateColorSwatch(System.Drawing.Color color, int width, int height)
		{
			System.Drawing.Image image = new System.Drawing.Bitmap(width + 1, height + 1);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
			System.Drawing.Brush fillBrush = new System.Drawing.SolidBrush(color);
			System.Drawing.Pen lightPen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlLight);
			System.Drawing.Pen darkPen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark);
			System.Drawing.Rectangle area = new System.Drawing.Rectangle(0, 0, width, height);
			graphics.FillRectangle(fillBrush, area);
			graphics.DrawLine(darkPen, 0, 0, width, 0);
			graphics.DrawLine(darkPen, 0, 0, 0, height);
			graphics.DrawLine(lightPen, width, 0, width, height);
			graphics.DrawLine(lightPen, 0, height, width, height);
			fillBrush.Dispose();
			lightPen.Dispose();
			darkPen.Dispose();
			graphics.Dispose();
			return image;
		}
		
		private void ForegroundColorButtonClick(object sender, System.EventArgs e)
		{
			this.colorDialog.Color = CitrusAlarmClock.Properties.Settings.Default.AlarmForegroundColor;
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.foregroundColorButton.ForeColor = this.colorDialog.Color;
			}
			this.UpdateColorButtonImages();
		}
		
		private void BackgroundColorButtonClick(object sender, System.EventArgs e)
		{
			this.colorDialog.Color = CitrusAlarmClock.Properties.Settings.Default.AlarmBackgroundColor;
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.backgroundColorButton.ForeColor = this.colorDialog.Color;
			}
			this.UpdateColorButtonImages();
		}
		
		private void MaximumVolumeScroll(object sender, System.EventArgs e)
		{
			this.maximumVolumeLabel.Text = string.Format(Strings.MaximumVolumeFormat(), (double)System.Math.Max(20, this.maximumVolumeTrackBar.Value) / 100.0);
		}
	}
