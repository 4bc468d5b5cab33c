using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Collections.Specialized;
using System.Globalization;

internal sealed class UploadFile {
	private string fieldName;
	private string filePath;
	private string contentType;
	private Stream fileStream;

	public UploadFile() {
		SetContentType(ResourceStrings.ResolveString(-1583420852));
	}

	public string GetFieldName() {
		return fieldName;
	}

	public void SetFieldName(string value) {
		fieldName = value;
	}

	public string GetFilePath() {
		return filePath;
	}

	public void SetFilePath(string value) {
		filePath = value;
	}

	public string GetContentType() {
		return contentType;
	}

	public void SetContentType(string value) {
		contentType = value;
	}

	public Stream GetFileStream() {
		return fileStream;
	}

	public void SetFileStream(Stream value) {
		fileStream = value;
	}

	internal static byte[] PostMultipart(string url, IEnumerable<UploadFile> files, NameValueCollection values) {
		System.Net.WebRequest request = System.Net.WebRequest.Create(url);
		request.Method = "POST";

		// The boundary is 25 dashes plus the current tick count in hex, so ticks 0x8D9A1F2 give
		// "-------------------------8d9a1f2".
		string boundary = "-------------------------" + DateTime.Now.Ticks.ToString("x", NumberFormatInfo.InvariantInfo);
		request.ContentType = "multipart/form-data; boundary=" + boundary;
		// Delimiters in the body are "--" plus the header's boundary, and the closing delimiter
		// adds "--" after that.
		boundary = "--" + boundary;

		using (Stream requestStream = request.GetRequestStream()) {
			// All plain fields are written before any file part.
			foreach (string name in values.Keys) {
				byte[] buffer = Encoding.ASCII.GetBytes(boundary + Environment.NewLine);
				requestStream.Write(buffer, 0, buffer.Length);

				// The blank line ends the part headers, and the field value follows it.
				buffer = Encoding.ASCII.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"{1}{1}", name, Environment.NewLine));
				requestStream.Write(buffer, 0, buffer.Length);

				buffer = Encoding.UTF8.GetBytes(values[name] + Environment.NewLine);
				requestStream.Write(buffer, 0, buffer.Length);
			}

			foreach (UploadFile file in files) {
				byte[] bytes = Encoding.ASCII.GetBytes(boundary + Environment.NewLine);
				requestStream.Write(bytes, 0, bytes.Length);

				// Only the text after the last backslash is sent, so "C:\a\b.png" becomes "b.png".
				// This header is UTF-8 so non-ASCII names survive.
				bytes = Encoding.UTF8.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"{2}", file.GetFieldName(), file.GetFilePath().Split('\\').Last(), Environment.NewLine));
				requestStream.Write(bytes, 0, bytes.Length);

				bytes = Encoding.ASCII.GetBytes(string.Format("Content-Type: {0}{1}{1}", file.GetContentType(), Environment.NewLine));
				requestStream.Write(bytes, 0, bytes.Length);

				// Copies from the stream's current position, and the caller keeps ownership of the
				// stream.
				file.GetFileStream().CopyTo(requestStream);

				bytes = Encoding.ASCII.GetBytes(Environment.NewLine);
				requestStream.Write(bytes, 0, bytes.Length);
			}

			var trailer = Encoding.ASCII.GetBytes(boundary + "--");
			requestStream.Write(trailer, 0, trailer.Length);
		}

		// A non-success status makes GetResponse throw WebException. The whole reply body is
		// buffered in memory.
		using (WebResponse response = request.GetResponse()) {
			using (Stream responseStream = response.GetResponseStream()) {
				using (var memory = new MemoryStream()) {
					responseStream.CopyTo(memory);
					return memory.ToArray();
				}
			}
		}
	}
}
