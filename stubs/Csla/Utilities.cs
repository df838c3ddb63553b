// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Reflection;

namespace Csla
{
	/// <summary>
	/// The kind of member call that <see cref="Utilities.CallByName"/> makes.
	/// </summary>
	public enum CallType
	{
		/// <summary>Reads a property.</summary>
		Get
	}

	public static class Utilities
	{
		/// <summary>
		/// Reads the named property of the target by reflection; the most derived declaration wins
		/// when a class hides a property of its base.
		/// </summary>
		public static object CallByName(object target, string methodName, CallType callType, params object[] args)
		{
			PropertyInfo property = FindProperty(target.GetType(), methodName);
			if (property == null)
				throw new MissingMemberException(target.GetType().FullName, methodName);
			return property.GetValue(target, args != null && args.Length > 0 ? args : null);
		}

		internal static PropertyInfo FindProperty(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (p.Name == name && p.CanRead)
						return p;
				}
			}
			return null;
		}
	}
}
