/*
 * Defines a cost record for an item batch and the list that holds such records. The record can be
 * made empty or read from a data reader row, and its Cost property picks one of three stored costs
 * according to the costing method. The list is read row by row from a reader, or loaded for one
 * product by running a command object through the CSLA DataPortal and taking back the list the
 * command carries.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ItemCostsBatch : GenItemCostsBatch
    {
        /// <summary>
        /// Lazily created shared instance; it is built with the protected constructor on first read
        /// of SecurityInstance and then reused.
        /// </summary>
        protected static ItemCostsBatch securityInstance;
        public static ItemCostsBatch SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ItemCostsBatch();
                return securityInstance;
            }
        }

        internal static ItemCostsBatch NewItemCostsBatch()
        {
            return new ItemCostsBatch();
        }

        internal static ItemCostsBatch GetItemCostsBatch(NullableDataReader dr)
        {

            return new ItemCostsBatch(dr);
        }

        protected ItemCostsBatch()
        {
        }
        protected ItemCostsBatch(NullableDataReader dr) : base(dr) { }

        /// <summary>
        /// Returns AverageCost, LastPurchaseCost or ManualCost according to CostingMethod; any
        /// other CostingMethod value yields null rather than a default cost.
        /// </summary>
        public decimal? Cost
        {
            get
            {
                switch(CostingMethod)
                {
                    case (int)EnumCostingMethod.Enums.MovingAverage:
                        return AverageCost;
                    case (int)EnumCostingMethod.Enums.LastPurchase:
                        return LastPurchaseCost;
                    case (int)EnumCostingMethod.Enums.Manual:
                        return ManualCost;
                    default:
                        return null;
                }
            }
        }
    }
    [Serializable]
    public class ItemCostsBatchList : GenItemCostsBatchList
    {
        internal static ItemCostsBatchList NewItemCostsBatchList()
        {
            return new ItemCostsBatchList();
        }


        internal static ItemCostsBatchList GetItemCostsBatchList(NullableDataReader dr)
        {
            ItemCostsBatchList result = new ItemCostsBatchList();
            result.Fetch(dr);
            return result;
        }

        public ItemCostsBatchList()
        {

        }

        /// <summary>
        /// A null ProdId returns null without touching the DataPortal, so callers must handle a
        /// null list as well as an empty one.
        /// </summary>
        public static ItemCostsBatchList GetFromStoredProcedure(byte[] ProdId)
        {
            if (ProdId == null)
                return null;
            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(ProdId);
            // DataPortal.Execute returns the command instance that ran, which can be a different
            // object from the one passed in, so the result is assigned back before its list is
            // read.
            command = DataPortal.Execute(command);
            return command.list;
        }

        [Serializable]
        public class GetFromStoredProcedureCommand : GenItemCostsBatchList.GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(byte[] ProdId)
                : base(ProdId)
            {
            }
        }
    }
}
