// Stand-in for the CSLA .NET framework, written from this program's calls.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Csla.Core
{
	/// <summary>
	/// Deep copies through binary serialization, for Clone and the undo snapshots.
	/// </summary>
	internal static class ObjectCloner
	{
		public static object Clone(object obj)
		{
			return Deserialize(Serialize(obj));
		}

		public static byte[] Serialize(object obj)
		{
			using (MemoryStream buffer = new MemoryStream())
			{
				new BinaryFormatter().Serialize(buffer, obj);
				return buffer.ToArray();
			}
		}

		public static object Deserialize(byte[] data)
		{
			using (MemoryStream buffer = new MemoryStream(data))
				return new BinaryFormatter().Deserialize(buffer);
		}
	}
}
