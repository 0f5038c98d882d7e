// Stand-in for the settings form's hidden string table, which is not part of this source.
// It returns each id's own number as text and nothing else, so the settings form cannot bind its
// controls and does not open (see README.md).
using System.Globalization;

internal static class ResourceStrings
{
	public static string GetString(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}
}
