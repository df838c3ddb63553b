using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Shares one open connection per name and thread. GetManager hands out the open manager of
	/// the calling thread, or opens a new one; each Dispose gives one use back, and the connection
	/// is closed when the last use is disposed. Nested data access on a thread therefore runs on
	/// the same connection (and the same transaction).
	/// </summary>
	public class ConnectionManager : IDisposable
	{
		public const string DefaultConnectionName = "DefaultDBConnection";

		/// <summary>
		/// Held by work that must be the only user of the database connection, such as a restore.
		/// </summary>
		public static readonly object ConnectionLock = new object();

		[ThreadStatic]
		private static Dictionary<string, ConnectionManager> _Managers;

		private SqlConnection _Connection;
		private Dictionary<string, ConnectionManager> _Owner;
		private string _Key;
		private int _RefCount;

		private ConnectionManager(Dictionary<string, ConnectionManager> owner, string key, string connectionString)
		{
			_Owner = owner;
			_Key = key;
			_Connection = new SqlConnection(connectionString);
			_Connection.Open();
		}

		public static ConnectionManager GetManager()
		{
			return GetManager(DefaultConnectionName, null);
		}

		/// <summary>
		/// timeoutSeconds, when given, is the connect timeout of a new connection; managers with
		/// different timeouts are kept apart.
		/// </summary>
		public static ConnectionManager GetManager(string name, int? timeoutSeconds)
		{
			if (_Managers == null)
				_Managers = new Dictionary<string, ConnectionManager>();

			string key = timeoutSeconds.HasValue ? name + ":" + timeoutSeconds.Value : name;
			ConnectionManager manager;
			if (!_Managers.TryGetValue(key, out manager))
			{
				manager = new ConnectionManager(_Managers, key, ConnectionTarget.Instance.GetConnectionString(timeoutSeconds));
				_Managers.Add(key, manager);
			}
			manager._RefCount++;
			return manager;
		}

		public SqlConnection Connection
		{
			get { return _Connection; }
		}

		/// <summary>
		/// The connection string of the current target.
		/// </summary>
		public static string DBConnection
		{
			get { return ConnectionTarget.Instance.GetConnectionString(null); }
		}

		/// <summary>
		/// Opens and closes a connection to the current target; a failure is thrown as it comes.
		/// </summary>
		public static void TestConnection()
		{
			using (SqlConnection connection = new SqlConnection(ConnectionTarget.Instance.GetConnectionString(10)))
			{
				connection.Open();
			}
		}

		/// <summary>
		/// Drops pooled connections, for instance after the server was restarted.
		/// </summary>
		public static void ClearConnectionPool()
		{
			SqlConnection.ClearAllPools();
		}

		public void Dispose()
		{
			_RefCount--;
			if (_RefCount == 0)
			{
				_Connection.Dispose();
				_Owner.Remove(_Key);
			}
		}
	}
}
