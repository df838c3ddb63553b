/*
 * Maps each entity kind to three things: a Type from the Module namespace, a shared display data
 * source manager, and a filtered cache list. Each lookup is a switch over EnumEntities.Enum that
 * throws NotImplementedException for any kind it has no case for. The three methods cover
 * different sets of kinds, so callers must only pass kinds that the chosen method handles.
 * Filtered cache lists are built lazily, once per kind, and kept in a static dictionary, so every
 * later request for that kind gets the same instance.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Contains generic entity functionality, meant to replace all if-else types events with a more logical approach.
    /// </summary>
    public class EntityTypeInfo
    {
        /// <summary>
        /// Can return null instead of a type: User, Customer and Vendor all give null. Callers must
        /// therefore handle null as well as the exception. Product and Category have no case and
        /// reach the throw.
        /// </summary>
        public static Type GetEntityForm(EnumEntities.Enum e)
        {    
            switch (e)
            {
                // Both location kinds map to the same type. They differ only in which filter their
                // cache list gets.
                case EnumEntities.Enum.Location:
                case EnumEntities.Enum.LocationWithPicked:
                    {
                        return typeof(Module.FmLocation);
                    }
                case EnumEntities.Enum.ItemTaxCode:
                    {
                        return typeof(Module.FmProductTaxCode);
                    }
                case EnumEntities.Enum.OrderTaxCode:
                    {
                        return typeof(Module.FmOrderTaxCode);
                    }
                case EnumEntities.Enum.PaymentTerms:
                    {
                        return typeof(Module.FmPaymentTerms);
                    }
                case EnumEntities.Enum.PricingScheme:
                    {
                        return typeof(Module.FmPricingScheme);
                    }
                case EnumEntities.Enum.User:
                    {
                        return null;
                    }
                case EnumEntities.Enum.Language:
                    {
                        return typeof(Module.FmLanguage);
                    }
                case EnumEntities.Enum.Customer:
                case EnumEntities.Enum.Vendor:
                    {
                        return null;
                    }
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Holds one list per entity kind for the life of the process, shared by every caller
        /// because the field is static. Only GetFilteredCacheList writes to it.
        /// </summary>
        private static Dictionary<EnumEntities.Enum, IFilteredCacheList> FilteredCacheLists = new Dictionary<EnumEntities.Enum, IFilteredCacheList>();

        /// <summary>
        /// Creates a new list on every call, each with that class's own active filter. Product and
        /// Customer have no case and throw.
        /// </summary>
        private static IFilteredCacheList InitFilteredCacheList(EnumEntities.Enum e)
        {
            switch (e)
            {
                case EnumEntities.Enum.Location: { return new Module.LocationFilteredCacheList(Module.LocationFilteredCacheList.GetIsActiveFilter()); }
                // Differs from Location only by using the active-or-picked filter. The two kinds
                // therefore get separate cached lists of the same class.
                case EnumEntities.Enum.LocationWithPicked: { return new Module.LocationFilteredCacheList(Module.LocationFilteredCacheList.GetIsActiveOrPickedFilter()); }
                case EnumEntities.Enum.ItemTaxCode: { return new Module.ItemTaxCodeFilteredCacheList(Module.ItemTaxCodeFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.OrderTaxCode: { return new Module.OrderTaxCodeFilteredCacheList(Module.OrderTaxCodeFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.Category: { return new Module.CategoryFilteredCacheList(Module.CategoryFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.PaymentTerms: { return new Module.PaymentTermsFilteredCacheList(Module.PaymentTermsFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.PricingScheme: { return new Module.PricingSchemeFilteredCacheList(Module.PricingSchemeFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.Vendor: { return new Module.VendorListFilteredCacheList(Module.VendorListFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.User: { return new Module.UserFilteredCacheList(Module.UserFilteredCacheList.GetIsActiveFilter()); }
                case EnumEntities.Enum.Language: { return new Module.LanguageFilteredCacheList(Module.LanguageFilteredCacheList.GetIsActiveFilter()); }
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the Instance of a manager class, so both location kinds share one manager,
        /// unlike their cache lists. OrderTaxCode, Category, PaymentTerms, PricingScheme and User
        /// have no case and throw.
        /// </summary>
        public static IDisplayDataSourceManager GetDataSourceManager(EnumEntities.Enum e)
        {
            switch(e)
            {
                case EnumEntities.Enum.Location:
                case EnumEntities.Enum.LocationWithPicked:
                    {
                        return Module.LocationCacheDisplayDataSourceManager.Instance;
                    }
                case EnumEntities.Enum.ItemTaxCode:
                    {
                        return Module.ItemTaxCodeCacheDisplayDataSourceManager.Instance;
                    }
                case EnumEntities.Enum.Product:
                    {
                        return Module.ItemCacheDisplayDataSourceManager.Instance;
                    }
                case EnumEntities.Enum.Customer:
                    {
                        return Module.CustomerListCacheDisplayDataSourceManager.Instance;
                    }
                case EnumEntities.Enum.Vendor:
                    {
                        return Module.VendorListCacheDisplayDataSourceManager.Instance;
                    }
                case EnumEntities.Enum.Language:
                    {
                        return Module.LanguageCacheDisplayDataSourceManager.Instance;
                    }
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// The first call for a kind builds its list and stores it. For example, two calls with
        /// Vendor run InitFilteredCacheList once, and both calls return the same object.
        /// </summary>
        public static IFilteredCacheList GetFilteredCacheList(EnumEntities.Enum e)
        {
            if(FilteredCacheLists.ContainsKey(e))
                return FilteredCacheLists[e];
            else
            {
                // If InitFilteredCacheList throws, no entry is stored. A later call for the same
                // kind therefore tries again and throws again.
                FilteredCacheLists[e] = InitFilteredCacheList(e);
                return FilteredCacheLists[e];
            }
        }
    }
}
