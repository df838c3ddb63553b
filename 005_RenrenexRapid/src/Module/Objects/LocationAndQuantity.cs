namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// A quantity at a location and sublocation. A class, so the quantity can be reduced in place
    /// while a stock transfer is built up.
    /// </summary>
    public class LocationAndQuantity
    {
        private LocationStruct location;
        private decimal quantity;

        public LocationAndQuantity(LocationStruct location, decimal quantity)
        {
            this.location = location;
            this.quantity = quantity;
        }

        public LocationStruct Location
        {
            get { return location; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
    }
}
