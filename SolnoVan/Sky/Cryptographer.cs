/*
 * Provides symmetric text encryption, salted hashing and random-string generation on top of .NET
 * cryptography classes. Encrypt and Decrypt are a matched pair: both turn the key and IV strings
 * into fixed-size byte arrays with GetByteArray, run Rijndael with its default settings, and pass
 * ciphertext around as Base64 of UTF-16 text. ComputeHash and CompareHash also share one recipe:
 * the salt is put in front of the message, then the text goes through UTF-16, SHA-384 and Base64.
 * Two hashes therefore only match when both were made with the same salt. Overloads without key,
 * IV or salt arguments, and any null or empty argument, fall back to the built-in defaults.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace SolnoVan.Sky
{
	/// <summary>
	/// Utility class for cryptographic services.
	/// </summary>
	public static class Cryptographer
	{
		// Default keys (32-bytes each for key, 16-bytes for IV) used to encrypt/decrypt text
		private static readonly string defaultEncryptionKey = "W2M9hw7u0PPm9164H7F9cSAG3AVESY2S";
		private static readonly string defaultEncryptionIV = "F3y3oT11iYIC08Bf";
		/// <summary>
		/// This salt is put in front of every message hashed without an explicit salt. Changing it
		/// makes every hash stored under it compare unequal.
		/// </summary>
		private static readonly string defaultHashSalt = "qwqeo@qqqdfa$q2f";

		/// <summary>Converts string into a byte array.</summary>
		/// <param name="keyOrIV">The string to convert into an byte array.</param>
		/// <param name="length">The length of the byte array.</param>
		/// <returns>A byte array containing the converted string.</returns>
		private static byte[] GetByteArray(string keyOrIV, int length)
		{
			// Bytes past the string's end stay zero, and characters past the requested length are
			// dropped. For example, a 3-character string with length 4 gives its three character
			// codes followed by one zero byte.
			byte[] output = new byte[length];
			for (int i = 0; i < keyOrIV.Length && i < length; i++)
			{
				// Convert.ToByte throws OverflowException for any character above 255, so only
				// characters in that range can appear in a key or IV.
				output[i] = Convert.ToByte(keyOrIV[i]);
			}

			return output;
		}

		/// <summary>Encrypts a string using a default key and IV.</summary>
		/// <param name="originalMessage">The original message to encrypt.</param>
		/// <returns>The encrypted message.</returns>
		public static string Encrypt(string originalMessage)
		{
			return Encrypt(originalMessage, defaultEncryptionKey, defaultEncryptionIV);
		}

		/// <summary>Encrypts a string using specified key and IV.</summary>
		/// <param name="originalMessage">The original message to encrypt.</param>
		/// <param name="keyString">The 32-byte key to use for encryption.</param>
		/// <param name="ivString">The 16-byte IV to use for encryption.</param>
		/// <returns>The encrypted message.</returns>
		public static string Encrypt(string originalMessage, string keyString, string ivString)
		{
			UnicodeEncoding encoding = new UnicodeEncoding();
			RijndaelManaged rijndael = new RijndaelManaged();

			// Null or empty arguments fall back to the defaults. A non-empty but short string is
			// zero-padded by GetByteArray instead.
			if (keyString == null || keyString.Length == 0) { keyString = defaultEncryptionKey; }
			if (ivString == null || ivString.Length == 0) { ivString = defaultEncryptionIV; }

			byte[] key = GetByteArray(keyString, 32);
			byte[] iv = GetByteArray(ivString, 16);

			// With RijndaelManaged defaults the cipher runs in CBC mode with a 128-bit block and
			// PKCS7 padding. The 32-byte array gives a 256-bit key.
			ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv);
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
			// UTF-16 uses two bytes per character. For example, "Hi" becomes 4 bytes, which are
			// padded to one 16-byte block, and Base64 turns that block into 24 characters.
			byte[] messageBytes = encoding.GetBytes(originalMessage);
			cryptoStream.Write(messageBytes, 0, messageBytes.Length);
			// Writes the padded final block. Calling ToArray before this step would leave out the
			// last block.
			cryptoStream.FlushFinalBlock();
			byte[] encryptedMessageBytes = memoryStream.ToArray();
			string encryptedMessage = Convert.ToBase64String(encryptedMessageBytes);
			return encryptedMessage;
		}

		/// <summary>Decrypts a message encrypted using a default key and IV.</summary>
		/// <param name="encryptedMessage">The encrypted message.</param>
		/// <returns>The unencrypted message.</returns>
		public static string Decrypt(string encryptedMessage)
		{
			return Decrypt(encryptedMessage, defaultEncryptionKey, defaultEncryptionIV);
		}

		/// <summary>Decrypts a message encrypted using a specified key and IV.</summary>
		/// <param name="encryptedMessage">The encrypted message.</param>
		/// <param name="keyString">The 32-byte key used for encryption.</param>
		/// <param name="ivString">The 16-byte IV used for encryption.</param>
		/// <returns>The unencrypted message.</returns>
		public static string Decrypt(string encryptedMessage, string keyString, string ivString)
		{
			UnicodeEncoding encoding = new UnicodeEncoding();
			RijndaelManaged rijndael = new RijndaelManaged();

			if (keyString == null || keyString.Length == 0) { keyString = defaultEncryptionKey; }
			if (ivString == null || ivString.Length == 0) { ivString = defaultEncryptionIV; }

			byte[] key = GetByteArray(keyString, 32);
			byte[] iv = GetByteArray(ivString, 16);

			ICryptoTransform decryptor = rijndael.CreateDecryptor(key, iv);
			// Throws FormatException if the input is not Base64. The original text only comes back
			// when the same key and IV strings were used to encrypt it.
			byte[] encryptedMessageBytes = Convert.FromBase64String(encryptedMessage);
			MemoryStream memoryStream = new MemoryStream(encryptedMessageBytes);
			CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
			// Padding only ever adds bytes, so the ciphertext length always covers the plaintext.
			// The unused bytes at the end stay zero.
			byte[] decyrptedMessageBytes = new byte[encryptedMessageBytes.Length];
			cryptoStream.Read(decyrptedMessageBytes, 0, decyrptedMessageBytes.Length);
			string decyrptedMessage = encoding.GetString(decyrptedMessageBytes);
			// Pairs of zero bytes decode to '\0' characters. For example, "Hi" read into a 16-byte
			// buffer gives "Hi" followed by six '\0', and Trim removes them. Any '\0' at either
			// end of the original text is removed as well.
			return decyrptedMessage.Trim('\0');
		}

		/// <summary>Computes a 384-bit salted hash of a string.</summary>
		/// <param name="message">The message to hash.</param>
		/// <returns>The salted hash of the message.</returns>
		public static string ComputeHash(string message)
		{
			return ComputeHash(message, defaultHashSalt);
		}

		/// <summary>Computes a 384-bit salted hash of a string.</summary>
		/// <param name="message">The message to hash.</param>
		/// <param name="salt">The salt to use in the hash.</param>
		/// <returns>The salted hash of the message.</returns>
		public static string ComputeHash(string message, string salt)
		{
			UnicodeEncoding encoding = new UnicodeEncoding();
			// An empty salt also falls back to the default, so this method cannot produce an
			// unsalted hash.
			if (salt == null || salt.Length == 0) { salt = defaultHashSalt; }
			// A null message concatenates as an empty string, so null and empty messages produce
			// the same hash.
			string saltedMessage = salt + message;
			byte[] plainTextBytes = encoding.GetBytes(saltedMessage);
			// SHA-384 produces 48 bytes, which encode as a 64-character Base64 string.
			byte[] saltedMessageHashBytes = new SHA384Managed().ComputeHash(plainTextBytes);
			string base64StringHash = Convert.ToBase64String(saltedMessageHashBytes);
			return base64StringHash;
		}

		/// <summary>Determines whether a salted hash and a message produce the same salted hash value, using the method
		/// that was used to generate the original hash value (using the default salt value).</summary>
		/// <param name="hashedMessage">The original salted hash of a message.</param>
		/// <param name="message">The new message to hash and compare to the original hashed message.</param>
		/// <returns>A Boolean that is true if the original hashedMessage is the same as the new hash value for the new
		/// message; otherwise false.</returns>
		public static bool CompareHash(string hashedMessage, string message)
		{
			return CompareHash(hashedMessage, message, defaultHashSalt);
		}

		/// <summary>Determines whether a salted hash and a message produce the same salted hash value, using the method
		/// that was used to generate the original hash value.</summary>
		/// <param name="hashedMessage">The original salted hash of a message.</param>
		/// <param name="message">The new message to hash and compare to the original hashed message.</param>
		/// <param name="salt">The salt used to compute the original salted hash (this salt will also be used to compute
		/// the new hash value).</param>
		/// <returns>A Boolean that is true if the original hashedMessage is the same as the new hash value for the new
		/// message; otherwise false.</returns>
		public static bool CompareHash(string hashedMessage, string message, string salt)
		{
			string newHash = ComputeHash(message, salt);
			// The hash is recomputed under the same salt fallback rules, and the two Base64
			// strings are compared ordinally. A hash made with a different salt or a different
			// text encoding never matches.
			return (hashedMessage == newHash);
		}

		/// <summary>Generates a random string of the specified length.</summary>
		/// <param name="length">The size of the string to be generated.</param>
		/// <returns>The randomly generated string.</returns>
		public static string GetRandomString(byte length)
		{
			string allowedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			char[] chars = allowedChars.ToCharArray();

			StringBuilder output = new StringBuilder();
			int value = 0;
			// Because the length is a byte, the result is at most 255 characters long. A length of
			// zero gives an empty string.
			byte[] rand = new byte[(int)length];
			RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
			random.GetBytes(rand);
			foreach (byte randByte in rand)
			{
				// Each random byte is mapped onto the 36 allowed characters. For example, a byte
				// of 200 gives 200 % 36 = 20, which selects 'U'.
				value = randByte % allowedChars.Length;
				output.Append(chars[value]);
			}

			return output.ToString();
		}
	}
}
