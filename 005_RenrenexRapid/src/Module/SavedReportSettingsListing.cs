using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Transactions;



using Csla;
using Csla.Core;
using Csla.Data;
using System.Web.Script.Serialization;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
		#region SavedReportSettingsListingList

		/// <summary>
		/// A listing of Saved Report Settings
		///</summary>
		[Serializable()]
		public class SavedReportSettingsListingList : ReadOnlyListBase<SavedReportSettingsListingList, SavedReportSettingsListingObject>,
			Renrenex.Rapid.Base.IListingList<SavedReportSettingsListingObject>
		{
		
		#region List paging properties/methods
		
		/// <summary>
		/// A value of -1 means no paged fetch has set this value yet. GetListAll leaves it at -1,
		/// and an empty first-page result sets it to 0.
		/// </summary>
		private int _currentPage = -1;		
		public int CurrentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}
		
		private int _totalPages = -1;
		public int TotalPages
		{
			get { return _totalPages; }
		}
		
		public bool IsReadOnlyOverride
		{
			get
			{
				return base.IsReadOnly;
			}
			set
			{
				base.IsReadOnly = value;
			}
		}
		
		#endregion
		
		#region Factory Methods
		
		/// <summary>
		/// One lazily created, unsynchronized instance, used only as an entry point for the list
		/// factory methods and never filled with rows.
		/// </summary>
		private static SavedReportSettingsListingList factoryInstance;
		
		/// <summary>
		/// Retrieves an instance of a SavedReportSettingsListingList which can be used as a barebones instance
		/// for calling CSLA data portal methods.  
		/// </summary>
		public static SavedReportSettingsListingList Factory
		{
			get
			{
				if (object.ReferenceEquals(factoryInstance, null))
                    factoryInstance = new SavedReportSettingsListingList();

			
				return factoryInstance;
			}
		}
		
		public SavedReportSettingsListingList GetEmptyList()
		{
			return new SavedReportSettingsListingList();
		}
		
		IListingList<SavedReportSettingsListingObject> Renrenex.Rapid.Base.IListingList<SavedReportSettingsListingObject>.GetEmptyList() { return this.GetEmptyList(); }
		
		public SavedReportSettingsListingList GetListFirstPage(SavedReportSettingsListingCriteria criteria)
		{
			SavedReportSettingsListingList lst = new SavedReportSettingsListingList();
			
			// record count
			int cnt = SavedReportSettingsCountCmd.GetTotalCount(criteria);
			// Integer division gives whole pages only. For example, 45 records with a page size of
			// 20 give 2 here, and the remainder check below raises it to 3.
			lst._totalPages = cnt / Constants.ListingPageSize;
			
			// With no matching records, the list is returned empty with current page 0 and total
			// pages 0, and no page fetch is made.
			if (cnt == 0)
			{
				lst.CurrentPage = 0;
				return lst;
			}
			// A partial last page counts as one more page.
			if (cnt % Constants.ListingPageSize > 0) lst._totalPages += 1;	
			
			// paging
			lst.IsReadOnly = false;

			// The shared criteria object is changed here, so after this call the caller's criteria
			// has FetchAll false and PageNum 1.
			criteria.FetchAll = false;
			criteria.PageNum = 1;
			// The rows are fetched into a separate list through the data portal and copied into a
			// fresh list, which carries the page counts computed above.
			SavedReportSettingsListingList recs = DataPortal.Fetch<SavedReportSettingsListingList>(criteria);
			lst.RaiseListChangedEvents = false;
			
			// Adding every row but the last with list-change events off, then the last with events
			// on, makes bound listeners get one change notification for the whole page instead of
			// one per row. If the fetch returns no rows, no event is raised.
			for (int i=0; i<recs.Count-1; i++) lst.Add(recs[i]);
			
			lst.RaiseListChangedEvents = true;			
			if (recs.Count > 0) lst.Add(recs[recs.Count - 1]);
			lst._currentPage = 1;
			
			lst.IsReadOnly = true;
			
			return lst;
		}
		
		IListingList<SavedReportSettingsListingObject> Renrenex.Rapid.Base.IListingList<SavedReportSettingsListingObject>.GetListFirstPage(Renrenex.Rapid.Base.IListingSearchCriteria criteria) 
		{ 
			// The explicit interface methods accept only this listing's own criteria type and
			// throw ArgumentException for any other criteria.
			if (!(criteria is SavedReportSettingsListingCriteria)) throw new ArgumentException("Invalid search criteria");
			return this.GetListFirstPage((SavedReportSettingsListingCriteria)criteria); 
		}
		
		/// <summary>
		/// The caller passes the total page count from an earlier first-page call and sets PageNum
		/// on the criteria. No recount is made, so records added or removed since then are not
		/// reflected in TotalPages.
		/// </summary>
		public SavedReportSettingsListingList GetListPage(int totalPage, SavedReportSettingsListingCriteria criteria)
		{
			criteria.FetchAll = false;
			SavedReportSettingsListingList recs = DataPortal.Fetch<SavedReportSettingsListingList>(criteria);
			// The current page is taken from the criteria as given. It is not checked against the
			// total page count.
			recs._currentPage = criteria.PageNum;
			recs._totalPages = totalPage;
			return recs;
		}
		
		IListingList<SavedReportSettingsListingObject> Renrenex.Rapid.Base.IListingList<SavedReportSettingsListingObject>.GetListPage(int totalPage, Renrenex.Rapid.Base.IListingSearchCriteria criteria) 
		{ 
			if (!(criteria is SavedReportSettingsListingCriteria)) throw new ArgumentException("Invalid search criteria");
			return this.GetListPage(totalPage, (SavedReportSettingsListingCriteria)criteria); 
		}
		
		/// <summary>
		/// Fetches every matching record in one call. CurrentPage and TotalPages stay at -1 on the
		/// returned list.
		/// </summary>
		public SavedReportSettingsListingList GetListAll(SavedReportSettingsListingCriteria criteria)
		{
			SavedReportSettingsListingList lst = new SavedReportSettingsListingList();
			
			lst.IsReadOnly = false;

			// The caller's criteria is changed to FetchAll true and keeps that value after the
			// call.
			criteria.FetchAll = true;
			SavedReportSettingsListingList recs = DataPortal.Fetch<SavedReportSettingsListingList>(criteria);
			lst.RaiseListChangedEvents = false;
			
			for (int i=0; i<recs.Count-1; i++) lst.Add(recs[i]);
			
			lst.RaiseListChangedEvents = true;			
			if (recs.Count > 0) lst.Add(recs[recs.Count - 1]);
			
			lst.IsReadOnly = true;
			
			return lst;
		}
		
		IListingList<SavedReportSettingsListingObject> Renrenex.Rapid.Base.IListingList<SavedReportSettingsListingObject>.GetListAll(Renrenex.Rapid.Base.IListingSearchCriteria criteria) 
		{ 
			if (!(criteria is SavedReportSettingsListingCriteria)) throw new ArgumentException("Invalid search criteria");
			return this.GetListAll((SavedReportSettingsListingCriteria)criteria); 
		}
		
		private SavedReportSettingsListingList() {}
		
		#endregion
		
		#region Data Access

		/// <summary>
		/// Populates the businessListingObject list from the database
		/// </summary>
		/// <param name="c">the retrieval criteria object specifying such things as paging</param>
		protected virtual void DataPortal_FetchBody(SavedReportSettingsListingCriteria c)
		{
			// Change events stay off during the database read and are turned back on at the end.
			// If the read throws, they stay off on this list.
			this.RaiseListChangedEvents = false;
			using (ConnectionManager cn = ConnectionManager.GetManager())
			{
				SqlConnection connection = cn.Connection;
				using (SqlCommand command = connection.CreateCommand())
				{	
					command.CommandType = CommandType.StoredProcedure;
				
					// paging
					if (!c.FetchAll)
					{
						// The paged procedure also takes @Page and @PageSize. The all-rows
						// procedure takes only the filter parameters, and those filter parameters
						// must match the count procedure's parameters so that counts and pages
						// agree.
						command.CommandText = "RPT_SavedReportSettings_ListRetrievePage";
						command.Parameters.Add(new SqlParameter("@Page", c.PageNum));
						command.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));					
						command.Parameters.AddWithValue("@SavedReportSettingsId", c.SavedReportSettingsId);
						command.Parameters.AddWithValue("@Name", c.Name);
						command.Parameters.AddWithValue("@Description", c.Description);
						command.Parameters.AddWithValue("@ReportType", c.ReportType);
						command.Parameters.AddWithValue("@LastModUserId", c.LastModUserId);
						// A null From date is passed as a null-valued parameter. A set date is
						// passed as its SmartDate DBValue, so the stored procedure receives the
						// database form of the date, including an empty SmartDate.
						command.Parameters.AddWithValue("@LastModDttmFrom", (c.LastModDttmFrom == null) ? c.LastModDttmFrom : c.LastModDttmFrom.Value.DBValue);
						command.Parameters.AddWithValue("@LastModDttmTo", (c.LastModDttmTo == null) ? c.LastModDttmTo : c.LastModDttmTo.Value.DBValue);
						command.Parameters.AddWithValue("@IsAutoSave", c.IsAutoSave);
					}
					else
					{
						command.CommandText = "RPT_SavedReportSettings_ListRetrieveAll";						
						command.Parameters.AddWithValue("@SavedReportSettingsId", c.SavedReportSettingsId);
						command.Parameters.AddWithValue("@Name", c.Name);
						command.Parameters.AddWithValue("@Description", c.Description);
						command.Parameters.AddWithValue("@ReportType", c.ReportType);
						command.Parameters.AddWithValue("@LastModUserId", c.LastModUserId);
						command.Parameters.AddWithValue("@LastModDttmFrom", (c.LastModDttmFrom == null) ? c.LastModDttmFrom : c.LastModDttmFrom.Value.DBValue);
						command.Parameters.AddWithValue("@LastModDttmTo", (c.LastModDttmTo == null) ? c.LastModDttmTo : c.LastModDttmTo.Value.DBValue);
						command.Parameters.AddWithValue("@IsAutoSave", c.IsAutoSave);
					}
					
					#region Fill Data
					
					using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
					{
						// Rows can be added only while the list is writable, and it is made
						// read-only again once the reader is exhausted.
						this.IsReadOnly = false;
						while (dr.Read()) 
						{
							SavedReportSettingsListingObject det = new SavedReportSettingsListingObject(dr);
							this.Add(det);
						}
						this.IsReadOnly = true;
					}
					
					#endregion				
				}
			}
			this.RaiseListChangedEvents = true;
		}

		private void DataPortal_Fetch(SavedReportSettingsListingCriteria c)
		{
			try
			{
				DataPortal_FetchBody(c);
			}
			#region Exception Handling
			catch (Exception ex)
			{
				// ServerReturnedException is rethrown unchanged. SQL errors go through the SQL
				// error parser, and any other error is wrapped in a ServerReturnedException that
				// keeps the original as its inner exception.
				if (ex is ServerReturnedException) throw ex;
				else if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else throw new ServerReturnedException(ex.Message, ex);
			}
			#endregion
		}
		
		/// <summary>
		/// Subclasses can override this to supply a different SQL error parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }
		
		#endregion	
		
		#region Listing Paging interface implementation

		///<remarks>
		/// Exposes RaiseListChangedEvents through the IListingList<T> interface
		///</remarks>
		bool Renrenex.Rapid.Base.IListingList<SavedReportSettingsListingObject>.RaiseListChangedEvents {
			get { return this.RaiseListChangedEvents; }
			set { this.RaiseListChangedEvents = value; }
		}

		bool System.Collections.Generic.ICollection<SavedReportSettingsListingObject>.IsReadOnly {
			get { return this.IsReadOnly; }
		}
		
		#endregion // Listing Paging interface implementation
	}
	
		#endregion


		#region SavedReportSettingsListingListCriteria

		/// <summary>
		/// Contains a subset of the fields used when editing Saved Report Settings data.
		/// The structure of the DataPortal methods allows this List to fetch minimal data required for display the list.
		/// It also allows paging in the list, so that a user may navigate through multiple result pages
		///</summary>
		[Serializable()]
		public class SavedReportSettingsListingCriteria : IListingSearchCriteria  
		{	
		#region List Retrieval Paging Properties		
		private int _pageNum;
		public int PageNum
		{
			get { return _pageNum; }
			set { _pageNum = value; }
		}
		
		private int _pageSize;
		public int PageSize
		{
			get { return _pageSize; }
		}
		
		private bool _fetchAll;		
		public bool FetchAll 
		{
			get { return _fetchAll; }
			set { _fetchAll = value; }
		}
		#endregion
		
		#region Search Criteria Initialization
		public SavedReportSettingsListingCriteria()
		{	
			// Page size is fixed from the constant and has no public setter. Clone copies it
			// directly through the field.
			this._pageSize = Constants.ListingPageSize;
		}
	
		/// <summary>
		/// Constructs an instance of SavedReportSettingsListingCriteria based on search criteria field values
		/// </summary>
		/// <param name="other">An instance of SavedReportSettingsListingSearchCriteria</param>
		public SavedReportSettingsListingCriteria(SavedReportSettingsListingSearchCriteria other)
		{
			// Paging fields are not copied from the search criteria, so PageNum starts at 0 and
			// FetchAll at false.
			_pageSize = Constants.ListingPageSize;
			_SavedReportSettingsId = other.SavedReportSettingsId;
			_Name = other.Name;
			_Description = other.Description;
			_ReportType = other.ReportType;
			_LastModUserId = other.LastModUserId;
			_LastModDttmFrom = other.LastModDttmFrom;
			_LastModDttmTo = other.LastModDttmTo;
			_IsAutoSave = other.IsAutoSave;
		}
		
		/// <summary>
		/// Clone this criteria
		/// </summary>
		/// <returns></returns>
		public SavedReportSettingsListingCriteria Clone()
		{
			// A shallow member-by-member copy of the criteria, paging state included, so a page
			// request can be changed without altering the source criteria.
			return new SavedReportSettingsListingCriteria()
			{
				PageNum = this.PageNum,
				_pageSize = this.PageSize,
				FetchAll = this.FetchAll,
				SavedReportSettingsId = this.SavedReportSettingsId,
				Name = this.Name,
				Description = this.Description,
				ReportType = this.ReportType,
				LastModUserId = this.LastModUserId,
				LastModDttmFrom = this.LastModDttmFrom,
				LastModDttmTo = this.LastModDttmTo,
				IsAutoSave = this.IsAutoSave
			};
		}
		
		IListingSearchCriteria Renrenex.Rapid.Base.IListingSearchCriteria.Clone() { return this.Clone(); }
		#endregion
		
		#region Search Criteria Properties
		#region From Base Table

		/// <summary>
		/// A UNIQUE identifier for each record saved to the database
		///</summary>		
		protected Nullable<Int32> _SavedReportSettingsId = null;
		/// <summary>
		/// A UNIQUE identifier for each record saved to the database
		///</summary>
		public Nullable<Int32> SavedReportSettingsId
		{
		    get							
 { return _SavedReportSettingsId; } 
			set { _SavedReportSettingsId = value;}
		}
		protected String _Name = String.Empty;
		/// <summary>
		/// Provide a name for the saved report settings
		///</summary>
		public String Name
		{
		    get							
 { return _Name; } 
			set { _Name = value;}
		}
		protected String _Description = String.Empty;
		/// <summary>
		/// Provide a detail description on the saved report settings
		///</summary>
		public String Description
		{
		    get							
 { return _Description; } 
			set { _Description = value;}
		}
		protected String _ReportType = String.Empty;
		/// <summary>
		/// Associate the saved report settings with a report
		///</summary>
		public String ReportType
		{
		    get							
 { return _ReportType; } 
			set { _ReportType = value;}
		}
		protected Nullable<Int32> _LastModUserId = null;
		/// <summary>
		/// General purpose column for confirming the User Account that last modified the record. - always non-time sensitive.
		///</summary>
		public Nullable<Int32> LastModUserId
		{
		    get							
 { return _LastModUserId; } 
			set { _LastModUserId = value;}
		}
		protected Nullable<SmartDate> _LastModDttmFrom = null;
		///<summary>
		/// General purpose column for system recording of when a record was last modified. Valid for save transactions only. - always non-time sensitive.
		///</summary>
		public Nullable<SmartDate> LastModDttmFrom
		{
		    get							
 { return _LastModDttmFrom; } 
			set { _LastModDttmFrom = value;}
		}
		protected Nullable<SmartDate> _LastModDttmTo = null;
		///<summary>
		/// General purpose column for system recording of when a record was last modified. Valid for save transactions only. - always non-time sensitive.
		///</summary>
		public Nullable<SmartDate> LastModDttmTo
		{
		    get							
 { return _LastModDttmTo; } 
			set { _LastModDttmTo = value;}
		}
		protected Nullable<Boolean> _IsAutoSave = null;
		/// <summary>
		/// Identity if save settings is automatically saved via the screen function
		///</summary>
		public Nullable<Boolean> IsAutoSave
		{
		    get							
 { return _IsAutoSave; } 
			set { _IsAutoSave = value;}
		}
		#endregion

		#endregion
	}
		#endregion
	
	
		#region SavedReportSettingsCountCmd

		[Serializable()]
		internal class SavedReportSettingsCountCmd : RenrenexCommandBase
		{
			/// <summary>
			/// Holds the count read from the first column of the first row of the count procedure.
			/// </summary>
			private int _totalCount = 0;
			
			private SavedReportSettingsListingCriteria criteria;
			
			/// <summary>
			/// Used by UI to determin authorization to execute command
			///</summary>
			public static bool CanExecuteCommand()
			{
				// Execution is always allowed.
				return true;
			}
			
			/// <summary>
			/// Gets the count returned from the server
			///</summary>
			public int TotalCount { get { return _totalCount; } }
			
			/// <summary>
			/// Runs the count command through the data portal and returns the count from the
			/// command object that the portal returns.
			/// </summary>
			public static int GetTotalCount(SavedReportSettingsListingCriteria criteria)
			{
				SavedReportSettingsCountCmd cmd = new SavedReportSettingsCountCmd();
				cmd.criteria = criteria;
				cmd = Csla.DataPortal.Execute<SavedReportSettingsCountCmd>(cmd);
				return cmd.TotalCount;
			}
			
			#region Server-side Code
			
			private SavedReportSettingsCountCmd() {}

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cn = ConnectionManager.GetManager())
				{
					SqlConnection connection = cn.Connection;
					using (SqlCommand command = connection.CreateCommand())
					{
						command.CommandType = CommandType.StoredProcedure;

						command.CommandText = "RPT_SavedReportSettings_ListGetTotalCount";
						command.Parameters.AddWithValue("@SavedReportSettingsId", criteria.SavedReportSettingsId);
						command.Parameters.AddWithValue("@Name", criteria.Name);
						command.Parameters.AddWithValue("@Description", criteria.Description);
						command.Parameters.AddWithValue("@ReportType", criteria.ReportType);
						command.Parameters.AddWithValue("@LastModUserId", criteria.LastModUserId);
						command.Parameters.AddWithValue("@LastModDttmFrom", (criteria.LastModDttmFrom == null) ? criteria.LastModDttmFrom : criteria.LastModDttmFrom.Value.DBValue);
						command.Parameters.AddWithValue("@LastModDttmTo", (criteria.LastModDttmTo == null) ? criteria.LastModDttmTo : criteria.LastModDttmTo.Value.DBValue);
						command.Parameters.AddWithValue("@IsAutoSave", criteria.IsAutoSave);
						
						using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
						{
							// The count procedure is expected to return at least one row. The
							// result of Read is not checked before the first column is read.
							dr.Read();
							_totalCount = dr.GetInt32(0);
						}
					}
				}
			}
			
			#endregion
			
		}
		
		#endregion


	#region SavedReportSettingsListingObject

	[Serializable()]
	public class SavedReportSettingsListingObject : GenSavedReportSettingsListingObject
	{
	
		#region Constructors
		/// <summary>
		/// Initialize the object from the business entity
		/// </summary>
		/// <param name="o">Saved Report Settings</param>
		public SavedReportSettingsListingObject(SavedReportSettings o) : base (o) {}
		
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SavedReportSettingsListingObject() {}
		
		/// <summary>
		/// Initialize the listing object from a NullableDataReader
		/// </summary>
		/// <param name="dr"></param>
		internal SavedReportSettingsListingObject(NullableDataReader dr) : base (dr) {}
		#endregion
	}
	#endregion
}
