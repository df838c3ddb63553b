using System;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Marks the properties that hold the data of an object, as opposed to the ones worked out
	/// from them.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class PrimarySerializableAttribute : Attribute
	{
	}
}
