// Stand-in for the program's hidden string table, which is not part of this source. It decodes
// nothing: each id comes back as its own number in text, a distinct and stable placeholder.
using System.Globalization;

static class ResourceStrings {
	internal static string ResolveString(int id) {
		return id.ToString(CultureInfo.InvariantCulture);
	}
}
