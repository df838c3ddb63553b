using System;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// VendorVersionList (Read Only list).<br/>
	/// This is a generated base class of <see cref="VendorVersionList"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of the collection are <see cref="VendorVersion"/> objects.
	/// </remarks>

	[Serializable()]
	public class VendorVersionList : GenVendorVersionList
	{
		#region Factory Methods

		internal static VendorVersionList NewVendorVersionList()
		{
			return new VendorVersionList();
		}

		internal static VendorVersionList GetVendorVersionList(NullableDataReader dr)
		{
			VendorVersionList obj = new VendorVersionList();
			obj.Fetch(dr);
			return obj;
		}

		public VendorVersionList()
		{
			/* Require use of factory method */
		}

	    /// <summary>
	    /// A null VendorId is passed through unchanged to the command.
	    /// </summary>
	    public static VendorVersionList GetFromStoredProcedure(int? VendorId)
	    {
	    	var command = new GetFromStoredProcedureCommand(VendorId);
	    	// The list is read from the command the data portal returns. That may not be the
	    	// instance passed in, so the variable is reassigned.
	    	command = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(command);
	    
	    	return command.list;
		}

		#endregion
		
		#region Nested Classes
		[Serializable()]
		public class GetFromStoredProcedureCommand: GenVendorVersionList.GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(int? VendorId)
				: base(VendorId)                                  
			{ }
		}
		#endregion
	}
}
