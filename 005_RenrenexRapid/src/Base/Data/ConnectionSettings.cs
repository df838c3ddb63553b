using System;
using System.IO;
using System.Xml.Serialization;

using log4net;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The server and password of a multi-user database, as saved to a connection settings file
	/// that other workstations open to connect to the same server.
	/// </summary>
	[Serializable]
	public class ConnectionSettings
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ConnectionSettings));

		private string _ServerName = string.Empty;
		private string _ServerPassword = string.Empty;

		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; }
		}

		public string ServerPassword
		{
			get { return _ServerPassword; }
			set { _ServerPassword = value; }
		}

		public void SaveToXML(string fileName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ConnectionSettings));
			using (StreamWriter writer = new StreamWriter(fileName, false))
			{
				serializer.Serialize(writer, this);
			}
		}

		/// <summary>
		/// A missing or unreadable file gives null.
		/// </summary>
		public static ConnectionSettings LoadFromXML(string fileName)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ConnectionSettings));
				using (StreamReader reader = new StreamReader(fileName))
				{
					return (ConnectionSettings)serializer.Deserialize(reader);
				}
			}
			catch (Exception ex)
			{
				log.Error("Could not read the connection settings file " + fileName, ex);
				return null;
			}
		}
	}
}
