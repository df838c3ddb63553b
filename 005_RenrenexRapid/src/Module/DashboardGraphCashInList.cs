using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: DashboardGraphCashInList

	/// <summary>
	///  This is a public <see cref="DashboardGraphCashInList"/> business object.
	///  This class is an root collection.
	/// </summary>
	/// <remarks>
	///  The Items of the collection are <see cref="DashboardGraphCashIn"/> objects.
	/// </remarks>
	[Serializable()]
	public partial class DashboardGraphCashInList : GenDashboardGraphCashInList
	{
	    #region Constructors (Factory)
		/// <summary>
		/// Factory constructor
		/// </summary>
	    internal static DashboardGraphCashInList NewDashboardGraphCashInList()
		{
			// Returns an empty list; no database call is made.
			return new DashboardGraphCashInList();
		}

		/// <summary>
		/// Reads every remaining row of the reader into one new list.
		/// </summary>
		internal static DashboardGraphCashInList GetDashboardGraphCashInList(NullableDataReader dr)
		{
			DashboardGraphCashInList obj = new DashboardGraphCashInList();
			obj.Fetch(dr);
			return obj;
		}
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <remarks>
		/// Use factory methods and do not use direct creation.
		/// </remarks>
		public DashboardGraphCashInList()
				{
					//
					//	Use factory methods and do not use direct creation.
					//

				}
		#endregion

		#region Constructors (Factory)

		/// <summary>
		///  Factory method - creates a collection containing all the rows from the database.
		/// </summary>
		/// <returns>An Instance of this class.</returns>
		public static DashboardGraphCashInList GetFromStoredProcedure( System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, byte[] SoStatus)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus);
			// DataPortal.Execute returns the executed command, which may be a different object
			// from the one passed in, so the result must be read from its return value.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			// Holds whatever the procedure returned; an empty result gives an empty list, not
			// null.
			return cmd.list;
		}
		#endregion

		#region Nested classes

		/// <summary>
		///  Nested class GetFromStoredProcedureCommand is implemented for executing a stored procedure
		///  and populating the business objects.
		/// </summary>
		[Serializable()]
		public partial class GetFromStoredProcedureCommand : GenDashboardGraphCashInList.GenGetFromStoredProcedureCommand 
		{
			public GetFromStoredProcedureCommand( System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, byte[] SoStatus):base(FromDate, ToDate, GroupBy, SoStatus)
			{
			}
	   }
		#endregion
    }	 // End of DashboardGraphCashInList
	
    #endregion // End of Class DashboardGraphCashInList
} // End of namespace
