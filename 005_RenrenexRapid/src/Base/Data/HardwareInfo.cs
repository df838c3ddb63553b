using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

using log4net;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Identifies the computer for licensing by five parts: processor, main board, system disk
	/// volume, network adapter and computer name. The short key is a hash of all five; an
	/// activation stays valid while most of the parts are unchanged.
	/// </summary>
	public class HardwareInfo
	{
		private const int PartCount = 5;
		private const int PartsThatMustMatch = 3;
		private const char Separator = '|';

		private static readonly ILog log = LogManager.GetLogger(typeof(HardwareInfo));
		private static HardwareInfo _Instance;

		private string[] _Parts = new string[PartCount];

		/// <summary>
		/// Empty; DecodeFullHardwareInfo fills it in.
		/// </summary>
		public HardwareInfo()
		{
		}

		/// <summary>
		/// The parts of this computer.
		/// </summary>
		public static HardwareInfo Instance
		{
			get
			{
				if (_Instance == null)
				{
					HardwareInfo info = new HardwareInfo();
					info._Parts = new string[]
					{
						ReadWmi("Win32_Processor", "ProcessorId", null),
						ReadWmi("Win32_BaseBoard", "SerialNumber", null),
						ReadWmi("Win32_LogicalDisk", "VolumeSerialNumber", "DeviceID = '" + Environment.GetEnvironmentVariable("SystemDrive") + "'"),
						ReadMacAddress(),
						Environment.MachineName,
					};
					_Instance = info;
				}
				return _Instance;
			}
		}

		public string EncodeFullHardwareInfo()
		{
			return string.Join(Separator.ToString(), _Parts);
		}

		/// <summary>
		/// Reads the text EncodeFullHardwareInfo made; other text throws a FormatException.
		/// </summary>
		public void DecodeFullHardwareInfo(string fullHardwareInfo)
		{
			if (fullHardwareInfo == null)
				throw new FormatException("No hardware information");
			string[] parts = fullHardwareInfo.Split(Separator);
			if (parts.Length != PartCount)
				throw new FormatException("The hardware information does not have " + PartCount + " parts");
			_Parts = parts;
		}

		/// <summary>
		/// The SHA-1 hash of all the parts, its 20 bytes as 32 base 32 characters: the form of the
		/// hardware part of the activation and trial keys.
		/// </summary>
		public string GetShortHardwareKey()
		{
			using (SHA1 sha = SHA1.Create())
			{
				return Base32.ToBase32String(sha.ComputeHash(Encoding.UTF8.GetBytes(EncodeFullHardwareInfo())), 32);
			}
		}

		/// <summary>
		/// True when at least three of the five parts are known and the same in both.
		/// </summary>
		public bool HardwareMatches(HardwareInfo other)
		{
			int matches = 0;
			for (int i = 0; i < PartCount; i++)
			{
				if (!string.IsNullOrEmpty(_Parts[i]) && string.Equals(_Parts[i], other._Parts[i], StringComparison.OrdinalIgnoreCase))
					matches++;
			}
			return matches >= PartsThatMustMatch;
		}

		private static string ReadWmi(string wmiClass, string property, string condition)
		{
			try
			{
				string query = "SELECT " + property + " FROM " + wmiClass + (condition == null ? "" : " WHERE " + condition);
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
				{
					foreach (ManagementBaseObject item in searcher.Get())
					{
						object value = item[property];
						if (value != null)
							return Clean(value.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				log.Info("Could not read " + wmiClass + "." + property, ex);
			}
			return string.Empty;
		}

		private static string ReadMacAddress()
		{
			try
			{
				NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces()
					.Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback && x.GetPhysicalAddress().GetAddressBytes().Length > 0)
					.OrderBy(x => x.Id)
					.FirstOrDefault();
				return adapter == null ? string.Empty : adapter.GetPhysicalAddress().ToString();
			}
			catch (Exception ex)
			{
				log.Info("Could not read the network adapter", ex);
				return string.Empty;
			}
		}

		private static string Clean(string value)
		{
			return value.Trim().Replace(Separator, ' ');
		}
	}
}
