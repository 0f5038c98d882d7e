public sealed partial class MainForm
{
	private System.Windows.Forms.ToolStripMenuItem tsmiPreview;

	private System.Windows.Forms.ToolStripMenuItem tsmiAbout;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.lbAlarms = new System.Windows.Forms.ListBox();
		this.cmsAlarms = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.tsmiEnabled = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiPreview = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.tsmiMore = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
		this.tsmiSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.tsmiQuit = new System.Windows.Forms.ToolStripMenuItem();
		this.splitContainer = new System.Windows.Forms.SplitContainer();
		this.flowLayoutPanelLeft = new System.Windows.Forms.FlowLayoutPanel();
		this.labelGreeting = new System.Windows.Forms.Label();
		this.flowLayoutPanelLinks = new System.Windows.Forms.FlowLayoutPanel();
		this.linkLabelAdd = new System.Windows.Forms.LinkLabel();
		this.linkLabelEdit = new System.Windows.Forms.LinkLabel();
		this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
		this.linkLabelEnabled = new System.Windows.Forms.LinkLabel();
		this.linkLabelPreview = new System.Windows.Forms.LinkLabel();
		this.linkLabelMore = new System.Windows.Forms.LinkLabel();
		this.linkLabelQuit = new System.Windows.Forms.LinkLabel();
		this.flowLayoutPanelRight = new System.Windows.Forms.FlowLayoutPanel();
		this.labelTime = new System.Windows.Forms.Label();
		this.labelVersion = new System.Windows.Forms.Label();
		this.linkLabelAbout = new System.Windows.Forms.LinkLabel();
		this.cmsAlarms.SuspendLayout();
		this.splitContainer.Panel1.SuspendLayout();
		this.splitContainer.Panel2.SuspendLayout();
		this.splitContainer.SuspendLayout();
		this.flowLayoutPanelLeft.SuspendLayout();
		this.flowLayoutPanelLinks.SuspendLayout();
		this.flowLayoutPanelRight.SuspendLayout();
		this.SuspendLayout();
		this.lbAlarms.ContextMenuStrip = this.cmsAlarms;
		this.lbAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lbAlarms.IntegralHeight = false;
		this.lbAlarms.Name = "lbAlarms";
		this.lbAlarms.TabIndex = 1;
		this.cmsAlarms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiAdd,
			this.tsmiEdit,
			this.tsmiDelete,
			this.tsmiSeparator1,
			this.tsmiEnabled,
			this.tsmiPreview,
			this.tsmiSeparator2,
			this.tsmiMore,
			this.tsmiAbout,
			this.tsmiSeparator3,
			this.tsmiQuit});
		this.cmsAlarms.Name = "cmsAlarms";
		this.cmsAlarms.Opening += new System.ComponentModel.CancelEventHandler(this.Alarms_Opening);
		this.tsmiAdd.Name = "tsmiAdd";
		this.tsmiAdd.Click += new System.EventHandler(this.Add_Click);
		this.tsmiEdit.Name = "tsmiEdit";
		this.tsmiEdit.Click += new System.EventHandler(this.Edit_Click);
		this.tsmiDelete.Name = "tsmiDelete";
		this.tsmiDelete.Click += new System.EventHandler(this.Delete_Click);
		this.tsmiSeparator1.Name = "tsmiSeparator1";
		this.tsmiEnabled.Name = "tsmiEnabled";
		this.tsmiEnabled.Click += new System.EventHandler(this.Enabled_Click);
		this.tsmiPreview.Name = "tsmiPreview";
		this.tsmiPreview.Click += new System.EventHandler(this.Preview_Click);
		this.tsmiSeparator2.Name = "tsmiSeparator2";
		this.tsmiMore.Name = "tsmiMore";
		this.tsmiMore.Click += new System.EventHandler(this.More_Click);
		this.tsmiAbout.Name = "tsmiAbout";
		this.tsmiAbout.Click += new System.EventHandler(this.About_Click);
		this.tsmiSeparator3.Name = "tsmiSeparator3";
		this.tsmiQuit.Name = "tsmiQuit";
		this.tsmiQuit.Click += new System.EventHandler(this.Quit_Click);
		this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
		this.splitContainer.Name = "splitContainer";
		this.splitContainer.Panel1.Controls.Add(this.lbAlarms);
		this.splitContainer.Panel1.Controls.Add(this.flowLayoutPanelLeft);
		this.splitContainer.Panel2.Controls.Add(this.flowLayoutPanelRight);
		this.splitContainer.Size = new System.Drawing.Size(584, 361);
		this.splitContainer.SplitterDistance = 400;
		this.splitContainer.TabIndex = 0;
		this.flowLayoutPanelLeft.AutoSize = true;
		this.flowLayoutPanelLeft.Controls.Add(this.labelGreeting);
		this.flowLayoutPanelLeft.Controls.Add(this.flowLayoutPanelLinks);
		this.flowLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Top;
		this.flowLayoutPanelLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
		this.flowLayoutPanelLeft.Name = "flowLayoutPanelLeft";
		this.flowLayoutPanelLeft.TabIndex = 0;
		this.flowLayoutPanelLeft.WrapContents = false;
		this.labelGreeting.AutoSize = true;
		this.labelGreeting.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12f, System.Drawing.FontStyle.Bold);
		this.labelGreeting.Name = "labelGreeting";
		this.flowLayoutPanelLinks.AutoSize = true;
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelAdd);
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelEdit);
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelDelete);
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelEnabled);
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelPreview);
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelMore);
		this.flowLayoutPanelLinks.Controls.Add(this.linkLabelQuit);
		this.flowLayoutPanelLinks.Name = "flowLayoutPanelLinks";
		this.flowLayoutPanelLinks.TabIndex = 0;
		this.linkLabelAdd.AutoSize = true;
		this.linkLabelAdd.Name = "linkLabelAdd";
		this.linkLabelAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Add_Click);
		this.linkLabelEdit.AutoSize = true;
		this.linkLabelEdit.Name = "linkLabelEdit";
		this.linkLabelEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Edit_Click);
		this.linkLabelDelete.AutoSize = true;
		this.linkLabelDelete.Name = "linkLabelDelete";
		this.linkLabelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Delete_Click);
		this.linkLabelEnabled.AutoSize = true;
		this.linkLabelEnabled.Name = "linkLabelEnabled";
		this.linkLabelEnabled.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Enabled_Click);
		this.linkLabelPreview.AutoSize = true;
		this.linkLabelPreview.Name = "linkLabelPreview";
		this.linkLabelPreview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Preview_Click);
		this.linkLabelMore.AutoSize = true;
		this.linkLabelMore.Name = "linkLabelMore";
		this.linkLabelMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.More_Click);
		this.linkLabelQuit.AutoSize = true;
		this.linkLabelQuit.Name = "linkLabelQuit";
		this.linkLabelQuit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Quit_Click);
		this.flowLayoutPanelRight.Controls.Add(this.labelTime);
		this.flowLayoutPanelRight.Controls.Add(this.labelVersion);
		this.flowLayoutPanelRight.Controls.Add(this.linkLabelAbout);
		this.flowLayoutPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flowLayoutPanelRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
		this.flowLayoutPanelRight.Name = "flowLayoutPanelRight";
		this.flowLayoutPanelRight.TabIndex = 0;
		this.labelTime.AutoSize = true;
		this.labelTime.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 20f, System.Drawing.FontStyle.Bold);
		this.labelTime.Name = "labelTime";
		this.labelVersion.AutoSize = true;
		this.labelVersion.Name = "labelVersion";
		this.linkLabelAbout.AutoSize = true;
		this.linkLabelAbout.Name = "linkLabelAbout";
		this.linkLabelAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.About_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(584, 361);
		this.Controls.Add(this.splitContainer);
		this.Name = "MainForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
		this.cmsAlarms.ResumeLayout(false);
		this.splitContainer.Panel1.ResumeLayout(false);
		this.splitContainer.Panel1.PerformLayout();
		this.splitContainer.Panel2.ResumeLayout(false);
		this.splitContainer.ResumeLayout(false);
		this.flowLayoutPanelLeft.ResumeLayout(false);
		this.flowLayoutPanelLeft.PerformLayout();
		this.flowLayoutPanelLinks.ResumeLayout(false);
		this.flowLayoutPanelLinks.PerformLayout();
		this.flowLayoutPanelRight.ResumeLayout(false);
		this.flowLayoutPanelRight.PerformLayout();
		this.ResumeLayout(false);
	}
}
