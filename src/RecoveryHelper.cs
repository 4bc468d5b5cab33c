using System;
using Microsoft.Win32;

static class RecoveryHelper {
	/// <summary>
	/// Writes the whole profile under the current user's key. Any failure is rethrown as
	/// ArgumentException with only the original message, so the original exception type and stack
	/// trace are lost.
	/// </summary>
	internal static void SaveSettings(LogTarget settings, string applicationName) {
		RegistryKey key = null;
		try {
			// The guard is checked against the same path that CreateSubKey opens below, so the two
			// paths must change together.
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			// CreateSubKey opens the key if it exists and creates it otherwise, so values not
			// rewritten here keep their earlier contents.
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key.SetValue("name", settings.GetName());
			// SetValue stores a bool as the string "True" or "False", not as a DWORD, so readers
			// must parse text.
			if (settings.GetShareUrl()) {
				key.SetValue("shareURLDrop", Convert.ToBoolean(true));
			} else if (settings.GetShareUrl() == false) {
				key.SetValue("shareURLDrop", Convert.ToBoolean(false));
			}
			key.SetValue("dropURL", settings.GetDropUrl());
			// Stored encrypted, so any reader must decrypt it with the same cipher before use.
			key.SetValue("downloadFileFormat", TripleDesCipher.EncryptString(settings.GetDownloadFileFormat(), true));
			key.SetValue("imageMagickPath", settings.GetImageMagickPath());
			key.SetValue("redirectURL", settings.GetRedirectUrl());
			key.SetValue("fileFormDataName", settings.GetFileFormDataName());
			key.SetValue("argumentFormDataName", settings.GetArgumentFormDataName());
			if (settings.GetCopyUrlToClipboard()) {
				key.SetValue("copyURLToClipboardDrop", Convert.ToBoolean(true));
			} else if (settings.GetCopyUrlToClipboard() == false) {
				key.SetValue("copyURLToClipboardDrop", Convert.ToBoolean(false));
			}
			if (settings.GetAppendFileName()) {
				key.SetValue("appendFileNameDrop", Convert.ToBoolean(true));
			} else if (settings.GetAppendFileName() == false) {
				key.SetValue("appendFileNameDrop", Convert.ToBoolean(false));
			}
			if (settings.GetAppendDateTime()) {
				key.SetValue("appendDateTimeDrop", Convert.ToBoolean(true));
			} else if (settings.GetAppendDateTime() == false) {
				key.SetValue("appendDateTimeDrop", Convert.ToBoolean(false));
			}
			key.SetValue("maxshotsDrop", settings.GetMaxShots());
			// DateTime.Now is saved through ToString, so the text is local time in the current
			// culture's format.
			key.SetValue("lastUsed", DateTime.Now);
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	/// <summary>
	/// Makes the same writes as SaveSettings except maxshotsDrop, which keeps whatever value the
	/// key already holds.
	/// </summary>
	internal static void SaveCompactSettings(LogTarget settings, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key.SetValue("name", settings.GetName());
			if (settings.GetShareUrl()) {
				key.SetValue("shareURLDrop", Convert.ToBoolean(true));
			} else if (settings.GetShareUrl() == false) {
				key.SetValue("shareURLDrop", Convert.ToBoolean(false));
			}
			key.SetValue("dropURL", settings.GetDropUrl());
			key.SetValue("downloadFileFormat", TripleDesCipher.EncryptString(settings.GetDownloadFileFormat(), true));
			key.SetValue("imageMagickPath", settings.GetImageMagickPath());
			key.SetValue("redirectURL", settings.GetRedirectUrl());
			key.SetValue("fileFormDataName", settings.GetFileFormDataName());
			key.SetValue("argumentFormDataName", settings.GetArgumentFormDataName());
			if (settings.GetCopyUrlToClipboard()) {
				key.SetValue("copyURLToClipboardDrop", Convert.ToBoolean(true));
			} else if (settings.GetCopyUrlToClipboard() == false) {
				key.SetValue("copyURLToClipboardDrop", Convert.ToBoolean(false));
			}
			if (settings.GetAppendFileName()) {
				key.SetValue("appendFileNameDrop", Convert.ToBoolean(true));
			} else if (settings.GetAppendFileName() == false) {
				key.SetValue("appendFileNameDrop", Convert.ToBoolean(false));
			}
			if (settings.GetAppendDateTime()) {
				key.SetValue("appendDateTimeDrop", Convert.ToBoolean(true));
			} else if (settings.GetAppendDateTime() == false) {
				key.SetValue("appendDateTimeDrop", Convert.ToBoolean(false));
			}
			key.SetValue("lastUsed", DateTime.Now);
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	/// <summary>
	/// Writes onetimeshareURLDrop, which is a separate value from the shareURLDrop written by the
	/// profile saves.
	/// </summary>
	internal static void SaveOneTimeShareUrl(bool value, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key.SetValue("onetimeshareURLDrop", value);
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	internal static void SaveCopyUrlToClipboard(bool value, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			// Uses the same value name as the profile saves, so whichever call runs last decides
			// the stored flag.
			key.SetValue("copyURLToClipboardDrop", Convert.ToBoolean(value));
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	internal static void SaveAppendFileName(bool value, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			// Uses the same value name as the profile saves, so the last call wins.
			key.SetValue("appendFileNameDrop", Convert.ToBoolean(value));
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	/// <summary>
	/// This method and the next two each write one raw bool under their own value name and touch
	/// nothing else in the key.
	/// </summary>
	internal static void SaveTrueWatchFolder(bool value, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key.SetValue("trueWatchFolder", value);
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	internal static void SaveDupTrueWatchFolder(bool value, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key.SetValue("dupTrueWatchFolder", value);
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
	internal static void SaveMinTrueWatchFolder(bool value, string applicationName) {
		RegistryKey key = null;
		try {
			RegistryGuard.DemandRegistryWriteRights("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key = global::Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + applicationName + ResourceStrings.ResolveString(-1583417054));
			key.SetValue("minTrueWatchFolder", value);
		} catch (System.Exception ex) {
			throw new System.ArgumentException(ex.Message);
		} finally {
			if (key != null) {
				key.Close();
			}
		}
	}
}
