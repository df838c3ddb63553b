using System;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// An item at a location and sublocation. A struct with value equality, so it can be used as a
    /// dictionary or set key: two values are equal when item, location and sublocation match.
    /// </summary>
    [Serializable]
    public struct ItemAndLocation
    {
        private int prodId;
        private int locationId;
        private string sublocation;

        public ItemAndLocation(int prodId, int locationId, string sublocation)
        {
            this.prodId = prodId;
            this.locationId = locationId;
            this.sublocation = sublocation;
        }

        public ItemAndLocation(ItemQuantityLocation iql)
            : this(iql.ProdId, iql.LocationId, iql.Sublocation)
        {
        }

        public int ProdId
        {
            get { return prodId; }
            set { prodId = value; }
        }

        public int LocationId
        {
            get { return locationId; }
            set { locationId = value; }
        }

        public string Sublocation
        {
            get { return sublocation; }
            set { sublocation = value; }
        }

        public string GetItemName()
        {
            return ItemCacheListManager.Instance.GetItemName(prodId);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ItemAndLocation))
                return false;
            ItemAndLocation other = (ItemAndLocation)obj;
            return prodId == other.prodId && locationId == other.locationId && string.Equals(sublocation, other.sublocation);
        }

        public override int GetHashCode()
        {
            return prodId ^ (locationId << 16) ^ (sublocation == null ? 0 : sublocation.GetHashCode());
        }
    }

    /// <summary>
    /// An item with an optional location, handed to the background load of an item's stock
    /// summary.
    /// </summary>
    public class ItemAndOptionalLocation
    {
        private readonly int prodId;
        private readonly int? locationId;

        public ItemAndOptionalLocation(int prodId, int? locationId)
        {
            this.prodId = prodId;
            this.locationId = locationId;
        }

        public int ProdId
        {
            get { return prodId; }
        }

        public int? LocationId
        {
            get { return locationId; }
        }
    }

    /// <summary>
    /// The quantity of an item at a location and sublocation.
    /// </summary>
    [Serializable]
    public class ItemQuantityLocation
    {
        private int prodId;
        private int locationId;
        private string sublocation;
        private decimal quantity;

        public int ProdId
        {
            get { return prodId; }
            set { prodId = value; }
        }

        public int LocationId
        {
            get { return locationId; }
            set { locationId = value; }
        }

        public string Sublocation
        {
            get { return sublocation; }
            set { sublocation = value; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
    }
}
