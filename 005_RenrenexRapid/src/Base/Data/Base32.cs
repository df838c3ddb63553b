using System;
using System.Collections.Generic;
using System.Text;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Base 32 text of binary data (license and activation keys), with the letters A-Z and the
	/// digits 2-7 (RFC 4648), five bits per character, most significant bit first. Only capital
	/// letters are accepted.
	/// </summary>
	public static class Base32
	{
		private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

		private static readonly Dictionary<char, int> _CharValue = CreateCharValue();

		/// <summary>
		/// The value of each base 32 character.
		/// </summary>
		public static Dictionary<char, int> CharValue
		{
			get { return _CharValue; }
		}

		private static Dictionary<char, int> CreateCharValue()
		{
			Dictionary<char, int> values = new Dictionary<char, int>();
			for (int i = 0; i < Alphabet.Length; i++)
				values.Add(Alphabet[i], i);
			return values;
		}

		public static bool IsBase32String(string text, int length)
		{
			if (text == null || text.Length != length)
				return false;
			foreach (char c in text)
			{
				if (!_CharValue.ContainsKey(c))
					return false;
			}
			return true;
		}

		/// <summary>
		/// The bytes of the text; bits left over after the last whole byte are dropped, so 32
		/// characters give 20 bytes.
		/// </summary>
		public static byte[] FromBase32String(string text)
		{
			List<byte> bytes = new List<byte>(text.Length * 5 / 8);
			int buffer = 0;
			int bits = 0;
			foreach (char c in text)
			{
				int value;
				if (!_CharValue.TryGetValue(c, out value))
					throw new DecodingException("'" + c + "' is not a base 32 character");
				buffer = (buffer << 5) | value;
				bits += 5;
				if (bits >= 8)
				{
					bits -= 8;
					bytes.Add((byte)(buffer >> bits));
					buffer &= (1 << bits) - 1;
				}
			}
			return bytes.ToArray();
		}

		/// <summary>
		/// The data as text of exactly length characters; the last character is filled up with
		/// zero bits. Data that does not give that length is refused.
		/// </summary>
		public static string ToBase32String(byte[] data, int length)
		{
			StringBuilder sb = new StringBuilder(length);
			int buffer = 0;
			int bits = 0;
			foreach (byte b in data)
			{
				buffer = (buffer << 8) | b;
				bits += 8;
				while (bits >= 5)
				{
					bits -= 5;
					sb.Append(Alphabet[(buffer >> bits) & 31]);
				}
				buffer &= (1 << bits) - 1;
			}
			if (bits > 0)
				sb.Append(Alphabet[(buffer << (5 - bits)) & 31]);
			if (sb.Length != length)
				throw new ArgumentException("The data does not give " + length + " base 32 characters");
			return sb.ToString();
		}
	}
}
