/*
 * Two per-instance caches keyed by product id that load item data from stored procedures on
 * demand. ItemPriceCache holds unit prices for one pricing scheme; ItemCostsCache holds whole cost
 * records. A single-id lookup fetches that id only when it is absent. Load methods fetch a batch
 * and merge it in, while Update methods first drop ids already cached so only new ones are
 * fetched. The outer getters (GetPrice, GetCost and the like) log any exception through log4net
 * and return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Prices are loaded only for the scheme given at construction. Changing PricingSchemeId later
    /// does not clear prices that are already cached.
    /// </summary>
    public class ItemPriceCache
    {
        /// <summary>
        /// Values are nullable, so an entry can hold null. GetPriceFromDb returns such a null
        /// without another database call, since only a missing key triggers a fetch.
        /// </summary>
        Dictionary<int, decimal?> _Prices;
        int _PricingSchemeId;
        

        public Dictionary<int, decimal?> Prices
        {
            get { return _Prices; }
            set { _Prices = value; }
        }

        public int PricingSchemeId
        {
            get { return _PricingSchemeId; }
            set { _PricingSchemeId = value; }
        }




        public ItemPriceCache(int pricingSchemeId)
        {
            this._PricingSchemeId = pricingSchemeId;
            this._Prices = new Dictionary<int, decimal?>();
        }

        public decimal? GetPriceFromDb(int id)
        {
            // Cache miss: fetch just this id, passed as a one-element list.
            if (!_Prices.ContainsKey(id))
            {
                List<int> ids = new List<int>();
                ids.Add(id);
                ItemPriceBatchList list = ItemPriceBatchList.GetFromStoredProcedure(SQLIntListCreator.GetList(ids), this._PricingSchemeId);
                InitPriceFor(list);
            }

            // Checked again because the procedure may return no row for the id. In that case null
            // is returned and nothing is cached, so the next call queries the database again.
            if (!_Prices.ContainsKey(id))
                return null;

            return _Prices[id];
        }

        public void LoadItemPrice(IEnumerable<int> items)
        {
            // Ids that are already cached are fetched again and overwritten by InitPriceFor.
            ItemPriceBatchList list = ItemPriceBatchList.GetFromStoredProcedure(SQLIntListCreator.GetList(items), this._PricingSchemeId);
            InitPriceFor(list);
        }

        public void UpdateItemPrice(IEnumerable<int> items)
        {
            // GetNewItems yields only ids missing from _Prices. A null argument yields an empty
            // sequence rather than throwing.
            LoadItemPrice(GetNewItems(items));
        }

        IEnumerable<int> GetNewItems(IEnumerable<int> items)
        {
            if (items != null)
            {
                foreach (int item in items)
                {
                    if (!_Prices.ContainsKey(item))
                        yield return item;
                }
            }
        }

        private void InitPriceFor(ItemPriceBatchList list)
        {
            if (list == null)
                return;
            foreach (ItemPriceBatch batch in list)
            {
                // Indexer assignment, so a product repeated in the batch, or one already cached,
                // ends up with the last price written.
                _Prices[batch.ProdId] = batch.UnitPrice;
            }
        }
        /// <summary>
        /// One logger per class, named after the declaring type.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Same lookup as GetPriceFromDb, but any exception, such as a database failure, is logged
        /// and becomes null. Callers therefore cannot tell a failure from a missing price.
        /// </summary>
        public decimal? GetPrice(int id)
        {
            try
            {


                return GetPriceFromDb(id);


            }
            catch (Exception e)
            {
                log.Error(e);

            }

            return null;
        }

    }

    /// <summary>
    /// Follows the same on-demand pattern without a pricing scheme. It stores whole ItemCostsBatch
    /// records, so one record serves every cost getter below.
    /// </summary>
    public class ItemCostsCache
    {
        /// <summary>
        /// Public field, so callers can read or change entries directly, bypassing the fetch logic.
        /// </summary>
        public Dictionary<int, ItemCostsBatch> itemCosts;

        public ItemCostsCache()
        {
            itemCosts = new Dictionary<int, ItemCostsBatch>();
        }

        public ItemCostsBatch GetItemCosts(int id)
        {
            if (!itemCosts.ContainsKey(id))
            {
                List<int> ids = new List<int>();
                ids.Add(id);
                ItemCostsBatchList list = ItemCostsBatchList.GetFromStoredProcedure(SQLIntListCreator.GetList(ids));
                InitCostsFor(list);
            }

            // No row for the id: return null and cache nothing, so later calls query again.
            if (!itemCosts.ContainsKey(id))
                return null;

            return itemCosts[id];
        }

        public void LoadItemCosts(IEnumerable<int> items)
        {
            ItemCostsBatchList list = ItemCostsBatchList.GetFromStoredProcedure(SQLIntListCreator.GetList(items));
            InitCostsFor(list);
        }

        public void UpdateItemCosts(IEnumerable<int> items)
        {
            LoadItemCosts(GetNewItems(items));
        }

        IEnumerable<int> GetNewItems(IEnumerable<int> items)
        {
            if (items != null)
            {
                foreach (int item in items)
                {
                    if (!itemCosts.ContainsKey(item))
                        yield return item;
                }
            }
        }

        private void InitCostsFor(ItemCostsBatchList list)
        {
            if (list == null)
                return;
            foreach (ItemCostsBatch batch in list)
            {
                // For a ProdId repeated in the batch, the last record wins.
                itemCosts[batch.ProdId] = batch;
            }
        }
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int? GetCostingMethod(int id)
        {
            try
            {
                // GetItemCosts returns null when the id is not found. Reading CostingMethod from
                // that null throws, and the catch logs the exception and returns null.
                ItemCostsBatch ret = GetItemCosts(id);
                return ret.CostingMethod;
            }
            catch (Exception e)
            {
                log.Error(e);

            }
            return null;
        }

        public decimal? GetCost(int id)
        {
            try
            {
                ItemCostsBatch ret = GetItemCosts(id);
                return ret.Cost;
            }
            catch (Exception e)
            {
                log.Error(e);
                
            }
            return null;
        }

        /// <summary>
        /// Each getter reads one field of the same cached record, and a single fetch fills all
        /// fields. For example, calling GetCost and then GetAverageCost for id 5 hits the database
        /// once.
        /// </summary>
        public decimal? GetManualCost(int id)
        {
            try
            {
                ItemCostsBatch ret = GetItemCosts(id);
                return ret.ManualCost;
            }
            catch (Exception e)
            {
                log.Error(e);
               
            }
            return null;
        }

        public decimal? GetAverageCost(int id)
        {
            try{
                ItemCostsBatch ret = GetItemCosts(id);
                return ret.AverageCost;
            }
            catch (Exception e)
            {
                log.Error(e);

            }
            return null;

        }

        public decimal? GetLastPurchaseCost(int id)
        {
            try{
                ItemCostsBatch ret = GetItemCosts(id);
                return ret.LastPurchaseCost;
            }
            catch (Exception e)
            {
                log.Error(e);
             
            }
            return null;
        }
    }
}
