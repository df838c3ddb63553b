/*
 * A read-only row for listing saved report settings, holding only the id, name, description,
 * report type and last modification time. It is filled either by copying from a
 * SavedReportSettings object or by reading a data reader row. The setters assign fields directly,
 * without change tracking or rules.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A row of the saved report settings listing.
	/// </summary>
	[Serializable()]
	public class GenSavedReportSettingsListingObject : ReadOnlyBase<SavedReportSettingsListingObject>
	{
		#region Properties

		protected int _SavedReportSettingsId;
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
			set { _SavedReportSettingsId = value; }
		}

		/// <summary>
		/// The base class uses the record id as this row's identity.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}

		protected string _Name = string.Empty;
		public virtual string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		protected string _Description = string.Empty;
		public virtual string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		protected string _ReportType = string.Empty;
		public virtual string ReportType
		{
			get { return _ReportType; }
			set { _ReportType = value; }
		}

		protected SmartDate _LastModDttm;
		public virtual SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set { _LastModDttm = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Copies only the listing columns; report data, flags and version stay in the full object.
		/// </summary>
		public virtual void CopyFromSavedReportSettings(SavedReportSettings o)
		{
			_SavedReportSettingsId = o.SavedReportSettingsId;
			_Name = o.Name;
			_Description = o.Description;
			_ReportType = o.ReportType;
			_LastModDttm = o.LastModDttm;
		}

		#endregion

		#region Constructor

		public GenSavedReportSettingsListingObject(SavedReportSettings o)
		{
			CopyFromSavedReportSettings(o);
		}

		public GenSavedReportSettingsListingObject()
		{ }

		#endregion

		#region Data Access

		/// <summary>
		/// Internal, so only code in this assembly builds rows from a reader.
		/// </summary>
		internal GenSavedReportSettingsListingObject(NullableDataReader dr)
		{
			ReadObject(dr);
		}

		internal virtual void ReadObject(NullableDataReader dr)
		{
			_SavedReportSettingsId = dr.GetInt32("SavedReportSettingsId");
			_Name = dr.GetString("Name");
			_Description = dr.GetString("Description");
			_ReportType = dr.GetString("ReportType");
			// The date column is wrapped in SmartDate, the same type the full object uses for this
			// value.
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
		}

		#endregion
	}
}
