/*
 * Defines the vendor business object and its child objects and collections on top of generated
 * base classes, adding permission-checked factories, validation rules, save-time cleanup and
 * helpers. Public static factories first ask a lazily created shared instance whether the user may
 * add or view, then go through the CSLA data portal. Child addresses, attachments and items are
 * built by internal factories, from a data reader when fetched. Vendor item lists feed both the
 * duplicate-product validation rule and the per-product code and cost lookups, and lines without a
 * product are dropped just before save. A vendor can also be seeded from a customer, copying
 * contact data, mapped custom fields and addresses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Vendor business object; the generated base holds the persisted fields, and this layer adds
    /// factories, rules and derived values.
    /// </summary>
    [Serializable()]
    public class Vendor: GenVendor
    {
        //This class contains all of the business logic for the CSLA business 
        //object named "Vendor".

        #region " Security "

            protected static new Vendor securityInstance;

            // usage notes: Jan 11 08
            // 1. never try to reuse security instance to check any type of List - to be tested/refined
            // 2. this class is notoriously slow to run the security check if it is "DefaultOnly = false" - double instantiation
            public static Vendor SecurityInstance
            {
                get
                {
                    // Created on first access and then shared by every caller of this class's
                    // permission checks; it is only asked about rights and is not returned to
                    // callers as a vendor to edit.
                    if (securityInstance == null)
                    {
                        securityInstance = new Vendor();
                    }

                    return securityInstance;
                }
            }

        #endregion
        

        #region " Create Methods "

            /// <summary>
            /// Throws a SecurityException before touching the data portal when the shared instance
            /// reports no add right; the created vendor is marked clean so it starts out not dirty
            /// until someone edits it.
            /// </summary>
            public static new Vendor NewVendor()
            {
                if (!SecurityInstance.CanAddObject())
                {
                    throw new System.Security.SecurityException("User not authorized to add Vendor");
                }
                var vendor = DataPortal.Create<Vendor>();
                vendor.MarkClean();
                return vendor;
            }

        #endregion

        #region " Retrieve Methods "

            /// <summary>
            /// Checks the view right, then fetches the vendor with this id through the data portal.
            /// </summary>
            public static Vendor GetVendor(int id)
            {
                if (!SecurityInstance.CanGetObject())
                {
                    throw new System.Security.SecurityException("User not authorized to view a resource");
                }
                return DataPortal.Fetch<Vendor>(new Criteria(id));
            }

            /// <summary>
            /// Fetches one version of the vendor by id and version, then stores maxVersion on the
            /// result; the same view check comes first.
            /// </summary>
            public static Vendor GetVendor(int id, int version, int maxVersion)
            {
                if (!SecurityInstance.CanGetObject())
                {
                    throw new System.Security.SecurityException("User not authorized to view a resource");
                }
                var g = DataPortal.Fetch<Vendor>(new Criteria(id, version));
                g.MaxVersion = maxVersion;
                return g;
            }

        #endregion

        /// <summary>
        /// Protected so outside code must go through the static factories.
        /// </summary>
        protected Vendor() : base()
        {
        }



		/// <summary>
		/// Create a Vendor from a Customer
		/// </summary>
		public static Vendor NewVendorFromCustomer(Customer c)
        {
            // Goes through NewVendor, so the add permission check applies and a refusal throws
            // before anything is copied.
            var v = Vendor.NewVendor();
            v.Name = c.Name;
            v.Remarks = c.Remarks;
            v.DefaultPaymentTermsId = c.DefaultPaymentTermsId;
            v.DefaultOrderTaxCodeId = c.DefaultOrderTaxCodeId;
            v.DefaultCarrier = c.DefaultCarrier;
            v.Address = c.Address;
            v.ContactName = c.ContactName;
            v.Phone = c.Phone;
            v.Email = c.Email;
            v.Website = c.Website;

            // Each vendor custom field is filled only when enabled. Its value is read from the
            // customer field whose name is configured for it, and a missing value becomes an empty
            // string, so these lines never set a vendor custom field to null.
            if (CustomFields.Instance.VendorCustom1) v.Custom1 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName1) ?? "";
            if (CustomFields.Instance.VendorCustom2) v.Custom2 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName2) ?? "";
            if (CustomFields.Instance.VendorCustom3) v.Custom3 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName3) ?? "";
            if (CustomFields.Instance.VendorCustom4) v.Custom4 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName4) ?? "";
            if (CustomFields.Instance.VendorCustom5) v.Custom5 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName5) ?? "";
            if (CustomFields.Instance.VendorCustom6) v.Custom6 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName6) ?? "";
            if (CustomFields.Instance.VendorCustom7) v.Custom7 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName7) ?? "";
            if (CustomFields.Instance.VendorCustom8) v.Custom8 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName8) ?? "";
            if (CustomFields.Instance.VendorCustom9) v.Custom9 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName9) ?? "";
            if (CustomFields.Instance.VendorCustom10) v.Custom10 = CustomFields.Instance.CustomerCustomFieldValue(c, CustomFields.Instance.VendorCustomName10) ?? "";

            // The currency comes from the customer's default pricing scheme and overrides the
            // company default that DoSetDefaultValues sets.
            v.CurrencyId = PricingSchemeCacheListManager.Instance.GetCurrencyId(c.DefaultPricingSchemeId);

            
            // Shipping and billing addresses are added only if not empty, under localized names,
            // and then every customer address follows in list order; a customer with a shipping
            // address and two extra addresses yields three vendor addresses.
            if (!c.ShippingAddress.IsEmpty())
            {
                var va = v.VendorAddressList.AddNew();
                va.Address = c.ShippingAddress;
                va.Name = LanguageHelper.GetResource("Shipping Address");
            }
            if (!c.BillingAddress.IsEmpty())
            {
                var va = v.VendorAddressList.AddNew();
                va.Address = c.BillingAddress;
                va.Name = LanguageHelper.GetResource("Billing Address");
            }
            foreach (var ca in c.CustomerAddressList)
            {
                var va = v.VendorAddressList.AddNew();
                va.Address = ca.Address;
                va.Name = ca.Name;
            }

            return v;
        }


        public override void DoSetDefaultValues()
        {
            // Base defaults run first so that the company currency assigned next wins over any
            // currency the base set.
            base.DoSetDefaultValues();
            this.CurrencyId = CompanyPreferences.Instance.CurrencyId;
        }



        protected override void DoAddCustomBusinessRules()
        {
            // Both rules are registered before the base rules and are keyed by the property whose
            // change triggers them.
            ValidationRules.AddRule(ValidationNoDuplicateLineItems, "VendorItemList");

            ValidationRules.AddRule(UnsavedVendorsMustHaveUniqueNames, "Name");

            base.DoAddCustomBusinessRules();
        }



        /// <summary>
        /// Vendors must have unique Name property
        /// Since no unique Name property constraint is placed on database, we need this rule for usability purposes.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="e">The <see cref="Csla.Validation.RuleArgs"/> instance containing the event data.</param>
        /// <returns>False if validation failed.</returns>
        public static bool UnsavedVendorsMustHaveUniqueNames(object target, Csla.Validation.RuleArgs e)
        {
            // Non-vendor targets, vendors that are not new and vendors that already have an id
            // pass without any lookup.
            var v = target as Vendor;
            if (v == null || !v.IsNew || v.VendorId > 0)
                return true;

            // The value is read by property name, so the rule works on whatever property it is
            // registered for; null becomes an empty string, and an empty name passes.
            var value = Utilities.CallByName(target, e.PropertyName, CallType.Get);
            var sValue = (value ?? "").ToString();
            if (string.IsNullOrEmpty(sValue))
                return true;

            // The lookup goes to the cached vendor list, so a new vendor named Acme fails if the
            // cache holds any vendor named Acme.
            var existing = VendorListCacheListManager.Instance.GetByName(sValue);

            if (existing != null)
            {	//There's a dup.  Fail validation.
                e.Description = LanguageHelper.GetMessage("This vendor name is already in use.");
                return false;
            }

            return true;
        }



        public static bool ValidationNoDuplicateLineItems(object target, Csla.Validation.RuleArgs e)
        {

            // The property is read by name and cast to VendorItemList, so the rule must only be
            // attached to a property of that type; a null list passes.
            var l = (VendorItemList)Utilities.CallByName(target, e.PropertyName, CallType.Get);
            if (l == null) return true;

            // Duplicates are judged by product id only; see HasDuplicateEntries.
            if (l.HasDuplicateEntries())
            {
                e.Description = "Cannot have duplicate vendor items";
                return false;
            }

            return true;
        }



        protected override ListChangedEventHandler DoVendorItemListChangedHandler()
        {
            // Returns a handler for the item list's change events instead of subscribing itself,
            // so the base decides where to attach it.
            return (sender, e) =>
            {

                // Only additions, deletions, and changes to ProdId or to no named property are
                // reported, since only these can change which products the list holds; editing a
                // line's cost or code raises nothing.
                if (e.ListChangedType == ListChangedType.ItemAdded ||
                    e.ListChangedType == ListChangedType.ItemDeleted ||
                    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "ProdId")))
                {
                    NonPersistentPropertyHasChanged("VendorItemList");
                }
            };
        }




        internal override void DoCustomCloneFrom(Vendor source)
        {
            // Change events are switched off while clearing so that subscribers see no notice of
            // the removal, then switched back on; the clone ends up with no attachments.
            VendorAttachmentList.RaiseListChangedEvents = false;
            VendorAttachmentList.Clear();
            VendorAttachmentList.RaiseListChangedEvents = true;
        }



        internal override void DoBeforeSave()
        {
 	         // Base save preparation runs first, then lines without a product are dropped so they
 	         // are not saved.
 	         base.DoBeforeSave();
             RemoveNonAssignedLineItems();
        }

        /// <summary>
        /// Removes line items that aren't assigned to a product.
        /// </summary>
        private void RemoveNonAssignedLineItems()
        {
            // A line with ProdId zero or negative counts as unassigned.
            var nonAssignedLines = from x in VendorItemList
                                   where x.ProdId <= 0
                                   select x;
            // The query is copied with ToArray before removing, because removing from
            // VendorItemList while the deferred query still enumerates it would change the
            // collection mid-enumeration.
            foreach (var li in nonAssignedLines.ToArray())
                VendorItemList.Remove(li);
        }



        // Get all the VendorAddresses and sort them by name.
        public IEnumerable<VendorAddress> GetSortedAddresses()
        {
            // The query is deferred, so it sorts the address list as it stands when the caller
            // enumerates it, by Name with the default comparer.
            return from x in VendorAddressList
                   orderby x.Name
                   select x;
        }

        /// <summary>
        /// Maps the numbers 1 to 10 to Custom1 to Custom10; null or any other number returns null.
        /// </summary>
        public string GetCustomFieldValue(int? customFieldNumber)
        {
            if (customFieldNumber == 1 && customFieldNumber != null) return Custom1;
            if (customFieldNumber == 2 && customFieldNumber != null) return Custom2;
            if (customFieldNumber == 3 && customFieldNumber != null) return Custom3;
            if (customFieldNumber == 4 && customFieldNumber != null) return Custom4;
            if (customFieldNumber == 5 && customFieldNumber != null) return Custom5;
            if (customFieldNumber == 6 && customFieldNumber != null) return Custom6;
            if (customFieldNumber == 7 && customFieldNumber != null) return Custom7;
            if (customFieldNumber == 8 && customFieldNumber != null) return Custom8;
            if (customFieldNumber == 9 && customFieldNumber != null) return Custom9;
            if (customFieldNumber == 10 && customFieldNumber != null) return Custom10;
            return null;
        }

        public bool HasAddress(AddressStruct a)
        {
            // Checks the main address first, then each extra address, and returns true on the
            // first one equal by the AddressStruct equality operator.
            if (Address == a)
                return true;
            foreach (VendorAddress xa in VendorAddressList)
                if (xa.Address == a)
                    return true;
            return false;
        }

        public Renrenex.Rapid.Base.AddressStruct Address
        {
            // The getter builds a new value from the eight flat fields on each call, so changing
            // the returned value does not touch the vendor; write changes back through the setter,
            // which copies each field in turn.
            get { return new Renrenex.Rapid.Base.AddressStruct(Address1, Address2, City, State, Country, PostalCode, AddressRemarks, AddressType); }
            set
            {
                Address1 = value.Address1;
                Address2 = value.Address2;
                City = value.City;
                State = value.State;
                Country = value.Country;
                PostalCode = value.PostalCode;
                AddressRemarks = value.AddressRemarks;
                AddressType = value.AddressType;
            }
        }


        #region " Balance "

        /// <summary>
        /// Holds the balance after its first load; null means it has not been loaded yet.
        /// </summary>
        private CurrencyValue _Balance;
        public CurrencyValue Balance
        {
            get
            {
                // Loaded on first read and then kept for the life of this instance; nothing in
                // this class clears it, so the same object does not see later changes to the
                // stored balance.
                if (_Balance == null)
                    LoadBalance();
                return _Balance;
            }
        }

        private void LoadBalance()
        {
            // When the stored-procedure command comes back null the balance is zero in the company
            // currency; either way it is rounded before being cached.
            CmdGetVendorBalance cmd = CmdGetVendorBalance.GetFromStoredProcedure(VendorId);
            if (cmd == null)
                _Balance = new CurrencyValue(CompanyPreferences.Instance.CurrencyId, 0);
            else
                _Balance = cmd.GetBalance();
            _Balance.Round();
        }
        #endregion


    }



    /// <summary>
    /// Child object for one extra vendor address; only internal factories create it, either empty
    /// or from a data reader row.
    /// </summary>
    [Serializable()]
    public class VendorAddress : GenVendorAddress
    {
        //This class contains all of the business logic for the CSLA business 
        //object named "VendorAddress".

        #region " Security "

            protected static new VendorAddress securityInstance;

            // usage notes: Jan 11 08
            // 1. never try to reuse security instance to check any type of List - to be tested/refined
            // 2. this class is notoriously slow to run the security check if it is "DefaultOnly = false" - double instantiation
            public static new VendorAddress SecurityInstance
            {
                get
                {
                    // Created on first access and shared for permission checks on this type.
                    if (securityInstance == null)
                    {
                        securityInstance = new VendorAddress();
                    }

                    return securityInstance;
                }
            }

        #endregion
        

        #region " Create Methods "

            internal new static VendorAddress NewVendorAddress()
            {
                return new VendorAddress();
            }

        #endregion
        
        #region " Retrieve Methods "

            internal new static VendorAddress GetVendorAddress(NullableDataReader dr)
            {
                return new VendorAddress(dr);
            }

        #endregion

        protected VendorAddress() : base()
        {
        }
        protected VendorAddress(NullableDataReader dr) 
            : base(dr)
        {
        }


        /// <summary>
        /// Same flattening as Vendor.Address: the getter returns a fresh value and the setter
        /// copies each field.
        /// </summary>
        public Renrenex.Rapid.Base.AddressStruct Address
        {
            get { return new Renrenex.Rapid.Base.AddressStruct(Address1, Address2, City, State, Country, PostalCode, AddressRemarks, AddressType); }
            set
            {
                Address1 = value.Address1;
                Address2 = value.Address2;
                City = value.City;
                State = value.State;
                Country = value.Country;
                PostalCode = value.PostalCode;
                AddressRemarks = value.AddressRemarks;
                AddressType = value.AddressType;
            }
        }

    }



    /// <summary>
    /// Child collection holding a vendor's extra addresses.
    /// </summary>
    [Serializable()]
    public class VendorAddressList : GenVendorAddressList
    {
        //This class contains all of the business logic for the CSLA editable child collection
        //object named "VendorAddressList" which contains VendorAddress objects.

        [NonSerialized(), NotUndoable()]
        private Vendor _ParentVendor;


        #region " Create Methods "

            internal new static VendorAddressList NewVendorAddressList()
            {
                return new VendorAddressList();
            }

        #endregion
        
        #region " Retrieve Methods "

            internal new static VendorAddressList GetVendorAddressList(NullableDataReader dr)
            {
                // Created empty and then filled from the reader through the base Fetch.
                VendorAddressList li = new VendorAddressList();
                li.Fetch(dr);
                return li;
            }

        #endregion
        
        /// <summary>
        /// Settable only from inside the assembly; the backing field is excluded from serialization
        /// and undo, so it is null on a deserialized copy until it is assigned again.
        /// </summary>
        public Vendor ParentVendor
        {
            get { return _ParentVendor; }
            internal set { _ParentVendor = value; }
        }
        public VendorAddressList() : base()
        {
        }

    }



    /// <summary>
    /// Child object for one vendor attachment; only internal factories create it, either empty or
    /// from a data reader row.
    /// </summary>
    [Serializable()]
    public class VendorAttachment : GenVendorAttachment
    {
        //This class contains all of the business logic for the CSLA business 
        //object named "VendorAttachment".

        #region " Security "

            protected static new VendorAttachment securityInstance;

            // usage notes: Jan 11 08
            // 1. never try to reuse security instance to check any type of List - to be tested/refined
            // 2. this class is notoriously slow to run the security check if it is "DefaultOnly = false" - double instantiation
            public static new VendorAttachment SecurityInstance
            {
                get
                {
                    if (securityInstance == null)
                    {
                        securityInstance = new VendorAttachment();
                    }

                    return securityInstance;
                }
            }

        #endregion
        

        #region " Create Methods "

            internal new static VendorAttachment NewVendorAttachment()
            {
                return new VendorAttachment();
            }

        #endregion
        
        #region " Retrieve Methods "

            internal new static VendorAttachment GetVendorAttachment(NullableDataReader dr)
            {
                return new VendorAttachment(dr);
            }

        #endregion

        protected VendorAttachment() : base()
        {
            // require use of factory methods
        }
        protected VendorAttachment(NullableDataReader dr) 
            : base(dr)
        {
        }

    }



    [Serializable()]
    public class VendorAttachmentList : GenVendorAttachmentList
    {
        //This class contains all of the business logic for the CSLA editable child collection
        //object named "VendorAttachmentList" which contains VendorAttachment objects.

        [NonSerialized(), NotUndoable()]
        private Vendor _ParentVendor;


        #region " Create Methods "

            internal new static VendorAttachmentList NewVendorAttachmentList()
            {
                return new VendorAttachmentList();
            }

        #endregion
        
        #region " Retrieve Methods "

            internal new static VendorAttachmentList GetVendorAttachmentList(NullableDataReader dr)
            {
                // Created empty and then filled from the reader through the base Fetch.
                VendorAttachmentList li = new VendorAttachmentList();
                li.Fetch(dr);
                return li;
            }

        #endregion
        
        /// <summary>
        /// Same rule as the address list's parent: internal setter, and null after deserialization
        /// until it is assigned again.
        /// </summary>
        public Vendor ParentVendor
        {
            get { return _ParentVendor; }
            internal set { _ParentVendor = value; }
        }
        public VendorAttachmentList() : base()
        {
        }

    }



    /// <summary>
    /// One vendor item line for a product, holding the vendor's code and cost; it also implements
    /// the barcode scan-another interface.
    /// </summary>
    [Serializable()]
    public class VendorItem : GenVendorItem, IBarcodeScanAnother
    {
        //This class contains all of the business logic for the CSLA business 
        //object named "VendorItem".

        #region " Security "

            protected static new VendorItem securityInstance;

            // usage notes: Jan 11 08
            // 1. never try to reuse security instance to check any type of List - to be tested/refined
            // 2. this class is notoriously slow to run the security check if it is "DefaultOnly = false" - double instantiation
            public static new VendorItem SecurityInstance
            {
                get
                {
                    if (securityInstance == null)
                    {
                        securityInstance = new VendorItem();
                    }

                    return securityInstance;
                }
            }

        #endregion
        

        #region " Create Methods "

            internal new static VendorItem NewVendorItem()
            {
                return new VendorItem();
            }

        #endregion
        
        #region " Retrieve Methods "

            internal new static VendorItem GetVendorItem(NullableDataReader dr)
            {
                return new VendorItem(dr);
            }

        #endregion

        protected VendorItem() : base()
        {
            // require use of factory methods
        }
        protected VendorItem(NullableDataReader dr) 
            : base(dr)
        {
        }


        /// <summary>
        /// Empty body: the interface is met, but scanning another does nothing for vendor items.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
        }

    }



    [Serializable()]
    public class VendorItemList : GenVendorItemList
    {
        /// <summary>
        /// Not serialized and not undone, so a deserialized list has no parent until it is set
        /// again.
        /// </summary>
        [NonSerialized(), NotUndoable()]
        private Vendor _ParentVendor;


        #region " Create Methods "

            internal new static VendorItemList NewVendorItemList()
            {
                return new VendorItemList();
            }

        #endregion
        
        #region " Retrieve Methods "

            internal new static VendorItemList GetVendorItemList(NullableDataReader dr)
            {
                VendorItemList li = new VendorItemList();
                li.Fetch(dr);
                return li;
            }

        #endregion
        
        public Vendor ParentVendor
        {
            get { return _ParentVendor; }
            internal set { _ParentVendor = value; }
        }
        /// <summary>
        /// Internal constructor, so lists are made inside the assembly through the factories.
        /// </summary>
        internal VendorItemList() : base()
        {
        }



        /// <summary>
        /// Returns at the first repeated ProdId. For ProdIds 5, 7, 5 it returns true on the third
        /// line, and an empty list returns false. Two unassigned lines that both have ProdId 0 also
        /// count as duplicates.
        /// </summary>
        public bool HasDuplicateEntries()
        {
            var seenProdId = new Dictionary<int, VendorItem>();
            foreach (VendorItem vi in this)
            {
                var prodId = vi.ProdId;
                if (seenProdId.ContainsKey(prodId))
                    return true;
                else
                    seenProdId.Add(prodId, vi);
            }
            return false;
        }


        public Dictionary<int, string> GetVendorProductCodeMapping()
        {
            // Groups lines by ProdId and keeps the code of the first line in each group, so
            // repeated products do not make ToDictionary throw; two lines for product 3 with codes
            // A and B give 3 mapped to A.
            return (from x in this
                       group x by x.ProdId into g
                       select g)
                .ToDictionary(
                        g => g.Key,
                        g => g.First().VendorItemCode
                    );
        }


        public Dictionary<int, decimal?> GetVendorProductPriceMapping()
        {
            // Same grouping as the code mapping, keeping the first line's cost, which may be null.
            return (from x in this
                       group x by x.ProdId into g
                       select g)
                .ToDictionary(
                        g => g.Key,
                        g => g.First().Cost
                    );
        }


        public void SetVendorItemCode(int prodId, string vendorItemCode)
        {
            // Only the first line for the product gets the new code. If there is none, AddNew adds
            // a new line to this list with the product and code.
            foreach (VendorItem x in this)
                if (x.ProdId == prodId)
                {
                    x.VendorItemCode = vendorItemCode;
                    return;
                }
            
            var vendorItem = AddNew();
            vendorItem.ProdId = prodId;
            vendorItem.VendorItemCode = vendorItemCode;
        }


        public void SetVendorPrice(int prodId, decimal? price)
        {
            // Same update-or-add rule as SetVendorItemCode, applied to the cost; a null price is
            // stored as it is.
            foreach (VendorItem x in this)
                if (x.ProdId == prodId)
                {
                    x.Cost = price;
                    return;
                }

            var vendorItem = AddNew();
            vendorItem.ProdId = prodId;
            vendorItem.Cost = price;
        }
    }
}
