using System;
using System.Windows.Forms;

internal static class NativeMethods
{
	/// <summary>
	/// Brings the form behind the handle to the front and keeps it above other windows. It goes
	/// through Windows Forms rather than user32, so it works wherever the form runs.
	/// </summary>
	public static void ForceActiveWindow(IntPtr handle)
	{
		Form form = Control.FromHandle(handle) as Form;
		if (form != null)
		{
			form.TopMost = true;
			form.Activate();
		}
	}
}
