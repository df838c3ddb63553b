using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// User passwords are kept as a 20-byte SHA-1 hash of a 16-byte random salt followed by the
	/// UTF-8 password. Encrypt and Decrypt protect values the program must read back (saved logins,
	/// account details) with AES under a key derived from a passphrase.
	/// </summary>
	public static class PasswordHasher
	{
		private const int SaltLength = 16;
		private const int KeyIterations = 1000;

		public static byte[] GetNewSalt()
		{
			byte[] salt = new byte[SaltLength];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(salt);
			}
			return salt;
		}

		public static byte[] GetSaltedHash(byte[] salt, string password)
		{
			byte[] passwordBytes = Encoding.UTF8.GetBytes(password ?? string.Empty);
			byte[] data = new byte[salt.Length + passwordBytes.Length];
			Buffer.BlockCopy(salt, 0, data, 0, salt.Length);
			Buffer.BlockCopy(passwordBytes, 0, data, salt.Length, passwordBytes.Length);
			using (SHA1 sha = SHA1.Create())
			{
				return sha.ComputeHash(data);
			}
		}

		/// <summary>
		/// A missing salt or hash never validates.
		/// </summary>
		public static bool ValidLogin(byte[] salt, byte[] hash, string password)
		{
			if (salt == null || hash == null)
				return false;
			return Util.ArrayEquals(GetSaltedHash(salt, password), hash);
		}

		/// <summary>
		/// The result is Base64 text holding the key salt, the IV and the cipher text, so equal
		/// inputs encrypt differently each time.
		/// </summary>
		public static string Encrypt(string plainText, string passphrase)
		{
			byte[] keySalt = GetNewSalt();
			using (Aes aes = CreateAes(passphrase, keySalt))
			{
				aes.GenerateIV();
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(keySalt, 0, keySalt.Length);
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] plain = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
						cs.Write(plain, 0, plain.Length);
						cs.FlushFinalBlock();
						return Convert.ToBase64String(ms.ToArray());
					}
				}
			}
		}

		public static string Decrypt(string cipherText, string passphrase)
		{
			byte[] data = Convert.FromBase64String(cipherText);
			byte[] keySalt = new byte[SaltLength];
			Buffer.BlockCopy(data, 0, keySalt, 0, SaltLength);
			using (Aes aes = CreateAes(passphrase, keySalt))
			{
				byte[] iv = new byte[aes.BlockSize / 8];
				Buffer.BlockCopy(data, SaltLength, iv, 0, iv.Length);
				aes.IV = iv;
				int offset = SaltLength + iv.Length;
				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
					{
						cs.Write(data, offset, data.Length - offset);
						cs.FlushFinalBlock();
						return Encoding.UTF8.GetString(ms.ToArray());
					}
				}
			}
		}

		private static Aes CreateAes(string passphrase, byte[] keySalt)
		{
			Aes aes = Aes.Create();
			using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(passphrase ?? string.Empty, keySalt, KeyIterations))
			{
				aes.Key = keyBytes.GetBytes(aes.KeySize / 8);
			}
			return aes;
		}
	}
}
