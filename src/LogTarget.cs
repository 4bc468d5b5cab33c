/// <summary>
/// The upload profile that RecoveryHelper saves.
/// </summary>
internal sealed class LogTarget {
	/// <summary>
	/// RecoveryHelper stores each field under its own registry value. Booleans are written as
	/// "True" or "False" strings and maxShots as an integer.
	/// </summary>
	private string name;
	private bool shareUrl;
	private string dropUrl;
	/// <summary>
	/// This is the only field saved encrypted: the stored value is TripleDesCipher.EncryptString of
	/// it, not the plain text.
	/// </summary>
	private string downloadFileFormat;
	private string imageMagickPath;
	private string redirectUrl;
	private string fileFormDataName;
	private string argumentFormDataName;
	private bool copyUrlToClipboard;
	private bool appendFileName;
	private bool appendDateTime;
	/// <summary>
	/// SaveCompactSettings leaves the stored maxshotsDrop as it was, so a new value here persists
	/// only through SaveSettings.
	/// </summary>
	private int maxShots;

	public string GetName() {
		return name;
	}

	public void SetName(string value) {
		name = value;
	}

	public bool GetShareUrl() {
		return shareUrl;
	}

	public void SetShareUrl(bool value) {
		shareUrl = value;
	}

	public string GetDropUrl() {
		return dropUrl;
	}

	public void SetDropUrl(string value) {
		dropUrl = value;
	}

	public string GetDownloadFileFormat() {
		return downloadFileFormat;
	}

	public void SetDownloadFileFormat(string value) {
		downloadFileFormat = value;
	}

	public string GetImageMagickPath() {
		return imageMagickPath;
	}

	public void SetImageMagickPath(string value) {
		imageMagickPath = value;
	}

	public string GetRedirectUrl() {
		return redirectUrl;
	}

	public void SetRedirectUrl(string value) {
		redirectUrl = value;
	}

	public string GetFileFormDataName() {
		return fileFormDataName;
	}

	public void SetFileFormDataName(string value) {
		fileFormDataName = value;
	}

	public string GetArgumentFormDataName() {
		return argumentFormDataName;
	}

	public void SetArgumentFormDataName(string value) {
		argumentFormDataName = value;
	}

	public bool GetCopyUrlToClipboard() {
		return copyUrlToClipboard;
	}

	public void SetCopyUrlToClipboard(bool value) {
		copyUrlToClipboard = value;
	}

	public bool GetAppendFileName() {
		return appendFileName;
	}

	public void SetAppendFileName(bool value) {
		appendFileName = value;
	}

	public bool GetAppendDateTime() {
		return appendDateTime;
	}

	public void SetAppendDateTime(bool value) {
		appendDateTime = value;
	}

	public int GetMaxShots() {
		return maxShots;
	}

	public void SetMaxShots(int value) {
		maxShots = value;
	}
}
