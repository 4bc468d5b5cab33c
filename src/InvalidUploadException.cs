using System;
using System.Windows.Forms;

/// <summary>
/// Derives from ArgumentException, so handlers for ArgumentException also catch it.
/// </summary>
public sealed class InvalidUploadException: ArgumentException {
	public InvalidUploadException() : base() {

	}

	public InvalidUploadException(string message) : base(message) {

	}

	public InvalidUploadException(string message, Exception inner) : base(message, inner) {

	}
}
