using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public static class Cryptography {

	private static readonly byte[] salt = Encoding.ASCII.GetBytes ("GrowRoomSalt2016");

	//Stream that encrypts with AES into the given stream
	public static Stream CreateCryptoStreamAESWrite(string sharedSecret, Stream stream){
		return new CryptoStream (stream, CreateAes (sharedSecret).CreateEncryptor (), CryptoStreamMode.Write);
	}

	//Stream that decrypts with AES from the given stream
	public static Stream CreateCryptoStreamAESRead(string sharedSecret, Stream stream){
		return new CryptoStream (stream, CreateAes (sharedSecret).CreateDecryptor (), CryptoStreamMode.Read);
	}

	//Encrypts the text with AES, returns it as Base64 (the same text gives the same result)
	public static string EncryptStringAES(string sharedSecret, string plainText){
		MemoryStream memory = new MemoryStream ();
		using (Stream cryptStream = CreateCryptoStreamAESWrite (sharedSecret, memory)) {
			byte[] bytes = Encoding.UTF8.GetBytes (plainText);
			cryptStream.Write (bytes, 0, bytes.Length);
		}
		return Convert.ToBase64String (memory.ToArray ());
	}

	//Key and IV derived from the secret
	private static Aes CreateAes(string sharedSecret){
		byte[] keyAndIV = Rfc2898DeriveBytes.Pbkdf2 (sharedSecret, salt, 1000, HashAlgorithmName.SHA256, 48);
		Aes aes = Aes.Create ();
		aes.Key = keyAndIV.AsSpan (0, 32).ToArray ();
		aes.IV = keyAndIV.AsSpan (32, 16).ToArray ();
		return aes;
	}
}
