/*
 * Loads the versions of a work order as an editable child list, either from an open reader its
 * owner passes in or by running a data portal command keyed by work order id.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// WorkOrderVersionList (editable child list).<br/>
    /// </summary>
    /// <remarks>This list is a list of Versions.</remarks>
	[Serializable]
	public class WorkOrderVersionList : GenWorkOrderVersionList
	{
		#region Contructors and Factory methods

		public WorkOrderVersionList()
		{ }
		
		/// <summary>
		/// The list is filled from the reader's current rows before it is returned.
		/// </summary>
		internal static WorkOrderVersionList GetWorkOrderVersionList(NullableDataReader dr)
		{
			WorkOrderVersionList list = new WorkOrderVersionList();
			list.Fetch(dr);
			return list;
		}
		
        public static WorkOrderVersionList GetFromStoredProcedure(int? WorkOrderId)
		{
			GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(WorkOrderId);
			// Execute hands back the executed command, so its list field is read from that
			// returned instance.
			command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
			return command.list;
		}

        [Serializable()]
        public class GetFromStoredProcedureCommand : GenWorkOrderVersionList.GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(int? WorkOrderId) : base(WorkOrderId) { }
        }
		#endregion
	}
}
