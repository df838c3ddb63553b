/*
 * Loads the version list for one sales order. GetFromStoredProcedure wraps the order id in a
 * nested command, runs it through the CSLA data portal, and returns the list the command filled.
 * Internal factories also create the list empty or from a reader.
 */
using System;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Core;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	// ReSharper disable once UnusedMember.Global
	public partial class SalesOrderVersionList : GenSalesOrderVersionList
	{
		#region Static Factory Methods

		internal static SalesOrderVersionList NewSalesOrderVersionList()
		{
			return new SalesOrderVersionList();
		}

		internal static SalesOrderVersionList GetSalesOrderVersionList(NullableDataReader dr)
		{
			var ret = new SalesOrderVersionList();
			ret.Fetch(dr);
			return ret;
		}

		#endregion
	}

	// Business and Data Access Logic
	partial class SalesOrderVersionList
	{
		public SalesOrderVersionList() { }

		#region Commands

		/// <summary>
		/// The new modifier hides the generated nested command, so the factory below uses this
		/// subclass.
		/// </summary>
		[Serializable()]
		public new class GetFromStoredProcedureCommand : GenSalesOrderVersionList.GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(int? SalesOrderId)
				: base(SalesOrderId) {}
		}

		#endregion

		public static SalesOrderVersionList GetFromStoredProcedure(System.Nullable<int> SalesOrderId)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(SalesOrderId);
			cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			// The portal may return a different command instance, so the list is read from the
			// returned one.
			return cmd.list;
		}
	}
}
