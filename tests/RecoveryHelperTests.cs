using System;
using Microsoft.Win32;
using Xunit;

public class RecoveryHelperTests {
	// Runs the saves under their own application name, hands the key to the checks and deletes it.
	private static void WithKey(string applicationName, Action save, Action<RegistryKey> check) {
		// The suffix must match the key RecoveryHelper writes under. Otherwise OpenSubKey returns
		// null and the checks fail on it.
		string path = "Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054);
		try {
			save();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path)) {
				check(key);
			}
		} finally {
			// Passing false skips the throw for a missing key, so a save that failed before
			// creating it keeps its own exception.
			Registry.CurrentUser.DeleteSubKeyTree(path, false);
		}
	}

	/// <summary>
	/// AppendFileName gets the opposite of the other flags, so a mixed result shows that no two
	/// values were swapped.
	/// </summary>
	private static LogTarget MakeProfile(string name, bool flags, int maxShots) {
		LogTarget profile = new LogTarget();
		profile.SetName(name);
		profile.SetShareUrl(flags);
		profile.SetDropUrl("example.com/drop");
		profile.SetDownloadFileFormat("{name}-{date}");
		profile.SetImageMagickPath("/usr/bin/convert");
		profile.SetRedirectUrl("example.com/view");
		profile.SetFileFormDataName("file");
		profile.SetArgumentFormDataName("args");
		profile.SetCopyUrlToClipboard(flags);
		profile.SetAppendFileName(!flags);
		profile.SetAppendDateTime(flags);
		profile.SetMaxShots(maxShots);
		return profile;
	}

	[Fact]
	public void SaveSettingsWritesTheWholeProfile() {
		// Each test uses its own application name, so no test reads keys left by another.
		WithKey("HTTPUploaderTests.Whole", () => RecoveryHelper.SaveSettings(MakeProfile("home", true, 7), "HTTPUploaderTests.Whole"), key => {
			Assert.Equal("home", key.GetValue("name"));
			Assert.Equal("True", key.GetValue("shareURLDrop"));
			Assert.Equal("example.com/drop", key.GetValue("dropURL"));
			// This guards against an encryption that returns its input unchanged, which would let
			// the next assertion pass on plain text.
			Assert.NotEqual("{name}-{date}", key.GetValue("downloadFileFormat"));
			Assert.Equal(TripleDesCipher.EncryptString("{name}-{date}", true), key.GetValue("downloadFileFormat"));
			Assert.Equal("/usr/bin/convert", key.GetValue("imageMagickPath"));
			Assert.Equal("example.com/view", key.GetValue("redirectURL"));
			Assert.Equal("file", key.GetValue("fileFormDataName"));
			Assert.Equal("args", key.GetValue("argumentFormDataName"));
			Assert.Equal("True", key.GetValue("copyURLToClipboardDrop"));
			Assert.Equal("False", key.GetValue("appendFileNameDrop"));
			Assert.Equal("True", key.GetValue("appendDateTimeDrop"));
			// The integer is stored as a number, not as the string "7" like the flags.
			Assert.Equal(7, key.GetValue("maxshotsDrop"));
			// Only the presence of lastUsed is checked, not its content.
			Assert.NotNull(key.GetValue("lastUsed"));
		});
	}

	[Fact]
	public void SaveCompactSettingsKeepsMaxShots() {
		WithKey("HTTPUploaderTests.Compact", () => {
			RecoveryHelper.SaveSettings(MakeProfile("home", true, 7), "HTTPUploaderTests.Compact");
			// The compact save overwrites name and flags but keeps maxshotsDrop from the first
			// save: 7, not 3.
			RecoveryHelper.SaveCompactSettings(MakeProfile("work", false, 3), "HTTPUploaderTests.Compact");
		}, key => {
			Assert.Equal("work", key.GetValue("name"));
			Assert.Equal("False", key.GetValue("shareURLDrop"));
			// With flags false, MakeProfile sets AppendFileName to true.
			Assert.Equal("True", key.GetValue("appendFileNameDrop"));
			Assert.Equal(7, key.GetValue("maxshotsDrop"));
		});
	}

	[Fact]
	public void EachFlagSaveWritesOnlyItsOwnValue() {
		WithKey("HTTPUploaderTests.Flags", () => {
			RecoveryHelper.SaveSettings(MakeProfile("home", true, 7), "HTTPUploaderTests.Flags");
			// Each call writes only its own value, so shareURLDrop, appendDateTimeDrop and name
			// still hold what the first save wrote.
			RecoveryHelper.SaveOneTimeShareUrl(false, "HTTPUploaderTests.Flags");
			RecoveryHelper.SaveCopyUrlToClipboard(false, "HTTPUploaderTests.Flags");
			RecoveryHelper.SaveAppendFileName(true, "HTTPUploaderTests.Flags");
			RecoveryHelper.SaveTrueWatchFolder(true, "HTTPUploaderTests.Flags");
			RecoveryHelper.SaveDupTrueWatchFolder(false, "HTTPUploaderTests.Flags");
			RecoveryHelper.SaveMinTrueWatchFolder(true, "HTTPUploaderTests.Flags");
		}, key => {
			Assert.Equal("False", key.GetValue("onetimeshareURLDrop"));
			Assert.Equal("True", key.GetValue("shareURLDrop"));
			Assert.Equal("False", key.GetValue("copyURLToClipboardDrop"));
			Assert.Equal("True", key.GetValue("appendFileNameDrop"));
			Assert.Equal("True", key.GetValue("trueWatchFolder"));
			Assert.Equal("False", key.GetValue("dupTrueWatchFolder"));
			Assert.Equal("True", key.GetValue("minTrueWatchFolder"));
			Assert.Equal("True", key.GetValue("appendDateTimeDrop"));
			Assert.Equal("home", key.GetValue("name"));
		});
	}

	[Fact]
	public void SaveWithoutProfileThrowsArgumentException() {
		// The check ignores the key, which is null if nothing was written.
		WithKey("HTTPUploaderTests.Null", () => Assert.Throws<ArgumentException>(() => RecoveryHelper.SaveSettings(null, "HTTPUploaderTests.Null")), key => { });
	}
}
