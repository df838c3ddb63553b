using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Small helpers shared by the business objects and the screens. Translation is reached
	/// through delegates the user interface sets at startup, so this layer does not depend on it.
	/// </summary>
	public static class Util
	{
		public delegate string TranslateDelegate(string key);
		public delegate void RegisterAndTranslateContainerDelegate(IComponent container);

		private static TranslateDelegate _Translate;
		private static RegisterAndTranslateContainerDelegate _RegisterAndTranslateContainer;

		#region Emptiness and ids

		/// <summary>
		/// Null, empty and blank text all count as empty.
		/// </summary>
		public static bool IsEmpty(string value)
		{
			return value == null || value.Trim().Length == 0;
		}

		public static bool IsEmpty(SmartDate value)
		{
			return value.IsEmpty;
		}

		/// <summary>
		/// Also an extension method, so a nullable date can be asked date.IsEmpty().
		/// </summary>
		public static bool IsEmpty(this SmartDate? value)
		{
			return value == null || value.Value.IsEmpty;
		}

		/// <summary>
		/// An amount counts as empty when it is zero.
		/// </summary>
		public static bool IsEmpty(decimal value)
		{
			return value == 0m;
		}

		public static bool IsEmpty<T>(T? value) where T : struct
		{
			return !value.HasValue;
		}

		public static bool IsEmpty(byte[] value)
		{
			return value == null || value.Length == 0;
		}

		/// <summary>
		/// Database ids start at 1; zero and the negative ids of unsaved objects are not valid.
		/// </summary>
		public static bool IsValidId(int id)
		{
			return id > 0;
		}

		public static bool IsValidId(int? id)
		{
			return id.HasValue && id.Value > 0;
		}

		#endregion

		#region Arrays and lists

		/// <summary>
		/// True when both are null, or both hold equal elements in the same order.
		/// </summary>
		public static bool ArrayEquals<T>(T[] a, T[] b)
		{
			if (a == null || b == null)
				return a == b;
			if (a.Length != b.Length)
				return false;
			EqualityComparer<T> comparer = EqualityComparer<T>.Default;
			for (int i = 0; i < a.Length; i++)
			{
				if (!comparer.Equals(a[i], b[i]))
					return false;
			}
			return true;
		}

		public static T[] ArrayDeepCopy<T>(T[] source) where T : ICloneable
		{
			if (source == null)
				return null;
			T[] copy = new T[source.Length];
			for (int i = 0; i < source.Length; i++)
			{
				copy[i] = source[i] == null ? default(T) : (T)source[i].Clone();
			}
			return copy;
		}

		public static bool HasNewItem<T>(IEnumerable<T> list) where T : Csla.Core.IEditableBusinessObject
		{
			foreach (T item in list)
			{
				if (item.IsNew)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The object saved last: row versions grow with every write, and compare byte by byte.
		/// Null for an empty list.
		/// </summary>
		public static T GetObjectWithBiggestTimestamp<T>(IEnumerable<T> list) where T : class, IObjectWithTimestamp
		{
			T result = null;
			foreach (T item in list)
			{
				if (result == null || CompareTimestamps(item.Timestamp, result.Timestamp) > 0)
					result = item;
			}
			return result;
		}

		private static int CompareTimestamps(byte[] a, byte[] b)
		{
			int length = Math.Min(a.Length, b.Length);
			for (int i = 0; i < length; i++)
			{
				if (a[i] != b[i])
					return a[i].CompareTo(b[i]);
			}
			return a.Length.CompareTo(b.Length);
		}

		public static PropertyDescriptor GetPropertyDescriptor(Type type, string propertyName)
		{
			return TypeDescriptor.GetProperties(type)[propertyName];
		}

		#endregion

		#region Text

		/// <summary>
		/// Turns a code name such as "OrderTaxCodeId" into words ("Order Tax Code Id") and
		/// translates them.
		/// </summary>
		public static string CodeToHumanReadable(string code)
		{
			if (code == null)
				return null;
			string words = code.Replace('_', ' ');
			InsertSpaceBeforeUpperCase(ref words);
			return _Translate == null ? words : _Translate(words);
		}

		/// <summary>
		/// Puts a space before each capital that follows a small letter or digit, so "SaveFailed"
		/// becomes "Save Failed" while "ID" stays.
		/// </summary>
		public static void InsertSpaceBeforeUpperCase(ref string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			StringBuilder sb = new StringBuilder(text.Length + 8);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (i > 0 && char.IsUpper(c) && (char.IsLower(text[i - 1]) || char.IsDigit(text[i - 1])))
					sb.Append(' ');
				sb.Append(c);
			}
			text = sb.ToString();
		}

		#endregion

		#region Environment and user interface

		public static string GetProgramFilesPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
		}

		public static void SetTranslateDelegate(TranslateDelegate translate)
		{
			_Translate = translate;
		}

		public static void SetRegisterAndTranslateContainerDelegate(RegisterAndTranslateContainerDelegate registerAndTranslate)
		{
			_RegisterAndTranslateContainer = registerAndTranslate;
		}

		/// <summary>
		/// Registers a container for translation, once the user interface has set how.
		/// </summary>
		public static void RegisterAndTranslateContainer(IComponent container)
		{
			if (_RegisterAndTranslateContainer != null)
				_RegisterAndTranslateContainer(container);
		}

		#endregion
	}
}
