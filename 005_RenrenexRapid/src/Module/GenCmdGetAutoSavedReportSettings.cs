/*
 * Looks up one saved report-settings id for a given user and report type by running the stored
 * procedure _RPT_GetAutoSavedReportSettings. The constructor stores the two inputs.
 * DataPortal_ExecuteBody gets a connection from ConnectionManager, has AddParameters bind the
 * inputs plus an integer output parameter, executes the procedure, and then has
 * ExtractOutputParameters copy the output into SavedReportSettingsId. Callers read
 * SavedReportSettingsId only after execution; it is null when the procedure hands back a database
 * null.
 */
using System;
using Csla;
using Csla.Data;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Marked serializable so the CSLA data portal can move the command object between client and
	/// server.
	/// </summary>
	[Serializable()]
	public class GenCmdGetAutoSavedReportSettings : RenrenexCommandBase
	{
		protected int? _UserId;
		protected string _ReportType;
		/// <summary>
		/// Filled only by ExtractOutputParameters after the procedure has run.
		/// </summary>
		protected int? _SavedReportSettingsId;

		public GenCmdGetAutoSavedReportSettings(int? UserId, string ReportType)
		{
			this.UserId = UserId;
			this.ReportType = ReportType;
		}

		public int? UserId
		{
			get { return _UserId; }
			set {_UserId = value;}
		}

		public string ReportType
		{
			get { return _ReportType; }
			set {_ReportType = value;}
		}

		public int? SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
			set {_SavedReportSettingsId = value;}
		}

		protected override void DataPortal_ExecuteBody()
		{
			using(ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection conn = cm.Connection;

				using(SqlCommand cmd = conn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "_RPT_GetAutoSavedReportSettings";

					AddParameters(cmd);
					// ExecuteNonQuery is enough because the answer comes back through the output
					// parameter, not a result set. ExtractOutputParameters has to come after it,
					// since the parameter has no value until the procedure runs.
					cmd.ExecuteNonQuery();
					ExtractOutputParameters(cmd);
				}
			}
		}

		protected virtual void AddParameters(SqlCommand cm)
		{
			cm.Parameters.AddWithValue("@UserId", UserId);
			cm.Parameters.AddWithValue("@ReportType", ReportType);
			// Precision 10 with scale 0 describes a plain SQL int. The direction is output, so no
			// value is sent in.
			SqlParameter  iparam = new SqlParameter("@SavedReportSettingsId", SqlDbType.Int);
			iparam.Scale = 0;
			iparam.Precision = 10;
			iparam.Direction = ParameterDirection.Output;
			cm.Parameters.Add(iparam);
		}

		public virtual void ExtractOutputParameters(SqlCommand cm)
		{
			// A DBNull output becomes null. Any other value is unboxed as int?, so the procedure
			// must return an int.
			SavedReportSettingsId = cm.Parameters["@SavedReportSettingsId"].Value == DBNull.Value ? null : (int?) cm.Parameters["@SavedReportSettingsId"].Value;
		}
	}
}
