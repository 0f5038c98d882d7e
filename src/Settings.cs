/*
 * The alarm options live here as user-scoped settings. Default hands out one shared instance, and
 * each property reads or writes the stored value under its own name, casting it to the property's
 * type. When nothing is stored yet, the DefaultSettingValue string is converted to that type, so
 * "5.0" becomes 5.0m and "SteelBlue" a named Color.
 */
using System.Configuration;
using System.Drawing;

namespace CitrusAlarmClock.Properties
{
	/// <summary>
	/// The user's alarm settings, kept by the .NET settings provider and edited in AlarmSettingsForm.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that reads and writes from several threads are
		/// serialized.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("5.0")]
		public decimal SleepMinutes
		{
			// The indexer key must match the property name exactly, and a stored value of another
			// type makes the cast throw.
			get { return (decimal)this["SleepMinutes"]; }
			set { this["SleepMinutes"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("1.0")]
		public decimal MinutesToFadeIn
		{
			get { return (decimal)this["MinutesToFadeIn"]; }
			set { this["MinutesToFadeIn"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("30.0")]
		public decimal MinutesToDeactivation
		{
			get { return (decimal)this["MinutesToDeactivation"]; }
			set { this["MinutesToDeactivation"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("80")]
		public int MaximumVolume
		{
			// Volumes are plain ints, and no range is enforced on them here.
			get { return (int)this["MaximumVolume"]; }
			set { this["MaximumVolume"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("40")]
		public int MinimumSystemVolume
		{
			get { return (int)this["MinimumSystemVolume"]; }
			set { this["MinimumSystemVolume"] = value; }
		}

		/// <summary>
		/// Seconds the player may stay in an unexpected state before an error is reported.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("15")]
		public int MediaTimeout
		{
			get { return (int)this["MediaTimeout"]; }
			set { this["MediaTimeout"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool EnsureVolume
		{
			get { return (bool)this["EnsureVolume"]; }
			set { this["EnsureVolume"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool FullScreenAlarms
		{
			get { return (bool)this["FullScreenAlarms"]; }
			set { this["FullScreenAlarms"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool CloseDeactivatedAlarms
		{
			get { return (bool)this["CloseDeactivatedAlarms"]; }
			set { this["CloseDeactivatedAlarms"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("White")]
		public Color AlarmForegroundColor
		{
			// Colors are stored and cast like the other values, and the default is given by a
			// known color name.
			get { return (Color)this["AlarmForegroundColor"]; }
			set { this["AlarmForegroundColor"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("SteelBlue")]
		public Color AlarmBackgroundColor
		{
			get { return (Color)this["AlarmBackgroundColor"]; }
			set { this["AlarmBackgroundColor"] = value; }
		}
	}
}
