using System;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Entity kinds used by EntityTypeInfo
    /// </summary>
    public class EnumEntities
    {
        /// <summary>
        /// Adding a member requires matching cases in each EntityTypeInfo switch, or lookups for it
        /// throw.
        /// </summary>
        public enum Enum
        {
            Product, Customer, Vendor, Location, LocationWithPicked, ItemTaxCode, OrderTaxCode, Category, PaymentTerms, PricingScheme, User, Language
        }
    }
}
