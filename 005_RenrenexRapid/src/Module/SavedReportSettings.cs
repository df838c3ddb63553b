/*
 * Stored settings for a report. Factory methods check the shared instance's rights before creating
 * or fetching through the CSLA data portal. Two static weak events let listeners hear that reports
 * should be refreshed or that a report was deleted. Deleting first runs a stored procedure that
 * clears references to the settings, on the same connection, and only then runs the generated
 * delete.
 */
using System;
using Csla;
using System.IO;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class SavedReportSettings : GenSavedReportSettings
	{
		#region Security Properties (User may not allowed to perform some operations)

		protected static SavedReportSettings securityInstance;
		/// <summary>
		/// Built on the first read; the permission checks in the factory methods run on this shared
		/// object.
		/// </summary>
		public static SavedReportSettings SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new SavedReportSettings();
				}
				return securityInstance;
			}
		}

		#endregion
		#region Data Access

		#region Factory Methods

		public static SavedReportSettings NewSavedReportSettings()
		{
			// The rights check does not depend on any particular record. A denial throws
			// SecurityException before any data access.
			if (!SecurityInstance.CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add SavedReportSettings");
			SavedReportSettings temp = DataPortal.Create<SavedReportSettings>();
			// MarkClean makes the new object start as unchanged, so it is not treated as dirty
			// until a property is edited.
			temp.MarkClean();
			return temp;
		}

		public static SavedReportSettings GetSavedReportSettings(int id)
		{
			// A denied read throws before the fetch, so no data is loaded for an unauthorized
			// user.
			if (!SecurityInstance.CanGetObject())
				throw new System.Security.SecurityException("User not authorized to view a resource");
			return DataPortal.Fetch<SavedReportSettings>(new Criteria(id));
		}

		#endregion

		#region Constructors

		protected SavedReportSettings()
		{ /* use factory methods */ }
		#endregion

		#endregion

		#region Refresh Reports

		/// <summary>
		/// Static, so each subscriber hears every raise, whichever settings object triggered it.
		/// </summary>
		private static WeakEvent<EventArgs> refreshReports = new WeakEvent<EventArgs>();
		public static WeakEvent<EventArgs> RefreshReports
		{
			get { return refreshReports; }
		}

		public static void OnRefreshReports()
		{
			// Raised with a null sender and EventArgs.Empty, so handlers cannot tell which report
			// caused it.
			refreshReports.Invoke(null, EventArgs.Empty);
		}

		private static WeakEvent<EventArgs> reportDeleted = new WeakEvent<EventArgs>();
		public static WeakEvent<EventArgs> ReportDeleted
		{
			get { return reportDeleted; }
		}
		public static void OnReportDeleted()
		{
			// Same shape as OnRefreshReports: null sender and empty arguments.
			reportDeleted.Invoke(null, EventArgs.Empty);
		}
		#endregion

		#region Internal Methods

		protected override void DataPortal_DeleteBody(GenSavedReportSettings.Criteria criteria, SqlConnection cn)
		{
			// References are cleared first, on the connection the base delete then uses, so that
			// step and the base delete run against the same connection.
			using (var cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "_UI_ClearSavedReportSettingsReferences";

				// The stored procedure is keyed only on the id carried by the delete criteria.
				cm.Parameters.AddWithValue("@SavedReportSettingsId", criteria.Id);
				cm.ExecuteNonQuery();
			}

			base.DataPortal_DeleteBody(criteria, cn);
		}

		#endregion
	}
}
