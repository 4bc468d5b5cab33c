using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class UploadFileTests {
	// Runs one request against a listener on a free loopback port, answering with the given status
	// and reply; returns what the server received.
	private static string Serve(int status, string reply, Action<string> post) {
		// Port 0 lets the system pick a free port. The probe is stopped so HttpListener can bind
		// it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		string url = "http://127.0.0.1:" + port + "/";
		using (HttpListener listener = new HttpListener()) {
			listener.Prefixes.Add(url);
			listener.Start();
			// GetContext blocks until the request arrives, so the server runs on its own task
			// while the test thread posts.
			Task<string> server = Task.Run(() => {
				HttpListenerContext context = listener.GetContext();
				string body;
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) {
					// The content type is prepended so the test can check the boundary header.
					body = context.Request.ContentType + "\n" + reader.ReadToEnd();
				}
				context.Response.StatusCode = status;
				byte[] bytes = Encoding.UTF8.GetBytes(reply);
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
				return body;
			});
			post(url);
			// Result waits for the server and rethrows any failure it hit.
			return server.Result;
		}
	}

	private static UploadFile MakeFile() {
		UploadFile file = new UploadFile();
		file.SetFieldName("upload");
		// The directory path and its space must not appear. Only "shot.png" is expected as the
		// filename.
		file.SetFilePath("C:\\shots\\day one\\shot.png");
		file.SetFileStream(new MemoryStream(Encoding.ASCII.GetBytes("PNGDATA")));
		return file;
	}

	[Fact]
	public void PostsValuesThenFilesAndReturnsTheReply() {
		NameValueCollection values = new NameValueCollection();
		values.Add("title", "holiday");
		byte[] reply = null;
		string received = Serve(200, "stored", url => reply = UploadFile.PostMultipart(url, new[] { MakeFile() }, values));

		Assert.Equal("stored", Encoding.UTF8.GetString(reply));
		Assert.StartsWith("multipart/form-data; boundary=", received);
		int valuePart = received.IndexOf("name=\"title\"");
		int filePart = received.IndexOf("name=\"upload\"; filename=\"shot.png\"");
		// Form values must come before file parts.
		Assert.True(valuePart > 0 && filePart > valuePart);
		Assert.Contains("holiday", received);
		Assert.Contains("Content-Type: " + ResourceStrings.ResolveString(-1583420852), received);
		Assert.Contains("PNGDATA", received);
		// A multipart body ends with the closing boundary, which carries a trailing "--".
		Assert.EndsWith("--", received);
	}

	[Fact]
	public void ErrorStatusThrowsWebException() {
		// A 500 status must surface as WebException rather than as a returned reply.
		Serve(500, "failed", url => Assert.Throws<WebException>(() => UploadFile.PostMultipart(url, new[] { MakeFile() }, new NameValueCollection())));
	}
}
