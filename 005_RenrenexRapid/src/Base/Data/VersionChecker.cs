using System;

using log4net;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Compares version numbers and asks the update service whether a newer version of the
	/// program is out.
	/// </summary>
	public static class VersionChecker
	{
		private const string COMPANY_ATTRIBUTE_CHECK_FOR_BETA = "updates.checkforbeta";

		private static readonly ILog log = LogManager.GetLogger(typeof(VersionChecker));

		/// <summary>
		/// The outcome of an update check. No, Yes and AfterShutdown are the user's answers to an
		/// offered update.
		/// </summary>
		public enum SoftwareUpdateType
		{
			NoNewVersion,
			NoUpdate,
			No = NoUpdate,
			BeginUpdateNow,
			Yes = BeginUpdateNow,
			UpdateAfterShutdown,
			AfterShutdown = UpdateAfterShutdown,
			SilentPatch,
		}

		/// <summary>
		/// A newer version as the update service describes it.
		/// </summary>
		public class NewVersionInformation
		{
			private string _MainText;
			private string _DownloadURL;

			public NewVersionInformation(string mainText, string downloadURL)
			{
				_MainText = mainText;
				_DownloadURL = downloadURL;
			}

			public string MainText
			{
				get { return _MainText; }
			}

			public string DownloadURL
			{
				get { return _DownloadURL; }
			}
		}

		/// <summary>
		/// Compares dotted version numbers part by part, so "2.10.0.0" is above "2.9.1.0"; missing
		/// parts count as 0. A missing version (null or empty) is older than any other, such as a
		/// CLR assembly or version row that is not there; other text that is not a version compares
		/// as false.
		/// </summary>
		public static bool v1LessThanV2(string v1, string v2)
		{
			if (string.IsNullOrEmpty(v1) || string.IsNullOrEmpty(v2))
				return string.IsNullOrEmpty(v1) && !string.IsNullOrEmpty(v2);
			Version version1;
			Version version2;
			if (!TryParseVersion(v1, out version1) || !TryParseVersion(v2, out version2))
				return false;
			return version1 < version2;
		}

		private static bool TryParseVersion(string text, out Version version)
		{
			version = null;
			if (string.IsNullOrEmpty(text))
				return false;
			string[] parts = text.Trim().Split('.');
			int[] numbers = new int[4];
			for (int i = 0; i < parts.Length && i < numbers.Length; i++)
			{
				if (!int.TryParse(parts[i], out numbers[i]))
					return false;
			}
			version = new Version(numbers[0], numbers[1], numbers[2], numbers[3]);
			return true;
		}

		/// <summary>
		/// Asks the update service about a newer version for this edition and installation, and
		/// records when it asked. Null when there is none or the service cannot be reached.
		/// </summary>
		public static NewVersionInformation CheckNewVersion()
		{
			try
			{
				string mainText, newVersion, linkUrl, linkText, downloadUrl;
				bool checkForBeta = CompanyAttributeStore.Instance.GetBoolWithDefault(COMPANY_ATTRIBUTE_CHECK_FOR_BETA, false);
				bool hasUpdate = WSProxy.CheckForUpdates(InFlowConstants.SoftwareVersion, CurrentSession.EditionLicensed,
					ActivationManager.Instance.LicenseKey, ActivationManager.Instance.ActivationKey,
					CurrentSession.IsMultiUserMode, ConnectionTarget.Instance.IsKnownLocalConnection,
					LanguageHelper.CurrentLanguageId, checkForBeta ? 1 : 0,
					out mainText, out newVersion, out linkUrl, out linkText, out downloadUrl);
				RegistryHelper.TryWriteLastUpdatedDttm(DateTime.Now);
				if (!hasUpdate)
					return null;
				return new NewVersionInformation(mainText, downloadUrl);
			}
			catch (Exception ex)
			{
				log.Info("Could not check for a new version", ex);
				return null;
			}
		}

		/// <summary>
		/// True when the last update check is more recent than the check interval: the beta
		/// interval when beta versions are wanted, and a longer one for users who cannot update.
		/// </summary>
		public static bool RecentlyCheckedForPatch()
		{
			DateTime? lastCheck = RegistryHelper.GetLastUpdatedDttm();
			if (lastCheck == null)
				return false;
			int minutes;
			if (CompanyAttributeStore.Instance.GetBoolWithDefault(COMPANY_ATTRIBUTE_CHECK_FOR_BETA, false))
				minutes = Constants.CheckForUpdateElapsedMinutesBeta;
			else if (CurrentSession.AppPrincipal.IsAdministrator)
				minutes = Constants.CheckForUpdateElapsedMinutes;
			else
				minutes = Constants.CheckForUpdateElapsedMinutesNonAdmin;
			return DateTime.Now - lastCheck.Value < TimeSpan.FromMinutes(minutes);
		}
	}
}
