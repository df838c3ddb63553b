/*
 * Holds, for each kind of record (sales, purchase and work orders, products, customers, vendors),
 * whether each numbered custom field is enabled, whether it prints, and its display name. Data
 * comes from GenCustomFields. A lazily created shared Instance serves system-wide lookups, and a
 * separate empty SecurityInstance is used only for authorization-level access. UpdateFromCopy
 * refreshes an object from another copy when its timestamp differs, keeping the caller's edit
 * nesting intact. The helpers map field keys to configured names and resolve customer or vendor
 * field names to slot numbers 1 to 10 for value lookup. The overridden order-field properties keep
 * each print flag tied to its enable flag.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Custom Fields - Business Object
    /// </summary>
    [Serializable()]
	public class CustomFields : GenCustomFields
	{
        #region Singular Instances

        /// <summary>
        /// Used only to secure access
        /// </summary>
        protected static CustomFields securityInstance;

        /// <summary>
        /// Single instance (with no data) that is used on place in code where user
        /// only needs authorization-level access to class.
        /// </summary>
        public static CustomFields SecurityInstance
        {
            get
            {
                // Built with the private constructor on first read, so it holds no loaded data;
                // every later read returns that same object.
                if (securityInstance == null)
                {
                    securityInstance = new CustomFields();
                }
                return securityInstance;
            }
        }

        #endregion 

        #region Static Private Members (because there's only 1 instance of this class)

        /// <summary>
        /// Backing field for Instance. It is kept apart from securityInstance, so the shared data
        /// object and the authorization object are two distinct objects.
        /// </summary>
        static CustomFields instance = null;

        #endregion

        #region Constructors

        /// <summary>
        /// No access for Singular instance creation by other classes.
        /// </summary>
        private CustomFields() 
        {
            // Only objects built by this constructor get the base DisableIEditableObject flag; the
            // data-reader constructor below does not set it.
            this.DisableIEditableObject = true;
        }

        #endregion

        #region Public Instance

        /// <summary>
        /// Single instance of the class for shared system usage.
        /// </summary>
        public static CustomFields Instance
        {
            get
            {
                // A new empty object is made here only while nothing has been assigned through the
                // setter. A caller can install a loaded object as the shared one by assigning it.
                if (instance == null)
                {
                    instance = new CustomFields();
                }
                return instance;
            }
            // Assigning null makes the next read create a fresh empty object.
            set { instance = value; }
        }
        #endregion


        #region Constructor for Type Data Interface

        /// <summary>
        /// Second instance constructor that uses type data interface
        /// </summary>
        public CustomFields(NullableDataReader dr)
        {
            // After the fields are read, MarkOld flags the object as existing and unchanged, so it
            // is not treated as new. Rules are then checked against the loaded values.
            ReadOwnData(dr);
            this.MarkOld();
            this.ValidationRules.CheckRules();
        }

        #endregion

        #region Update

        /// <summary>
        /// Copies data only when the other copy's Timestamp bytes differ from this one's, and then
        /// returns true. Equal timestamps leave everything untouched and return false.
        /// </summary>
        public bool UpdateFromCopy(CustomFields other)
        {
            if (!Util.ArrayEquals(this.Timestamp, other.Timestamp))
            {
                int nestLevel;
                lock (this)
                {
                    // The nesting depth is saved first, for example 2 after two BeginEdit calls.
                    // Both levels are then cancelled, dropping pending edits and their snapshots.
                    // The copied data is applied at level 0, and the loop below re-opens two
                    // levels. A later CancelEdit therefore returns to the copied values, not the
                    // old ones.
                    nestLevel = this.EditLevel;
                    while (this.EditLevel > 0)
                    {
                        this.CancelEdit();
                    }

                    this.UpdateAllDataFrom(other);
                    // The refreshed object is marked as matching the store, so copying alone does
                    // not make it dirty.
                    this.MarkOld();
                    while (this.EditLevel < nestLevel)
                    {
                        this.BeginEdit();
                    }
                }
                // Raised after the lock is released, so bound listeners re-read every property
                // once the copy is complete.
                this.OnUnknownPropertyChanged();

                return true;
            }
            return false;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Always reads names from the shared Instance, not from this object, so calling it on
        /// SecurityInstance or a loaded copy still returns the shared names. Keys are matched
        /// case-sensitively: "ProductCustom4" returns ProductCustomName4, while "productcustom4",
        /// null or an unknown key falls to the default and returns null. Order kinds have slots 1
        /// to 3; products, customers and vendors have 1 to 10.
        /// </summary>
        public string GetCustomFieldName(string customField)
        {
            switch (customField)
            {
                case "SalesOrderCustom1" :
                    return CustomFields.Instance.SalesOrderCustomName1;
                    
                case "SalesOrderCustom2":
                    return CustomFields.Instance.SalesOrderCustomName2;
                    
                case "SalesOrderCustom3":
                    return CustomFields.Instance.SalesOrderCustomName3;
                    
                case "PurchaseOrderCustom1":
                    return CustomFields.Instance.PurchaseOrderCustomName1;
                    
                case "PurchaseOrderCustom2":
                    return CustomFields.Instance.PurchaseOrderCustomName2;
                    
                case "PurchaseOrderCustom3":
                    return CustomFields.Instance.PurchaseOrderCustomName3;
                    
                case "WorkOrderCustom1":
                    return CustomFields.Instance.WorkOrderCustomName1;
                    
                case "WorkOrderCustom2":
                    return CustomFields.Instance.WorkOrderCustomName2;
                    
                case "WorkOrderCustom3":
                    return CustomFields.Instance.WorkOrderCustomName3;
                    
                case "ProductCustom1":
                    return CustomFields.Instance.ProductCustomName1;
                    
                case "ProductCustom2":
                    return CustomFields.Instance.ProductCustomName2;
                    
                case "ProductCustom3":
                    return CustomFields.Instance.ProductCustomName3;
                    
                case "ProductCustom4":
                    return CustomFields.Instance.ProductCustomName4;
                    
                case "ProductCustom5":
                    return CustomFields.Instance.ProductCustomName5;
                    
                case "ProductCustom6":
                    return CustomFields.Instance.ProductCustomName6;
                    
                case "ProductCustom7":
                    return CustomFields.Instance.ProductCustomName7;
                    
                case "ProductCustom8":
                    return CustomFields.Instance.ProductCustomName8;
                    
                case "ProductCustom9":
                    return CustomFields.Instance.ProductCustomName9;
                    
                case "ProductCustom10":
                    return CustomFields.Instance.ProductCustomName10;
                    
                case "CustomerCustom1":
                    return CustomFields.Instance.CustomerCustomName1;
                    
                case "CustomerCustom2":
                    return CustomFields.Instance.CustomerCustomName2;
                    
                case "CustomerCustom3":
                    return CustomFields.Instance.CustomerCustomName3;
                    
                case "CustomerCustom4":
                    return CustomFields.Instance.CustomerCustomName4;
                    
                case "CustomerCustom5":
                    return CustomFields.Instance.CustomerCustomName5;
                    
                case "CustomerCustom6":
                    return CustomFields.Instance.CustomerCustomName6;
                    
                case "CustomerCustom7":
                    return CustomFields.Instance.CustomerCustomName7;
                    
                case "CustomerCustom8":
                    return CustomFields.Instance.CustomerCustomName8;
                    
                case "CustomerCustom9":
                    return CustomFields.Instance.CustomerCustomName9;
                    
                case "CustomerCustom10":
                    return CustomFields.Instance.CustomerCustomName10;
                    
                case "VendorCustom1":
                    return CustomFields.Instance.VendorCustomName1;
                    
                case "VendorCustom2":
                    return CustomFields.Instance.VendorCustomName2;
                    
                case "VendorCustom3":
                    return CustomFields.Instance.VendorCustomName3;
                    
                case "VendorCustom4":
                    return CustomFields.Instance.VendorCustomName4;
                    
                case "VendorCustom5":
                    return CustomFields.Instance.VendorCustomName5;
                    
                case "VendorCustom6":
                    return CustomFields.Instance.VendorCustomName6;
                    
                case "VendorCustom7":
                    return CustomFields.Instance.VendorCustomName7;
                    
                case "VendorCustom8":
                    return CustomFields.Instance.VendorCustomName8;
                    
                case "VendorCustom9":
                    return CustomFields.Instance.VendorCustomName9;
                    
                case "VendorCustom10":
                    return CustomFields.Instance.VendorCustomName10;
                    
                default:
                    return null;
            }
        }

        /// <summary>
        /// A null customer yields null. Otherwise the name is resolved to a slot number, possibly
        /// null, which is handed to the customer's GetCustomFieldValue.
        /// </summary>
        public string CustomerCustomFieldValue(Customer c, string customFieldName)
        {
            if (c == null) return null;

            return c.GetCustomFieldValue(CustomerCustomFieldNumber(customFieldName));
        }

        private int? CustomerCustomFieldNumber(string customFieldName)
        {
            // customFieldName must not be null, because Trim is called on it directly. Both sides
            // are trimmed and lower-cased, so " Color " matches a configured "color". Input that
            // is blank after trimming returns null.
            string possibleName = customFieldName.Trim().ToLower();
            if (String.IsNullOrEmpty(possibleName)) return null;

            // Slots are tried from 1 to 10, and a slot counts only when its enable flag is true;
            // the first match wins. If slots 2 and 5 are both enabled and named "Color", the
            // result is 2. A disabled slot never matches, even with an identical name.
            if (CustomerCustom1 && CustomerCustomName1.Trim().ToLower() == possibleName) return 1;
            if (CustomerCustom2 && CustomerCustomName2.Trim().ToLower() == possibleName) return 2;
            if (CustomerCustom3 && CustomerCustomName3.Trim().ToLower() == possibleName) return 3;
            if (CustomerCustom4 && CustomerCustomName4.Trim().ToLower() == possibleName) return 4;
            if (CustomerCustom5 && CustomerCustomName5.Trim().ToLower() == possibleName) return 5;
            if (CustomerCustom6 && CustomerCustomName6.Trim().ToLower() == possibleName) return 6;
            if (CustomerCustom7 && CustomerCustomName7.Trim().ToLower() == possibleName) return 7;
            if (CustomerCustom8 && CustomerCustomName8.Trim().ToLower() == possibleName) return 8;
            if (CustomerCustom9 && CustomerCustomName9.Trim().ToLower() == possibleName) return 9;
            if (CustomerCustom10 && CustomerCustomName10.Trim().ToLower() == possibleName) return 10;

            // Reached when no enabled slot carries the name; the caller passes this null on to
            // GetCustomFieldValue.
            return null;
        }

        /// <summary>
        /// Same flow as CustomerCustomFieldValue: a null vendor yields null, otherwise the slot
        /// number from VendorCustomFieldNumber is passed to the vendor.
        /// </summary>
        public string VendorCustomFieldValue(Vendor v, string customFieldName)
        {
            if (v == null) return null;

            return v.GetCustomFieldValue(VendorCustomFieldNumber(customFieldName));
        }

        /// <summary>
        /// Public, unlike the customer version, but with the same rules. A null name throws, a
        /// blank name gives null, only enabled slots are compared, the lowest matching slot wins,
        /// and no match gives null.
        /// </summary>
        public int? VendorCustomFieldNumber(string customFieldName)
        {
            string possibleName = customFieldName.Trim().ToLower();
            if (String.IsNullOrEmpty(possibleName)) return null;

            if (VendorCustom1 && VendorCustomName1.Trim().ToLower() == possibleName) return 1;
            if (VendorCustom2 && VendorCustomName2.Trim().ToLower() == possibleName) return 2;
            if (VendorCustom3 && VendorCustomName3.Trim().ToLower() == possibleName) return 3;
            if (VendorCustom4 && VendorCustomName4.Trim().ToLower() == possibleName) return 4;
            if (VendorCustom5 && VendorCustomName5.Trim().ToLower() == possibleName) return 5;
            if (VendorCustom6 && VendorCustomName6.Trim().ToLower() == possibleName) return 6;
            if (VendorCustom7 && VendorCustomName7.Trim().ToLower() == possibleName) return 7;
            if (VendorCustom8 && VendorCustomName8.Trim().ToLower() == possibleName) return 8;
            if (VendorCustom9 && VendorCustomName9.Trim().ToLower() == possibleName) return 9;
            if (VendorCustom10 && VendorCustomName10.Trim().ToLower() == possibleName) return 10;

            return null;
        }

        #endregion

        #region dependent fields

        /// <summary>
        /// Acts only on a real change. Disabling the field also clears its print flag; enabling it
        /// leaves the print flag as it was. Both flags are written through base, so the paired
        /// overrides never call back into each other.
        /// </summary>
        public override bool SalesOrderCustom1
        {
            set
            {
                if (base.SalesOrderCustom1 != value)
                {
                    base.SalesOrderCustom1 = value;
                    if (!value) base.SalesOrderCustom1Print = false;
                }
            }
            get
            {
                return base.SalesOrderCustom1;
            }
        }

        /// <summary>
        /// Turning printing on also enables the field; turning it off leaves the field enabled.
        /// Traced: Print=true while SalesOrderCustom1 is false sets both to true, and a later
        /// SalesOrderCustom1=false sets both to false. So, through these setters, a printed field
        /// is always an enabled one.
        /// </summary>
        public override bool SalesOrderCustom1Print
        {
            set
            {
                if (base.SalesOrderCustom1Print != value)
                {
                    base.SalesOrderCustom1Print = value;
                    if (value) base.SalesOrderCustom1 = true;
                }
            }
            get
            {
                return base.SalesOrderCustom1Print;
            }
        }

        /// <summary>
        /// Same enable/print pairing as slot 1, applied to sales-order slot 2.
        /// </summary>
        public override bool SalesOrderCustom2
        {
            set
            {
                if (base.SalesOrderCustom2 != value)
                {
                    base.SalesOrderCustom2 = value;
                    if (!value) base.SalesOrderCustom2Print = false;
                }
            }
            get
            {
                return base.SalesOrderCustom2;
            }
        }

        public override bool SalesOrderCustom2Print
        {
            set
            {
                if (base.SalesOrderCustom2Print != value)
                {
                    base.SalesOrderCustom2Print = value;
                    if (value) base.SalesOrderCustom2 = true;
                }
            }
            get
            {
                return base.SalesOrderCustom2Print;
            }
        }

        /// <summary>
        /// Same pairing for sales-order slot 3; this class overrides only the sales, purchase and
        /// work order flags, not the product, customer or vendor ones.
        /// </summary>
        public override bool SalesOrderCustom3
        {
            set
            {
                if (base.SalesOrderCustom3 != value)
                {
                    base.SalesOrderCustom3 = value;
                    if (!value) base.SalesOrderCustom3Print = false;
                }
            }
            get
            {
                return base.SalesOrderCustom3;
            }
        }

        public override bool SalesOrderCustom3Print
        {
            set
            {
                if (base.SalesOrderCustom3Print != value)
                {
                    base.SalesOrderCustom3Print = value;
                    if (value) base.SalesOrderCustom3 = true;
                }
            }
            get
            {
                return base.SalesOrderCustom3Print;
            }
        }

        /// <summary>
        /// Purchase-order slots 1 to 3 follow the same rule: disabling clears printing, and the
        /// print setter enables the field.
        /// </summary>
        public override bool PurchaseOrderCustom1
        {
            set
            {
                if (base.PurchaseOrderCustom1 != value)
                {
                    base.PurchaseOrderCustom1 = value;
                    if (!value) base.PurchaseOrderCustom1Print = false;
                }
            }
            get
            {
                return base.PurchaseOrderCustom1;
            }
        }

        /// <summary>
        /// Setting print to true forces PurchaseOrderCustom1 on through base, without re-entering
        /// that override.
        /// </summary>
        public override bool PurchaseOrderCustom1Print
        {
            set
            {
                if (base.PurchaseOrderCustom1Print != value)
                {
                    base.PurchaseOrderCustom1Print = value;
                    if (value) base.PurchaseOrderCustom1 = true;
                }
            }
            get
            {
                return base.PurchaseOrderCustom1Print;
            }
        }

        public override bool PurchaseOrderCustom2
        {
            set
            {
                if (base.PurchaseOrderCustom2 != value)
                {
                    base.PurchaseOrderCustom2 = value;
                    if (!value) base.PurchaseOrderCustom2Print = false;
                }
            }
            get
            {
                return base.PurchaseOrderCustom2;
            }
        }

        public override bool PurchaseOrderCustom2Print
        {
            set
            {
                if (base.PurchaseOrderCustom2Print != value)
                {
                    base.PurchaseOrderCustom2Print = value;
                    if (value) base.PurchaseOrderCustom2 = true;
                }
            }
            get
            {
                return base.PurchaseOrderCustom2Print;
            }
        }

        public override bool PurchaseOrderCustom3
        {
            set
            {
                if (base.PurchaseOrderCustom3 != value)
                {
                    base.PurchaseOrderCustom3 = value;
                    if (!value) base.PurchaseOrderCustom3Print = false;
                }
            }
            get
            {
                return base.PurchaseOrderCustom3;
            }
        }

        public override bool PurchaseOrderCustom3Print
        {
            set
            {
                if (base.PurchaseOrderCustom3Print != value)
                {
                    base.PurchaseOrderCustom3Print = value;
                    if (value) base.PurchaseOrderCustom3 = true;
                }
            }
            get
            {
                return base.PurchaseOrderCustom3Print;
            }
        }

        /// <summary>
        /// Work-order slots 1 to 3 repeat the pairing used for sales and purchase orders.
        /// </summary>
        public override bool WorkOrderCustom1
        {
            set
            {
                if (base.WorkOrderCustom1 != value)
                {
                    base.WorkOrderCustom1 = value;
                    if (!value) base.WorkOrderCustom1Print = false;
                }
            }
            get
            {
                return base.WorkOrderCustom1;
            }
        }

        public override bool WorkOrderCustom1Print
        {
            set
            {
                if (base.WorkOrderCustom1Print != value)
                {
                    base.WorkOrderCustom1Print = value;
                    if (value) base.WorkOrderCustom1 = true;
                }
            }
            get
            {
                return base.WorkOrderCustom1Print;
            }
        }

        public override bool WorkOrderCustom2
        {
            set
            {
                if (base.WorkOrderCustom2 != value)
                {
                    base.WorkOrderCustom2 = value;
                    if (!value) base.WorkOrderCustom2Print = false;
                }
            }
            get
            {
                return base.WorkOrderCustom2;
            }
        }

        public override bool WorkOrderCustom2Print
        {
            set
            {
                if (base.WorkOrderCustom2Print != value)
                {
                    base.WorkOrderCustom2Print = value;
                    if (value) base.WorkOrderCustom2 = true;
                }
            }
            get
            {
                return base.WorkOrderCustom2Print;
            }
        }

        public override bool WorkOrderCustom3
        {
            set
            {
                if (base.WorkOrderCustom3 != value)
                {
                    base.WorkOrderCustom3 = value;
                    if (!value) base.WorkOrderCustom3Print = false;
                }
            }
            get
            {
                return base.WorkOrderCustom3;
            }
        }

        /// <summary>
        /// The last pair in the class: printing work-order slot 3 turns its enable flag on, keeping
        /// the rule for this slot too.
        /// </summary>
        public override bool WorkOrderCustom3Print
        {
            set
            {
                if (base.WorkOrderCustom3Print != value)
                {
                    base.WorkOrderCustom3Print = value;
                    if (value) base.WorkOrderCustom3 = true;
                }
            }
            get
            {
                return base.WorkOrderCustom3Print;
            }
        }

        #endregion
    }
}
