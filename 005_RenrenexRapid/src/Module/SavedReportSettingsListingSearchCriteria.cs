/*
 * A serializable subclass of GenSavedReportSettingsListingSearchCriteria that adds only an empty
 * public constructor.
 */
using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Summary description for SavedReportSettingsListingSearchCriteria.
	/// </summary>
	[Serializable()]
	public class SavedReportSettingsListingSearchCriteria : GenSavedReportSettingsListingSearchCriteria
	{
		public SavedReportSettingsListingSearchCriteria()
		{
		}
	}
}
