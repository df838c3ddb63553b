using System.Data;

using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A SafeDataReader (a database NULL reads as the type's empty value) that can also tell a
	/// NULL apart: the GetNullableXxx getters return null for it.
	/// </summary>
	public class NullableDataReader : SafeDataReader
	{
		public NullableDataReader(IDataReader dataReader)
			: base(dataReader)
		{
		}

		public int? GetNullableInt32(string name)
		{
			return GetNullableInt32(GetOrdinal(name));
		}

		public int? GetNullableInt32(int i)
		{
			return IsDBNull(i) ? (int?)null : GetInt32(i);
		}

		public decimal? GetNullableDecimal(string name)
		{
			return GetNullableDecimal(GetOrdinal(name));
		}

		public decimal? GetNullableDecimal(int i)
		{
			return IsDBNull(i) ? (decimal?)null : GetDecimal(i);
		}

		public bool? GetNullableBoolean(string name)
		{
			int i = GetOrdinal(name);
			return IsDBNull(i) ? (bool?)null : GetBoolean(i);
		}

		public SmartDate? GetNullableSmartDate(string name)
		{
			int i = GetOrdinal(name);
			return IsDBNull(i) ? (SmartDate?)null : new SmartDate(GetDateTime(i));
		}
	}
}
