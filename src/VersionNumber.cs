public static class VersionNumber
{
	/// <summary>
	/// The program's assembly version, which is also the version written into the alarms file.
	/// </summary>
	public static string GetCurrentVersion()
	{
		return typeof(VersionNumber).Assembly.GetName().Version.ToString();
	}
}
