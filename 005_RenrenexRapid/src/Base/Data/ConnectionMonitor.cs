using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

using log4net;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Watches the database in the background. Every few seconds it reads the database session
	/// with SqlGuidQuery: a new session (the database was restored or reset, here or by another
	/// user) raises DatabaseSessionChanged, and losing or regaining the connection raises
	/// DatabaseConnectionChanged. The events come on a background thread.
	/// </summary>
	public class ConnectionMonitor
	{
		public delegate void DatabaseSessionChangedHandler(Guid newDatabaseSession);
		public delegate void DatabaseConnectionChangedHandler(bool isConnected);

		private const int PollIntervalMilliseconds = 5000;

		private static readonly ILog log = LogManager.GetLogger(typeof(ConnectionMonitor));
		private static ConnectionMonitor _Instance;

		private readonly object _PollLock = new object();
		private Timer _Timer;
		private string _SqlGuidQuery;
		private Guid? _DatabaseSession;
		private bool _IsListening;

		public event DatabaseSessionChangedHandler DatabaseSessionChanged;
		public event DatabaseConnectionChangedHandler DatabaseConnectionChanged;

		public static ConnectionMonitor Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new ConnectionMonitor();
				return _Instance;
			}
		}

		private ConnectionMonitor()
		{
		}

		/// <summary>
		/// True while the last reading of the database session succeeded.
		/// </summary>
		public bool IsListening
		{
			get { return _IsListening; }
		}

		/// <summary>
		/// The query that returns the database session as a single Guid. Setting it starts the
		/// watching; the session read first is the one later readings are compared with.
		/// </summary>
		public string SqlGuidQuery
		{
			get { return _SqlGuidQuery; }
			set
			{
				lock (_PollLock)
				{
					_SqlGuidQuery = value;
					_DatabaseSession = null;
				}
				Poll(null);
				if (_Timer == null)
					_Timer = new Timer(Poll, null, PollIntervalMilliseconds, PollIntervalMilliseconds);
			}
		}

		private void Poll(object state)
		{
			if (!Monitor.TryEnter(_PollLock))
				return;
			Guid? changedSession = null;
			bool? connectionChanged = null;
			try
			{
				if (string.IsNullOrEmpty(_SqlGuidQuery))
					return;
				try
				{
					Guid session = ReadDatabaseSession();
					if (_DatabaseSession != null && _DatabaseSession.Value != session)
						changedSession = session;
					_DatabaseSession = session;
					if (!_IsListening)
						connectionChanged = true;
					_IsListening = true;
				}
				catch (Exception ex)
				{
					if (_IsListening)
					{
						log.Warn("Lost the connection to the database", ex);
						connectionChanged = false;
					}
					_IsListening = false;
				}
			}
			finally
			{
				Monitor.Exit(_PollLock);
			}

			if (connectionChanged != null && DatabaseConnectionChanged != null)
				DatabaseConnectionChanged(connectionChanged.Value);
			if (changedSession != null && DatabaseSessionChanged != null)
				DatabaseSessionChanged(changedSession.Value);
		}

		private Guid ReadDatabaseSession()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				using (SqlCommand cmd = cm.Connection.CreateCommand())
				{
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = _SqlGuidQuery;
					object value = cmd.ExecuteScalar();
					return value is Guid ? (Guid)value : Guid.Empty;
				}
			}
		}
	}
}
