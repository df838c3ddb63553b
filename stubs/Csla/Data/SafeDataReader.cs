// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Data;

namespace Csla.Data
{
	/// <summary>
	/// Wraps a data reader so that a database NULL reads as the type's empty value: an empty
	/// string, zero, false, DateTime.MinValue, Guid.Empty, an empty SmartDate, or null from
	/// GetValue. Columns can be named instead of numbered.
	/// </summary>
	public class SafeDataReader : IDisposable
	{
		private readonly IDataReader _dataReader;

		/// <summary>
		/// Unlike CSLA's SafeDataReader, this class does not implement IDataReader and offers only
		/// the members shown. GetValue, GetInt16, GetGuid and GetBytes take only a column name
		/// here, where CSLA also takes an ordinal.
		/// </summary>
		public SafeDataReader(IDataReader dataReader)
		{
			_dataReader = dataReader;
		}

		public virtual string GetString(string name)
		{
			return GetString(_dataReader.GetOrdinal(name));
		}

		public virtual string GetString(int i)
		{
			return _dataReader.IsDBNull(i) ? string.Empty : _dataReader.GetString(i);
		}

		public virtual object GetValue(string name)
		{
			int i = _dataReader.GetOrdinal(name);
			return _dataReader.IsDBNull(i) ? null : _dataReader.GetValue(i);
		}

		public virtual int GetInt32(string name)
		{
			return GetInt32(_dataReader.GetOrdinal(name));
		}

		public virtual int GetInt32(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetInt32(i);
		}

		public virtual short GetInt16(string name)
		{
			int i = _dataReader.GetOrdinal(name);
			return _dataReader.IsDBNull(i) ? (short)0 : _dataReader.GetInt16(i);
		}

		public virtual double GetDouble(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetDouble(i);
		}

		public virtual decimal GetDecimal(string name)
		{
			return GetDecimal(_dataReader.GetOrdinal(name));
		}

		public virtual decimal GetDecimal(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetDecimal(i);
		}

		public virtual DateTime GetDateTime(string name)
		{
			return GetDateTime(_dataReader.GetOrdinal(name));
		}

		public virtual DateTime GetDateTime(int i)
		{
			return _dataReader.IsDBNull(i) ? DateTime.MinValue : _dataReader.GetDateTime(i);
		}

		public virtual SmartDate GetSmartDate(string name)
		{
			return GetSmartDate(_dataReader.GetOrdinal(name), true);
		}

		public virtual SmartDate GetSmartDate(string name, bool minIsEmpty)
		{
			return GetSmartDate(_dataReader.GetOrdinal(name), minIsEmpty);
		}

		public virtual SmartDate GetSmartDate(int i, bool minIsEmpty)
		{
			return _dataReader.IsDBNull(i) ? new SmartDate(minIsEmpty) : new SmartDate(_dataReader.GetDateTime(i), minIsEmpty);
		}

		public virtual bool GetBoolean(string name)
		{
			return GetBoolean(_dataReader.GetOrdinal(name));
		}

		public virtual bool GetBoolean(int i)
		{
			return !_dataReader.IsDBNull(i) && _dataReader.GetBoolean(i);
		}

		public virtual long GetBytes(string name, long fieldOffset, byte[] buffer, int bufferOffset, int length)
		{
			int i = _dataReader.GetOrdinal(name);
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetBytes(i, fieldOffset, buffer, bufferOffset, length);
		}

		public virtual Guid GetGuid(string name)
		{
			int i = _dataReader.GetOrdinal(name);
			return _dataReader.IsDBNull(i) ? Guid.Empty : _dataReader.GetGuid(i);
		}

		public virtual bool IsDBNull(string name)
		{
			return _dataReader.IsDBNull(_dataReader.GetOrdinal(name));
		}

		public virtual bool IsDBNull(int i)
		{
			return _dataReader.IsDBNull(i);
		}

		public bool Read()
		{
			return _dataReader.Read();
		}

		public bool NextResult()
		{
			return _dataReader.NextResult();
		}

		public int GetOrdinal(string name)
		{
			return _dataReader.GetOrdinal(name);
		}

		public void Dispose()
		{
			_dataReader.Dispose();
		}
	}
}
