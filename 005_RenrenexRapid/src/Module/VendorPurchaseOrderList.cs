using System;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// VendorPurchaseOrderList (Read Only list).<br/>
	/// This is a generated base class of <see cref="VendorPurchaseOrderList"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of the collection are <see cref="VendorPurchaseOrder"/> objects.
	/// </remarks>

	[Serializable()]
	public class VendorPurchaseOrderList : GenVendorPurchaseOrderList
	{
		#region Factory Methods

		internal static VendorPurchaseOrderList NewVendorPurchaseOrderList()
		{
			return new VendorPurchaseOrderList();
		}

		internal static VendorPurchaseOrderList GetVendorPurchaseOrderList(NullableDataReader dr)
		{
			VendorPurchaseOrderList obj = new VendorPurchaseOrderList();
			obj.Fetch(dr);
			return obj;
		}

		public VendorPurchaseOrderList()
		{
			/* Require use of factory method */
		}

	    /// <summary>
	    /// A null VendorId is passed through unchanged to the command.
	    /// </summary>
	    public static VendorPurchaseOrderList GetFromStoredProcedure(int? VendorId)
	    {
	    	var command = new GetFromStoredProcedureCommand(VendorId);
	    	// The list is read from the command the data portal returns. That may be a different
	    	// instance from the one passed in, so the local variable is reassigned.
	    	command = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(command);
	    
	    	return command.list;
		}

		#endregion
		
		#region Nested Classes
		[Serializable()]
		public class GetFromStoredProcedureCommand: GenVendorPurchaseOrderList.GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(int? VendorId)
				: base(VendorId)                                  
			{ }
		}
		#endregion
	}
}
