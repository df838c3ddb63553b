/*
 * Wraps the generated order history list with factory methods and with a static fetch that runs a
 * command through the CSLA DataPortal for an optional product id and returns the list the command
 * filled.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
	[Serializable]
	public class ItemOrderHistoryList : GenItemOrderHistoryList
		{
		#region Constructors
		internal static ItemOrderHistoryList NewItemOrderHistoryList()
			{
			return new ItemOrderHistoryList();
			}

		internal static ItemOrderHistoryList GetItemOrderHistoryList(NullableDataReader dr)
			{
			ItemOrderHistoryList list = new ItemOrderHistoryList();
			list.Fetch(dr);
			return list;
			}

		public ItemOrderHistoryList():base()
			{
			}

		#endregion
		#region CriteriaObject

		/// <summary>
		/// ProdId is passed unchanged to the generated base command, including when it is null.
		/// </summary>
		public static ItemOrderHistoryList GetFromStoredProcedure(int? ProdId)
			{
			GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(ProdId);
			command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
			return command.list;
			}

		[Serializable]
		public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
			{
			public GetFromStoredProcedureCommand(int? ProdId)
				: base(ProdId)
				{}
			}
		#endregion
		}
	}
