/*
 * Builds lists of batch records, either empty, filled from an open data reader, or returned by a
 * command run through the data portal. GetFromStoredProcedure rejects bad input before any portal
 * call and otherwise hands back the list carried by the executed command.
 */
using System;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;
using Csla.Validation;
using System.Reflection;
namespace Renrenex.Rapid.Module
{
	#region ItemPriceBatchList class

	[Serializable]
	public class ItemPriceBatchList : GenItemPriceBatchList
	{
        #region Factory Methods
        internal static ItemPriceBatchList NewItemPriceBatchList()
        {
            return new ItemPriceBatchList();
        }

	    internal static ItemPriceBatchList GetItemPriceBatchList(NullableDataReader dr)
        {
            ItemPriceBatchList inst = new ItemPriceBatchList();
            inst.Fetch(dr);
            return inst;
        }
        #endregion

		#region Constructor

		public ItemPriceBatchList()
        {

        }

		#endregion

        public static ItemPriceBatchList GetFromStoredProcedure(byte[] ProdId, int? PricingSchemeId)
        {
            // For example, a null product id, or a scheme id that is null, 0 or -2, returns null
            // without touching the data portal, so callers must handle a null list as well as an
            // empty one.
            if ((ProdId == null) || !PricingSchemeId.HasValue || (PricingSchemeId.Value <= 0))
            {
                return null;
            }

            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(ProdId, PricingSchemeId);
            // The portal returns the executed command, which can be a different object from the
            // one passed in, so the result is read from the returned reference.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            return command.list;
        }

        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(byte[] ProdId, int? PricingSchemeId)
                : base(ProdId, PricingSchemeId)
            {

            }
        }

    }

	#endregion // ItemPriceBatchList class

}
