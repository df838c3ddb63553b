using System;
using System.Globalization;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Lets a program that restarts itself start again while the old process is still closing:
	/// the old process leaves a marker, and the new one that finds it does not count the old one
	/// as another running copy.
	/// </summary>
	public static class SingleInstanceHelper
	{
		private const string REG_KEY_RESTART_MARKER = "RestartMarker";
		private static readonly TimeSpan MarkerLifetime = TimeSpan.FromMinutes(2);

		public static void CreateRestartMarker()
		{
			BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_RESTART_MARKER,
				DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// True when a marker left in the last two minutes was found; the marker is removed
		/// either way.
		/// </summary>
		public static bool TestAndClearRestartMarker()
		{
			string marker = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_RESTART_MARKER) as string;
			if (marker == null)
				return false;
			BasicRegistryHelper.RegistryCurrentUserFolderWriteable.DeleteValue(REG_KEY_RESTART_MARKER, false);
			DateTime created;
			return DateTime.TryParse(marker, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out created)
				&& DateTime.UtcNow - created < MarkerLifetime;
		}
	}
}
