using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

static class UrlNormalizer {
	private static string primaryScheme = ResourceStrings.ResolveString(-1583419129);
	private static string secondaryScheme = ResourceStrings.ResolveString(-1583419115);
	private static string hostMarker = ResourceStrings.ResolveString(-1583421918);

	/// <summary>
	/// Adds the chosen prefix or swaps one prefix for the other. A null url throws
	/// NullReferenceException at the first ToLower.
	/// </summary>
	internal static string NormalizeUrl(string url, bool usePrimaryScheme) {
		// Because && binds tighter than ||, any url starting with the secondary prefix enters this
		// branch whatever the marker test gives.
		if (url.ToLower().Contains(hostMarker) && url.ToLower().StartsWith(primaryScheme) || url.ToLower().StartsWith(secondaryScheme)) {
			if (!url.ToLower().StartsWith(secondaryScheme) && !url.ToLower().StartsWith(primaryScheme)) {
				if (usePrimaryScheme) {
					return primaryScheme + url;
				} else {
					return secondaryScheme + url;
				}
			} else if (url.ToLower().StartsWith(secondaryScheme) & usePrimaryScheme) {
				// Drops exactly 8 leading characters, so the secondary prefix must be 8 characters
				// long and sit at the start.
				return primaryScheme + url.Remove(0, 8);
			} else if (url.ToLower().StartsWith(primaryScheme) && !usePrimaryScheme) {
				// Drops exactly 7 leading characters, which must be the primary prefix at the
				// start.
				return secondaryScheme + url.Remove(0, 7);
			} else if (url.ToLower().StartsWith(secondaryScheme) && !usePrimaryScheme) {
				return url;
			} else if (url.ToLower().StartsWith(primaryScheme) & usePrimaryScheme) {
				return url;
			} else {
				throw new System.ArgumentException(ResourceStrings.ResolveString(-1583421897));
			}
		} else if (url.ToLower().Contains(ResourceStrings.ResolveString(-1583425083)) || url.ToLower().Contains(ResourceStrings.ResolveString(-1583425077))) {
			throw new System.ArgumentException(ResourceStrings.ResolveString(-1583415562));
		} else if (!url.ToLower().Contains(hostMarker) && url.ToLower().StartsWith(primaryScheme) || url.ToLower().StartsWith(secondaryScheme)) {
			if (!url.ToLower().StartsWith(secondaryScheme) && !url.ToLower().StartsWith(primaryScheme)) {
				if (usePrimaryScheme) {
					return primaryScheme + url;
				} else {
					return secondaryScheme + url;
				}
			} else if (url.ToLower().StartsWith(secondaryScheme) & usePrimaryScheme) {
				return primaryScheme + url.Remove(0, 8);
			} else if (url.ToLower().StartsWith(primaryScheme) && !usePrimaryScheme) {
				return secondaryScheme + url.Remove(0, 7);
			} else if (url.ToLower().StartsWith(secondaryScheme) && !usePrimaryScheme) {
				return url;
			} else if (url.ToLower().StartsWith(primaryScheme) & usePrimaryScheme) {
				return url;
			} else {
				throw new System.ArgumentException(ResourceStrings.ResolveString(-1583421897));
			}
		} else if (url.ToLower().StartsWith(hostMarker)) {
			if (!url.ToLower().StartsWith(secondaryScheme) && !url.ToLower().StartsWith(primaryScheme)) {
				if (usePrimaryScheme) {
					return primaryScheme + url;
				} else {
					return secondaryScheme + url;
				}
			} else if (url.ToLower().StartsWith(secondaryScheme) & usePrimaryScheme) {
				return primaryScheme + url.Remove(0, 8);
			} else if (url.ToLower().StartsWith(primaryScheme) && !usePrimaryScheme) {
				return secondaryScheme + url.Remove(0, 7);
			} else if (url.ToLower().StartsWith(secondaryScheme) && !usePrimaryScheme) {
				return url;
			} else if (url.ToLower().StartsWith(primaryScheme) & usePrimaryScheme) {
				return url;
			} else {
				throw new System.ArgumentException(ResourceStrings.ResolveString(-1583421897));
			}
		} else if (System.Text.RegularExpressions.Regex.IsMatch(url, ResourceStrings.ResolveString(-1583425064))) {
			if (usePrimaryScheme) {
				return primaryScheme + url;
			} else {
				return secondaryScheme + url;
			}
		} else if (url != String.Empty && !url.Contains(hostMarker) && !url.Contains(ResourceStrings.ResolveString(-1583425054))) {
			if (usePrimaryScheme) {
				return primaryScheme + url;
			} else {
				return secondaryScheme + url;
			}
		} else if (url == String.Empty) {
			if (usePrimaryScheme) {
				return primaryScheme + url;
			} else {
				return secondaryScheme + url;
			}
		} else {
			throw new System.ArgumentException(ResourceStrings.ResolveString(-1583415562));
		}
	}
}
