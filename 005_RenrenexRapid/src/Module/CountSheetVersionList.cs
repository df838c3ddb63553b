/*
 * Concrete version list with factories. GetCountSheetVersionList builds a list from an open
 * reader, and GetFromStoredProcedure runs the inherited command through the data portal to load
 * one sheet's versions.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CountSheetVersionList (editable child list).<br/>
    /// </summary>
    /// <remarks>This list is a list of Versions.</remarks>
	[Serializable]
	public class CountSheetVersionList : GenCountSheetVersionList
	{
		#region Contructors and Factory methods

		internal static CountSheetVersionList NewCountSheetVersionList()
		{
			return new CountSheetVersionList();
		}

		public CountSheetVersionList()
		{ }
		
		internal static CountSheetVersionList GetCountSheetVersionList(NullableDataReader dr)
		{
			CountSheetVersionList list = new CountSheetVersionList();
			list.Fetch(dr);
			return list;
		}
		
        public static CountSheetVersionList GetFromStoredProcedure(int? CountSheetId)
		{
			GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CountSheetId);
			// DataPortal.Execute returns the command it ran, which can be a different instance
			// from the one passed in, so the list is read from the returned object.
			command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
			return command.list;
		}

        [Serializable()]
        public class GetFromStoredProcedureCommand : GenCountSheetVersionList.GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(int? CountSheetId) : base(CountSheetId) { }
        }
		#endregion
	}
}
