// Stand-in for the SQL Server Management Objects library (SMO), which commands a SQL Server: the
// connection, server settings, backup and restore that the backup and restore commands use. Each
// operation is sent to the server as the matching T-SQL statement over the caller's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
	public class ServerConnection
	{
		public ServerConnection(SqlConnection sqlConnection)
		{
			SqlConnectionObject = sqlConnection;
		}

		internal SqlConnection SqlConnectionObject { get; private set; }

		internal SqlCommand CreateCommand(string sql)
		{
			if (SqlConnectionObject.State == ConnectionState.Closed)
				SqlConnectionObject.Open();
			SqlCommand command = SqlConnectionObject.CreateCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = sql;
			command.CommandTimeout = 0;
			return command;
		}
	}
}

namespace Microsoft.SqlServer.Management.Smo
{
	using Microsoft.SqlServer.Management.Common;

	public class FailedOperationException : Exception
	{
		public FailedOperationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	public enum DeviceType
	{
		File
	}

	public enum BackupActionType
	{
		Database
	}

	public enum RestoreActionType
	{
		Database
	}

	public class Server
	{
		public Server(ServerConnection serverConnection)
		{
			ConnectionContext = serverConnection;
			Settings = new Settings(this);
		}

		internal ServerConnection ConnectionContext { get; private set; }

		public Settings Settings { get; private set; }
	}

	public class Settings
	{
		private readonly Server _Server;

		internal Settings(Server server)
		{
			_Server = server;
		}

		/// <summary>
		/// The server's default backup folder, where a backup file given without a folder goes.
		/// </summary>
		public string BackupDirectory
		{
			get
			{
				using (SqlCommand command = _Server.ConnectionContext.CreateCommand(
					"DECLARE @dir nvarchar(4000);\n" +
					"SET @dir = CONVERT(nvarchar(4000), SERVERPROPERTY('InstanceDefaultBackupPath'));\n" +
					"IF @dir IS NULL\n" +
					"  EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\\Microsoft\\MSSQLServer\\MSSQLServer', N'BackupDirectory', @dir OUTPUT;\n" +
					"SELECT @dir;"))
				{
					object dir = command.ExecuteScalar();
					return dir as string ?? "";
				}
			}
		}
	}

	/// <summary>
	/// The names of the backup files (the only device type here).
	/// </summary>
	public class BackupDeviceList : List<string>
	{
		public void AddDevice(string name, DeviceType deviceType)
		{
			Add(name);
		}
	}

	public abstract class BackupRestoreBase
	{
		private readonly BackupDeviceList _Devices = new BackupDeviceList();

		public string Database { get; set; }

		public BackupDeviceList Devices
		{
			get { return _Devices; }
		}

		/// <summary>
		/// Runs the statement with the database name as @database, the device file names as
		/// @device0, @device1 ... in place of {devices}, and the backup set name as @backupSetName.
		/// A failure is reported as a FailedOperationException.
		/// </summary>
		protected void Execute(Server server, string statement, string backupSetName, string operation)
		{
			List<string> disks = new List<string>();
			for (int i = 0; i < _Devices.Count; i++)
				disks.Add("DISK = @device" + i);
			try
			{
				using (SqlCommand command = server.ConnectionContext.CreateCommand(statement.Replace("{devices}", string.Join(", ", disks))))
				{
					command.Parameters.AddWithValue("@database", Database ?? "");
					for (int i = 0; i < _Devices.Count; i++)
						command.Parameters.AddWithValue("@device" + i, _Devices[i]);
					command.Parameters.AddWithValue("@backupSetName", backupSetName ?? "");
					command.ExecuteNonQuery();
				}
			}
			catch (SqlException ex)
			{
				throw new FailedOperationException(operation + " failed for Server '" + server.ConnectionContext.SqlConnectionObject.DataSource + "'.", ex);
			}
		}
	}

	public class Backup : BackupRestoreBase
	{
		public BackupActionType Action { get; set; }

		public string BackupSetName { get; set; }

		public bool Incremental { get; set; }

		/// <summary>When true, earlier backup sets in the file are overwritten.</summary>
		public bool Initialize { get; set; }

		public void SqlBackup(Server srv)
		{
			string options = Initialize ? "INIT" : "NOINIT";
			if (Incremental)
				options += ", DIFFERENTIAL";
			if (!string.IsNullOrEmpty(BackupSetName))
				options += ", NAME = @backupSetName";
			Execute(srv, "BACKUP DATABASE @database TO {devices} WITH " + options, BackupSetName, "Backup");
		}
	}

	public class Restore : BackupRestoreBase
	{
		public RestoreActionType Action { get; set; }

		/// <summary>When true, an existing database of the same name is overwritten.</summary>
		public bool ReplaceDatabase { get; set; }

		public void SqlRestore(Server srv)
		{
			Execute(srv, "RESTORE DATABASE @database FROM {devices}" + (ReplaceDatabase ? " WITH REPLACE" : ""), null, "Restore");
		}
	}
}
