using System;
using System.Threading;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		// Shows an error in an event handler, as Windows does; Mono would end the program instead.
		Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
		{
			if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
			{
				Application.Exit();
			}
		};
		NotifyIcon notifyIcon = new NotifyIcon();
		notifyIcon.Icon = Images.GetTrayIcon();
		notifyIcon.Visible = true;
		AlarmStore alarms = new AlarmStore(notifyIcon);
		alarms.Load();
		Application.Run(new MainForm(alarms, notifyIcon));
	}
}
