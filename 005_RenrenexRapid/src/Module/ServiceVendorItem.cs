/*
 * Represents a service item whose type code is pinned to 3. Insert and Update overwrite _ItemType
 * before handing the save to the GenServiceVendorItem base, so whatever value it held before is
 * replaced on these paths. Factory methods build new or reader-loaded items, and SecurityInstance
 * hands out one lazily created shared item.
 */
using System;
using System.Data.SqlClient;
using System.Security.Principal;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ServiceVendorItem : GenServiceVendorItem
    {
        protected static ServiceVendorItem securityInstance;

        public ServiceVendorItem()
            : base()
        {
        }

        protected ServiceVendorItem(NullableDataReader dr)
            : base(dr)
        {
        }


        internal override void Insert(GenService parent, SqlConnection cn)
        {
            //sets table to Vendor
            _ItemType = 3;

            // Assigned ahead of the base call so the base insert already sees 3.
            base.Insert(parent, cn);
        }

        internal override void Update(GenService parent, SqlConnection cn)
        {
            //sets table to Vendor
            _ItemType = 3;
            base.Update(parent, cn);
        }

        public static ServiceVendorItem SecurityInstance
        {
            get
            {
                // Created only on the first read; every later read returns that same object.
                if (securityInstance == null)
                {
                    securityInstance = new ServiceVendorItem();
                }
                return securityInstance;
            }
        }

        internal static ServiceVendorItem NewServiceVendorItem()
        {
            return new ServiceVendorItem();
        }

        internal static ServiceVendorItem GetServiceVendorItem(NullableDataReader dr)
        {
            return new ServiceVendorItem(dr);
        }

    }
}
