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
	public class SafeDataReader : IDataReader
	{
		private readonly IDataReader _dataReader;

		public SafeDataReader(IDataReader dataReader)
		{
			_dataReader = dataReader;
		}

		protected IDataReader DataReader
		{
			get { return _dataReader; }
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
			return GetValue(_dataReader.GetOrdinal(name));
		}

		public virtual object GetValue(int i)
		{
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
			return GetInt16(_dataReader.GetOrdinal(name));
		}

		public virtual short GetInt16(int i)
		{
			return _dataReader.IsDBNull(i) ? (short)0 : _dataReader.GetInt16(i);
		}

		public virtual long GetInt64(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetInt64(i);
		}

		public virtual double GetDouble(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetDouble(i);
		}

		public virtual float GetFloat(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetFloat(i);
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

		public virtual byte GetByte(int i)
		{
			return _dataReader.IsDBNull(i) ? (byte)0 : _dataReader.GetByte(i);
		}

		public virtual long GetBytes(string name, long fieldOffset, byte[] buffer, int bufferOffset, int length)
		{
			return GetBytes(_dataReader.GetOrdinal(name), fieldOffset, buffer, bufferOffset, length);
		}

		public virtual long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetBytes(i, fieldOffset, buffer, bufferOffset, length);
		}

		public virtual char GetChar(int i)
		{
			return _dataReader.IsDBNull(i) ? char.MinValue : _dataReader.GetChar(i);
		}

		public virtual long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetChars(i, fieldOffset, buffer, bufferOffset, length);
		}

		public virtual Guid GetGuid(string name)
		{
			return GetGuid(_dataReader.GetOrdinal(name));
		}

		public virtual Guid GetGuid(int i)
		{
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

		public void Close()
		{
			_dataReader.Close();
		}

		public int Depth
		{
			get { return _dataReader.Depth; }
		}

		public int FieldCount
		{
			get { return _dataReader.FieldCount; }
		}

		public bool IsClosed
		{
			get { return _dataReader.IsClosed; }
		}

		public int RecordsAffected
		{
			get { return _dataReader.RecordsAffected; }
		}

		public object this[int i]
		{
			get { return GetValue(i); }
		}

		public object this[string name]
		{
			get { return GetValue(name); }
		}

		public IDataReader GetData(int i)
		{
			return _dataReader.GetData(i);
		}

		public string GetDataTypeName(int i)
		{
			return _dataReader.GetDataTypeName(i);
		}

		public Type GetFieldType(int i)
		{
			return _dataReader.GetFieldType(i);
		}

		public string GetName(int i)
		{
			return _dataReader.GetName(i);
		}

		public int GetOrdinal(string name)
		{
			return _dataReader.GetOrdinal(name);
		}

		public DataTable GetSchemaTable()
		{
			return _dataReader.GetSchemaTable();
		}

		public int GetValues(object[] values)
		{
			return _dataReader.GetValues(values);
		}

		public void Dispose()
		{
			_dataReader.Dispose();
		}
	}
}
