using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

using log4net;
using Microsoft.Win32;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Which database server the program talks to, and how it logs in. The host, password and
	/// sample-data choice are kept in the current user's registry folder; the SQL Server instance,
	/// login name and database name come from the program's connection string setting.
	/// </summary>
	public class ConnectionTarget
	{
		/// <summary>
		/// Where the password in use came from.
		/// </summary>
		public enum EnumPasswordSource
		{
			_0_NONE = 0,
			_1_INTEGRATED_SECURITY = 1,
			_2_LOCAL_MACHINE_REGISTRY = 2,
			_3_CURRENT_USER_REGISTRY = 3,
			_4_CONNECTION_SETTINGS_FILE = 4,
		}

		private const string REG_HOSTNAME = "Hostname";
		private const string REG_PASSWORD = "Password";
		private const string REG_USESAMPLE = "UseSample";
		private const string LOCAL_HOSTNAME = ".";
		private const string SAMPLE_DATABASE_SUFFIX = "Sample";
		private const int CONNECT_TIMEOUT_SECONDS = 5;

		private static readonly ILog log = LogManager.GetLogger(typeof(ConnectionTarget));
		private static ConnectionTarget _Instance;

		private string _Hostname = string.Empty;
		private string _Password = string.Empty;
		private bool _UseSample;
		private EnumPasswordSource _PasswordSource = EnumPasswordSource._0_NONE;

		public static ConnectionTarget Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new ConnectionTarget();
				return _Instance;
			}
		}

		private ConnectionTarget()
		{
		}

		#region Properties

		/// <summary>
		/// The server as the user gave it: "." for this computer, otherwise a computer name,
		/// optionally followed by "\instance". Empty until a server has been chosen.
		/// </summary>
		public string Hostname
		{
			get { return _Hostname; }
		}

		public string Password
		{
			get { return _Password; }
		}

		public EnumPasswordSource PasswordSource
		{
			get { return _PasswordSource; }
		}

		/// <summary>
		/// The SQL Server instance name: the part after "\" in the host, or else the instance of
		/// the connection string setting.
		/// </summary>
		public string Server
		{
			get
			{
				int slash = _Hostname.IndexOf('\\');
				if (slash >= 0)
					return _Hostname.Substring(slash + 1);
				return InstanceName(SettingsConnectionString.DataSource);
			}
		}

		public bool UseSample
		{
			get { return _UseSample; }
			set { _UseSample = value; }
		}

		public bool IsRealDatabase
		{
			get { return !_UseSample; }
		}

		/// <summary>
		/// The database of the company's own data, named in the connection string setting.
		/// </summary>
		public string RealDatabase
		{
			get
			{
				SqlConnectionStringBuilder settings = SettingsConnectionString;
				if (!string.IsNullOrEmpty(settings.InitialCatalog))
					return settings.InitialCatalog;
				string file = settings.AttachDBFilename;
				file = file.Substring(Math.Max(file.LastIndexOf('\\'), file.LastIndexOf('/')) + 1);
				return Path.GetFileNameWithoutExtension(file);
			}
		}

		/// <summary>
		/// The database of the sample data.
		/// </summary>
		internal string SampleDatabase
		{
			get { return RealDatabase + SAMPLE_DATABASE_SUFFIX; }
		}

		/// <summary>
		/// The database the program works on: the sample database while sample data is chosen.
		/// </summary>
		public string CurrentDatabase
		{
			get { return _UseSample ? SampleDatabase : RealDatabase; }
		}

		public bool IsKnownLocalConnection
		{
			get { return IsLocalConnection(HostPart(_Hostname)); }
		}

		#endregion

		#region Initialize

		public void Initialize()
		{
			Initialize(false);
		}

		/// <summary>
		/// Reads the saved target. On this computer without a saved password, Windows
		/// authentication is tried first; bypassIntegratedSecurity logs in with the password of
		/// the installation instead.
		/// </summary>
		public void Initialize(bool bypassIntegratedSecurity)
		{
			RegistryKey key = BasicRegistryHelper.RegistryCurrentUserFolder;
			_Hostname = (key.GetValue(REG_HOSTNAME) as string) ?? string.Empty;
			_UseSample = Convert.ToInt32(key.GetValue(REG_USESAMPLE, 0)) != 0;
			string savedPassword = ReadSavedPassword(key);

			if (!string.IsNullOrEmpty(savedPassword))
			{
				_Password = savedPassword;
				_PasswordSource = EnumPasswordSource._3_CURRENT_USER_REGISTRY;
			}
			else if (IsKnownLocalConnection)
			{
				_Password = LoadPasswordFromHKLM(out _PasswordSource);
				if (bypassIntegratedSecurity && !string.IsNullOrEmpty(_Password))
					_PasswordSource = EnumPasswordSource._2_LOCAL_MACHINE_REGISTRY;
			}
			else
			{
				_Password = string.Empty;
				_PasswordSource = EnumPasswordSource._0_NONE;
			}
		}

		/// <summary>
		/// Takes the server and password from a connection settings file; the registry is only
		/// written once the connection has been shown to work.
		/// </summary>
		public void Initialize(string connectionSettingsFile)
		{
			Initialize(false);
			ConnectionSettings settings = ConnectionSettings.LoadFromXML(connectionSettingsFile);
			if (settings == null)
				return;
			string host = settings.ServerName ?? string.Empty;
			if (IsLocalConnection(HostPart(host)))
				host = LOCAL_HOSTNAME + host.Substring(HostPart(host).Length);
			_Hostname = host;
			_Password = settings.ServerPassword ?? string.Empty;
			_PasswordSource = EnumPasswordSource._4_CONNECTION_SETTINGS_FILE;
			_UseSample = false;
		}

		/// <summary>
		/// The SQL password the installation left for this computer's server. Without one the
		/// local server is reached with Windows authentication, which is the source reported.
		/// </summary>
		public string LoadPasswordFromHKLM(out EnumPasswordSource passwordSource)
		{
			passwordSource = EnumPasswordSource._1_INTEGRATED_SECURITY;
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BasicRegistryHelper.RegistryFolder, false))
				{
					if (key != null)
						return (key.GetValue(REG_PASSWORD) as string) ?? string.Empty;
				}
			}
			catch (Exception ex)
			{
				log.Error("Could not read the installation password", ex);
			}
			return string.Empty;
		}

		#endregion

		#region Save

		/// <summary>
		/// Saves the target for this user and makes it the current one. An empty host forgets the
		/// server, so the next start asks for one.
		/// </summary>
		public void SaveToRegistry(string hostname, string password, bool useSample)
		{
			_Hostname = hostname ?? string.Empty;
			_Password = password ?? string.Empty;
			_UseSample = useSample;
			if (!string.IsNullOrEmpty(_Password))
				_PasswordSource = EnumPasswordSource._3_CURRENT_USER_REGISTRY;
			else if (IsKnownLocalConnection)
				_PasswordSource = EnumPasswordSource._1_INTEGRATED_SECURITY;
			else
				_PasswordSource = EnumPasswordSource._0_NONE;

			WriteRegistry(_Hostname, _Password, _UseSample);
		}

		/// <summary>
		/// Called after a connection has worked: the target is saved for this user. A password
		/// that was not used to log in (Windows authentication) is not saved.
		/// </summary>
		public void EnsureHKCUValidAfterPasswordValidated()
		{
			string password = _PasswordSource == EnumPasswordSource._1_INTEGRATED_SECURITY ? string.Empty : _Password;
			WriteRegistry(_Hostname, password, _UseSample);
		}

		/// <summary>
		/// Saves changes made to UseSample, so they hold for the next start too.
		/// </summary>
		public void DeployManualChanges()
		{
			BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_USESAMPLE, _UseSample ? 1 : 0, RegistryValueKind.DWord);
		}

		private static void WriteRegistry(string hostname, string password, bool useSample)
		{
			RegistryKey key = BasicRegistryHelper.RegistryCurrentUserFolderWriteable;
			key.SetValue(REG_HOSTNAME, hostname, RegistryValueKind.String);
			key.SetValue(REG_PASSWORD, ProtectPassword(password), RegistryValueKind.String);
			key.SetValue(REG_USESAMPLE, useSample ? 1 : 0, RegistryValueKind.DWord);
		}

		#endregion

		#region Connection

		public bool IsUnknownConnection()
		{
			return string.IsNullOrEmpty(_Hostname);
		}

		/// <summary>
		/// True for ".", "(local)", "localhost", the loopback address and this computer's name.
		/// </summary>
		public static bool IsLocalConnection(string hostname)
		{
			if (string.IsNullOrEmpty(hostname))
				return false;
			string host = hostname.Trim();
			return host == LOCAL_HOSTNAME
				|| string.Equals(host, "(local)", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
				|| host == IPAddress.Loopback.ToString()
				|| string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The connection string for the current target. The connect timeout is timeoutSeconds
		/// when given, else CONNECT_TIMEOUT_SECONDS: the setting's own timeout is meant for
		/// attaching a database file, not for reaching a server.
		/// </summary>
		public string GetConnectionString(int? timeoutSeconds)
		{
			SqlConnectionStringBuilder settings = SettingsConnectionString;
			SqlConnectionStringBuilder result = new SqlConnectionStringBuilder();
			string instance = Server;
			result.DataSource = string.IsNullOrEmpty(instance) ? HostPart(_Hostname) : HostPart(_Hostname) + "\\" + instance;
			result.InitialCatalog = CurrentDatabase;
			if (_PasswordSource == EnumPasswordSource._1_INTEGRATED_SECURITY)
			{
				result.IntegratedSecurity = true;
			}
			else
			{
				result.UserID = settings.UserID;
				result.Password = _Password;
			}
			result.ConnectTimeout = timeoutSeconds ?? CONNECT_TIMEOUT_SECONDS;
			return result.ConnectionString;
		}

		private static SqlConnectionStringBuilder SettingsConnectionString
		{
			get { return new SqlConnectionStringBuilder(Renrenex.Rapid.Properties.Settings.Default.alphaConnectionString); }
		}

		private static string HostPart(string hostname)
		{
			if (string.IsNullOrEmpty(hostname))
				return string.Empty;
			int slash = hostname.IndexOf('\\');
			return slash >= 0 ? hostname.Substring(0, slash) : hostname;
		}

		private static string InstanceName(string dataSource)
		{
			int slash = (dataSource ?? string.Empty).IndexOf('\\');
			return slash >= 0 ? dataSource.Substring(slash + 1) : string.Empty;
		}

		#endregion

		#region Saved password

		/// <summary>
		/// The saved password is encrypted for the current Windows user.
		/// </summary>
		private static string ProtectPassword(string password)
		{
			if (string.IsNullOrEmpty(password))
				return string.Empty;
			byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(data);
		}

		private static string ReadSavedPassword(RegistryKey key)
		{
			string saved = key.GetValue(REG_PASSWORD) as string;
			if (string.IsNullOrEmpty(saved))
				return string.Empty;
			try
			{
				byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser);
				return Encoding.UTF8.GetString(data);
			}
			catch (Exception ex)
			{
				log.Error("The saved database password could not be read", ex);
				return string.Empty;
			}
		}

		#endregion
	}
}
