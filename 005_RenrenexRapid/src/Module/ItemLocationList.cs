/*
 * List of item locations with a default location id attached. GetFromStoredProcedure executes a
 * nested command through the data portal and copies the command's default location onto the list
 * it returns.
 */
namespace Renrenex.Rapid.Module
{
	using System;

	[Serializable()]
	public class ItemLocationList : GenItemLocationList {

		#region Additional properties
		/// <summary>
		/// Filled only by GetFromStoredProcedure; lists built through the other factories leave it
		/// null.
		/// </summary>
		protected int? _DefaultLocationId;
		#endregion
		
		internal static ItemLocationList NewItemLocationList()
		{
			return new ItemLocationList();
		}
		
		internal static ItemLocationList GetItemLocationList(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			ItemLocationList obj = new ItemLocationList();
			obj.Fetch(dr);
			return obj;
		}
		
		public ItemLocationList () : base () {}
		
		#region Additional properties
		public int? DefaultLocationId {
			get { return _DefaultLocationId; }
			set { _DefaultLocationId = value; }
		}
		#endregion
		
		/// <summary>
		/// The default location id comes back on the command rather than inside the list, so it is
		/// copied across after execution. The list is taken from the command the portal returns.
		/// </summary>
		public static ItemLocationList GetFromStoredProcedure(int? ProdId) 
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(ProdId);
			cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			cmd.list.DefaultLocationId = cmd.DefaultLocationId; 
			return cmd.list;
		}

		[Serializable()]
		public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand 
		{
			/// <summary>
			/// Only forwards the product id to the generated base command, which does the actual
			/// fetch.
			/// </summary>
			public GetFromStoredProcedureCommand(int? ProdId) : base(ProdId) {}
		}
	}
}
