using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Images
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal Images()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			ResourceManager resourceManager = new ResourceManager("CitrusAlarmClock.Resources", typeof(Images).Assembly);
			resourceMan = resourceManager;
		}
		return resourceMan;
	}

	internal static CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		resourceCulture = value;
	}

	internal static Bitmap GetAlarmBitmap()
	{
		object @object = GetResourceManager().GetObject("CitrusLogo_128px", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBackgroundBitmap()
	{
		object @object = GetResourceManager().GetObject("github_mark_16px", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetLogoBitmap()
	{
		object @object = GetResourceManager().GetObject("github_mark_64px", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Icon GetAppIcon()
	{
		object @object = GetResourceManager().GetObject("GETAlarmIcon", resourceCulture);
		return (Icon)@object;
	}

	internal static Icon GetTrayIcon()
	{
		object @object = GetResourceManager().GetObject("GlassEmptyTimer", resourceCulture);
		return (Icon)@object;
	}

	internal static Bitmap GetSnoozeBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconQuit", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDismissBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconStopwatches", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetEditBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconStopwatchOn", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDeleteBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconStopwatchOn_Alt", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAddBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconStopwatchOnCutoff", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetSaveBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconStopwatchOnFast", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHelpBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconStopwatchOnFast_Alt", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPlayBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconTimers", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetStopBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconTimerOn", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPauseBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconTimerOff", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCloseBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconXButton", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCancelBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconXButton_Char", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetNextBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconXButtonWithCircle", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPreviousBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconXButtonWithCircle_Char", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRefreshBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconZipFileWithArrow", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetWarningBitmap()
	{
		object @object = GetResourceManager().GetObject("MenuIconZipFolderWithArrow", resourceCulture);
		return (Bitmap)@object;
	}
}
