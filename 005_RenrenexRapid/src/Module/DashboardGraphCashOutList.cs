using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: DashboardGraphCashOutList

	/// <summary>
	///  This is a public <see cref="DashboardGraphCashOutList"/> business object.
	///  This class is an root collection.
	/// </summary>
	/// <remarks>
	///  The Items of the collection are <see cref="DashboardGraphCashOut"/> objects.
	/// </remarks>
	[Serializable()]
	public partial class DashboardGraphCashOutList : GenDashboardGraphCashOutList
	{
	    #region Constructors (Factory)
		/// <summary>
		/// Factory constructor
		/// </summary>
	    internal static DashboardGraphCashOutList NewDashboardGraphCashOutList()
		{
			// Returns an empty list; no database call is made.
			return new DashboardGraphCashOutList();
		}

		/// <summary>
		/// Reads every remaining row of the reader into one new list.
		/// </summary>
		internal static DashboardGraphCashOutList GetDashboardGraphCashOutList(NullableDataReader dr)
		{
			DashboardGraphCashOutList obj = new DashboardGraphCashOutList();
			obj.Fetch(dr);
			return obj;
		}
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <remarks>
		/// Use factory methods and do not use direct creation.
		/// </remarks>
		public DashboardGraphCashOutList()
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
		public static DashboardGraphCashOutList GetFromStoredProcedure( System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, byte[] PoStatus)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, PoStatus);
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
		public partial class GetFromStoredProcedureCommand : GenDashboardGraphCashOutList.GenGetFromStoredProcedureCommand 
		{
			public GetFromStoredProcedureCommand( System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, byte[] PoStatus):base(FromDate, ToDate, GroupBy, PoStatus)
			{
			}
	   }
		#endregion
    }	 // End of DashboardGraphCashOutList
	
    #endregion // End of Class DashboardGraphCashOutList
} // End of namespace
