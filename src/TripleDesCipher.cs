using System;
using System.Security.Cryptography;
using System.Text;

static class TripleDesCipher {
	private static string keyText = "Upload profile settings!";

	/// <summary>
	/// Encrypts the UTF-8 text with TripleDES (ECB, PKCS7) and returns it as Base64. The key is the
	/// MD5 hash of the key text when useHashing is true, and its UTF-8 bytes otherwise.
	/// </summary>
	internal static string EncryptString(string plainText, bool useHashing) {
		byte[] key;
		if (useHashing) {
			using (MD5 md5 = MD5.Create()) {
				key = md5.ComputeHash(Encoding.UTF8.GetBytes(keyText));
			}
		} else {
			key = Encoding.UTF8.GetBytes(keyText);
		}
		using (TripleDES cipher = TripleDES.Create()) {
			cipher.Key = key;
			cipher.Mode = CipherMode.ECB;
			cipher.Padding = PaddingMode.PKCS7;
			byte[] plain = Encoding.UTF8.GetBytes(plainText);
			using (ICryptoTransform encryptor = cipher.CreateEncryptor()) {
				return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
			}
		}
	}
}
