using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is a generated <see cref="ItemsPricesList"/> business object. 
	/// </summary>
	/// <remarks>
	/// The items of the <see cref="ItemsPricesList"/> collection.
	/// </remarks>
    [Serializable]
    public class ItemsPricesList : GenItemsPricesList
    {
		#region Business Methods

        public ItemsPricesList() { /* Require use of factory methods */ }

		#endregion

        #region Data Access

        #region Common Factory Methods

        /// <summary>
        /// Factory method. Creates a new <see cref="ItemsPricesList"/> collection.
        /// </summary>
        /// <returns>A reference to the created <see cref="ItemsPricesList"/> collection.</returns>
        internal static ItemsPricesList NewItemsPricesList()
        {
            return new ItemsPricesList();
        }

        internal static ItemsPricesList GetItemsPricesList(NullableDataReader dr)
        {
            var itemsPricesList = new ItemsPricesList();
            itemsPricesList.Fetch(dr);
            return itemsPricesList;
        }

        public decimal? GetPrice(int prodId, int pricingSchemeId)
        {
            // Only the first row that matches is used, and null means either no row or a row with
            // no price.
            var i = this.Where(x => x.PricingSchemeId == pricingSchemeId && x.ProdId == prodId).FirstOrDefault();
			if(i != null)
				return i.UnitPrice;
			else
				return null;
        }

        #endregion
        #endregion

	    public static ItemsPricesList GetFromStoredProcedure(IEnumerable<int> prodIds)
	    {
            // The ids are packed into bytes by SQLIntListCreator before they go into the command.
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(SQLIntListCreator.GetList(prodIds));
            // Execute returns the command that was run, whose list holds the result, so cmd must
            // be reassigned.
            cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
	    }

        [Serializable]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(byte[] ProdIds) : base(ProdIds) { }
        }
	}
}
