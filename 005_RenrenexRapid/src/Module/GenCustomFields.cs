/*
 * Keeps one settings record of custom field slots as a CSLA editable business object. Products,
 * customers and vendors have ten numbered on/off flags, each with a display name; sales and
 * purchase orders have five and work orders three, and the sales, purchase and work order slots
 * also have print flags. Values come in through ReadOwnData from GLOBAL_CustomFields_Retrieve,
 * change through setters that report each change with PropertyHasChanged, and are checked by the
 * 100-character rules in AddBusinessRules. Save checks the Can* methods, then the CSLA data portal
 * calls DataPortal_Insert, DataPortal_Update or DataPortal_DeleteSelf, which send the values as
 * named stored-procedure parameters and read back the id and 8-byte timestamp. Empty virtual Do*
 * methods let a subclass add rules, defaults, clone steps, change handlers and work around saving.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Data.SqlClient;
using Csla.Data;
using System.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable so the CSLA data portal can carry the whole object between the calling side and
    /// the data access side. Every persisted value lives in a protected field, and every list that
    /// touches them repeats the same order: the clone, the copy, the reader and both parameter
    /// lists. The CustomFields type named throughout is the one these members load, copy and save,
    /// and its instances reach this class's protected fields directly.
    /// </summary>
    [Serializable]
    public class GenCustomFields : RenrenexBusinessBase<CustomFields>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp
    {
        /// <summary>
        /// One log4net logger shared by every instance and keyed to the CustomFields type rather
        /// than to this class, so any output from it appears under that type's name.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(Renrenex.Rapid.Module.CustomFields));

        #region Attributes

        // fields
        protected int _CustomFieldsId = default(int);

        /// <summary>
        /// Slot flags, one per numbered slot, each paired with the ...CustomName field of the same
        /// number declared further down. They start false by the language default, and ReadOwnData
        /// overwrites every one of them from the fetched row.
        /// </summary>
        protected bool _ProductCustom1;
        protected bool _ProductCustom2;
        protected bool _ProductCustom3;
        protected bool _ProductCustom4;
        protected bool _ProductCustom5;
        protected bool _SalesOrderCustom1;
        protected bool _SalesOrderCustom2;
        protected bool _SalesOrderCustom3;
        protected bool _SalesOrderCustom4;
        protected bool _SalesOrderCustom5;
        /// <summary>
        /// Customer slots 1 to 5; slots 6 to 10 are declared after the vendor group, but they map
        /// to columns and parameters named the same way.
        /// </summary>
        protected bool _CustomerCustom1;
        protected bool _CustomerCustom2;
        protected bool _CustomerCustom3;
        protected bool _CustomerCustom4;
        protected bool _CustomerCustom5;
        protected bool _PurchaseOrderCustom1;
        protected bool _PurchaseOrderCustom2;
        protected bool _PurchaseOrderCustom3;
        protected bool _PurchaseOrderCustom4;
        protected bool _PurchaseOrderCustom5;
        protected bool _VendorCustom1;
        protected bool _VendorCustom2;
        protected bool _VendorCustom3;
        protected bool _VendorCustom4;
        protected bool _VendorCustom5;
        /// <summary>
        /// The 6 to 10 slots for products, customers and vendors follow the first five groups.
        /// Every list in this class walks them in this same position, which keeps the clone, copy,
        /// read and parameter code line-for-line comparable.
        /// </summary>
        protected bool _ProductCustom6;
        protected bool _ProductCustom7;
        protected bool _ProductCustom8;
        protected bool _ProductCustom9;
        protected bool _ProductCustom10;
        protected bool _CustomerCustom6;
        protected bool _CustomerCustom7;
        protected bool _CustomerCustom8;
        protected bool _CustomerCustom9;
        protected bool _CustomerCustom10;
        protected bool _VendorCustom6;
        protected bool _VendorCustom7;
        protected bool _VendorCustom8;
        protected bool _VendorCustom9;
        protected bool _VendorCustom10;
        /// <summary>
        /// Work order slots exist only as 1 to 3, and elsewhere in the class each flag is handled
        /// right next to its name rather than in a block of flags followed by a block of names.
        /// </summary>
        protected bool _WorkOrderCustom1;
        protected bool _WorkOrderCustom2;
        protected bool _WorkOrderCustom3;
        /// <summary>
        /// Thirteen print flags: five for sales orders, five for purchase orders and three for work
        /// orders. Product, customer and vendor slots have no print flag. These are plain booleans
        /// with no validation rule attached.
        /// </summary>
        protected bool _SalesOrderCustom1Print;
        protected bool _SalesOrderCustom2Print;
        protected bool _SalesOrderCustom3Print;
        protected bool _SalesOrderCustom4Print;
        protected bool _SalesOrderCustom5Print;
        protected bool _PurchaseOrderCustom1Print;
        protected bool _PurchaseOrderCustom2Print;
        protected bool _PurchaseOrderCustom3Print;
        protected bool _PurchaseOrderCustom4Print;
        protected bool _PurchaseOrderCustom5Print;
        protected bool _WorkOrderCustom1Print;
        protected bool _WorkOrderCustom2Print;
        protected bool _WorkOrderCustom3Print;

        /// <summary>
        /// Row version of the stored record, held as an 8-byte array so ReadOwnData can copy the
        /// fetched value straight into it. Insert and update later replace the array reference with
        /// the one the procedure returns, and UpdateAllDataFrom clones the other object's array
        /// instead of sharing it.
        /// </summary>
        protected byte[] _Timestamp = new byte[8]; // Timestamp

        /// <summary>
        /// Every name field starts as the empty string, and the setters turn null into the empty
        /// string. A name read through its property is therefore non-null unless ReadOwnData or a
        /// direct field copy has put null there.
        /// </summary>
        protected string _ProductCustomName1 = string.Empty;
        protected string _ProductCustomName2 = string.Empty;
        protected string _ProductCustomName3 = string.Empty;
        protected string _ProductCustomName4 = string.Empty;
        protected string _ProductCustomName5 = string.Empty;
        protected string _SalesOrderCustomName1 = string.Empty;
        protected string _SalesOrderCustomName2 = string.Empty;
        protected string _SalesOrderCustomName3 = string.Empty;
        protected string _SalesOrderCustomName4 = string.Empty;
        protected string _SalesOrderCustomName5 = string.Empty;
        protected string _CustomerCustomName1 = string.Empty;
        protected string _CustomerCustomName2 = string.Empty;
        protected string _CustomerCustomName3 = string.Empty;
        protected string _CustomerCustomName4 = string.Empty;
        protected string _CustomerCustomName5 = string.Empty;
        protected string _PurchaseOrderCustomName1 = string.Empty;
        protected string _PurchaseOrderCustomName2 = string.Empty;
        protected string _PurchaseOrderCustomName3 = string.Empty;
        protected string _PurchaseOrderCustomName4 = string.Empty;
        protected string _PurchaseOrderCustomName5 = string.Empty;
        protected string _VendorCustomName1 = string.Empty;
        protected string _VendorCustomName2 = string.Empty;
        protected string _VendorCustomName3 = string.Empty;
        protected string _VendorCustomName4 = string.Empty;
        protected string _VendorCustomName5 = string.Empty;
        protected string _ProductCustomName6 = string.Empty;
        protected string _ProductCustomName7 = string.Empty;
        protected string _ProductCustomName8 = string.Empty;
        protected string _ProductCustomName9 = string.Empty;
        protected string _ProductCustomName10 = string.Empty;
        protected string _CustomerCustomName6 = string.Empty;
        protected string _CustomerCustomName7 = string.Empty;
        protected string _CustomerCustomName8 = string.Empty;
        protected string _CustomerCustomName9 = string.Empty;
        protected string _CustomerCustomName10 = string.Empty;
        protected string _VendorCustomName6 = string.Empty;
        protected string _VendorCustomName7 = string.Empty;
        protected string _VendorCustomName8 = string.Empty;
        protected string _VendorCustomName9 = string.Empty;
        protected string _VendorCustomName10 = string.Empty;
        protected string _WorkOrderCustomName1 = string.Empty;
        protected string _WorkOrderCustomName2 = string.Empty;
        protected string _WorkOrderCustomName3 = string.Empty;

        #endregion
        #region FieldProperties

        // properites
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int CustomFieldsId
        {
            // Read-only: the key comes from ReadOwnData, from the @newId output of the insert or
            // from UpdateAllDataFrom. A new object reports 0 until its insert has run, and
            // GetIdValue returns the same field for CSLA's identity handling.
            get { return _CustomFieldsId; }
        }


        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Each boolean property follows one pattern. The setter does nothing when the value is
        /// unchanged, so re-binding the same value from a form leaves IsDirty as it was. A real
        /// change writes the field and calls PropertyHasChanged, which in CSLA re-runs the rules
        /// registered for that property name, marks the object dirty and raises PropertyChanged.
        /// </summary>
        public virtual bool ProductCustom1
        {
            get { return _ProductCustom1; }
            set
            {
                if (_ProductCustom1 != value)
                {
                    _ProductCustom1 = value;
                    // The string passed is the key CSLA uses to find rules and the name
                    // PropertyChanged subscribers receive, so it must match the property name
                    // exactly. A misspelt name would leave bound controls unrefreshed and skip the
                    // property's rules.
                    PropertyHasChanged("ProductCustom1");
                }
            }
        }


        public virtual bool ProductCustom2
        {
            get { return _ProductCustom2; }
            set
            {
                if (_ProductCustom2 != value)
                {
                    _ProductCustom2 = value;
                    PropertyHasChanged("ProductCustom2");
                }
            }
        }


        public virtual bool ProductCustom3
        {
            get { return _ProductCustom3; }
            set
            {
                if (_ProductCustom3 != value)
                {
                    _ProductCustom3 = value;
                    PropertyHasChanged("ProductCustom3");
                }
            }
        }


        public virtual bool ProductCustom4
        {
            get { return _ProductCustom4; }
            set
            {
                if (_ProductCustom4 != value)
                {
                    _ProductCustom4 = value;
                    PropertyHasChanged("ProductCustom4");
                }
            }
        }


        public virtual bool ProductCustom5
        {
            get { return _ProductCustom5; }
            set
            {
                if (_ProductCustom5 != value)
                {
                    _ProductCustom5 = value;
                    PropertyHasChanged("ProductCustom5");
                }
            }
        }


        /// <summary>
        /// String properties add one step before the same compare-and-notify pattern: null becomes
        /// the empty string first. Setting null on a field that already holds "" counts as no
        /// change. Setting null on "Bolts" stores "" and notifies. Length is not limited here; a
        /// 150-character value is stored, and the StringMaxLength rule then marks the object
        /// invalid.
        /// </summary>
        public virtual string ProductCustomName1
        {
            get
            {
                return _ProductCustomName1;
            }
            set
            {
                if (value == null) value = string.Empty;
                // String inequality in C# compares contents, not references, so assigning an equal
                // string held in a different instance raises no change notice.
                if (_ProductCustomName1 != value)
                {
                    _ProductCustomName1 = value;
                    // For a name property this call is what runs the 100-character rule for this
                    // property alone. Setting ProductCustomName1 to 101 characters adds a broken
                    // rule for it without touching the results for any other name.
                    PropertyHasChanged("ProductCustomName1");
                }
            }
        }


        public virtual string ProductCustomName2
        {
            get
            {
                return _ProductCustomName2;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName2 != value)
                {
                    _ProductCustomName2 = value;
                    PropertyHasChanged("ProductCustomName2");
                }
            }
        }


        public virtual string ProductCustomName3
        {
            get
            {
                return _ProductCustomName3;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName3 != value)
                {
                    _ProductCustomName3 = value;
                    PropertyHasChanged("ProductCustomName3");
                }
            }
        }


        public virtual string ProductCustomName4
        {
            get
            {
                return _ProductCustomName4;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName4 != value)
                {
                    _ProductCustomName4 = value;
                    PropertyHasChanged("ProductCustomName4");
                }
            }
        }


        public virtual string ProductCustomName5
        {
            get
            {
                return _ProductCustomName5;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName5 != value)
                {
                    _ProductCustomName5 = value;
                    PropertyHasChanged("ProductCustomName5");
                }
            }
        }


        /// <summary>
        /// Sales order slot 1 of 5. Whether it prints is stored separately in
        /// SalesOrderCustom1Print, and changing one never changes the other.
        /// </summary>
        public virtual bool SalesOrderCustom1
        {
            get { return _SalesOrderCustom1; }
            set
            {
                if (_SalesOrderCustom1 != value)
                {
                    _SalesOrderCustom1 = value;
                    // No rule is registered for any flag, so for this property PropertyHasChanged
                    // only marks the object dirty and raises PropertyChanged.
                    PropertyHasChanged("SalesOrderCustom1");
                }
            }
        }


        public virtual bool SalesOrderCustom2
        {
            get { return _SalesOrderCustom2; }
            set
            {
                if (_SalesOrderCustom2 != value)
                {
                    _SalesOrderCustom2 = value;
                    PropertyHasChanged("SalesOrderCustom2");
                }
            }
        }


        public virtual bool SalesOrderCustom3
        {
            get { return _SalesOrderCustom3; }
            set
            {
                if (_SalesOrderCustom3 != value)
                {
                    _SalesOrderCustom3 = value;
                    PropertyHasChanged("SalesOrderCustom3");
                }
            }
        }


        public virtual bool SalesOrderCustom4
        {
            get { return _SalesOrderCustom4; }
            set
            {
                if (_SalesOrderCustom4 != value)
                {
                    _SalesOrderCustom4 = value;
                    PropertyHasChanged("SalesOrderCustom4");
                }
            }
        }


        public virtual bool SalesOrderCustom5
        {
            get { return _SalesOrderCustom5; }
            set
            {
                if (_SalesOrderCustom5 != value)
                {
                    _SalesOrderCustom5 = value;
                    PropertyHasChanged("SalesOrderCustom5");
                }
            }
        }


        /// <summary>
        /// Name for sales order slot 1, limited to 100 characters by the rule registered for
        /// "SalesOrderCustomName1" in AddBusinessRules.
        /// </summary>
        public virtual string SalesOrderCustomName1
        {
            get
            {
                return _SalesOrderCustomName1;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_SalesOrderCustomName1 != value)
                {
                    _SalesOrderCustomName1 = value;
                    // Only this property's rules are re-checked here. A broken rule already
                    // recorded on another name stays until that name is set again or all rules are
                    // checked.
                    PropertyHasChanged("SalesOrderCustomName1");
                }
            }
        }


        public virtual string SalesOrderCustomName2
        {
            get
            {
                return _SalesOrderCustomName2;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_SalesOrderCustomName2 != value)
                {
                    _SalesOrderCustomName2 = value;
                    PropertyHasChanged("SalesOrderCustomName2");
                }
            }
        }


        public virtual string SalesOrderCustomName3
        {
            get
            {
                return _SalesOrderCustomName3;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_SalesOrderCustomName3 != value)
                {
                    _SalesOrderCustomName3 = value;
                    PropertyHasChanged("SalesOrderCustomName3");
                }
            }
        }


        public virtual string SalesOrderCustomName4
        {
            get
            {
                return _SalesOrderCustomName4;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_SalesOrderCustomName4 != value)
                {
                    _SalesOrderCustomName4 = value;
                    PropertyHasChanged("SalesOrderCustomName4");
                }
            }
        }


        public virtual string SalesOrderCustomName5
        {
            get
            {
                return _SalesOrderCustomName5;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_SalesOrderCustomName5 != value)
                {
                    _SalesOrderCustomName5 = value;
                    PropertyHasChanged("SalesOrderCustomName5");
                }
            }
        }


        /// <summary>
        /// Customer slots 1 to 5 use the same setter pattern as slots 6 to 10 declared further
        /// down; the split only affects where the members sit in the lists.
        /// </summary>
        public virtual bool CustomerCustom1
        {
            get { return _CustomerCustom1; }
            set
            {
                if (_CustomerCustom1 != value)
                {
                    _CustomerCustom1 = value;
                    PropertyHasChanged("CustomerCustom1");
                }
            }
        }


        public virtual bool CustomerCustom2
        {
            get { return _CustomerCustom2; }
            set
            {
                if (_CustomerCustom2 != value)
                {
                    _CustomerCustom2 = value;
                    PropertyHasChanged("CustomerCustom2");
                }
            }
        }


        public virtual bool CustomerCustom3
        {
            get { return _CustomerCustom3; }
            set
            {
                if (_CustomerCustom3 != value)
                {
                    _CustomerCustom3 = value;
                    PropertyHasChanged("CustomerCustom3");
                }
            }
        }


        public virtual bool CustomerCustom4
        {
            get { return _CustomerCustom4; }
            set
            {
                if (_CustomerCustom4 != value)
                {
                    _CustomerCustom4 = value;
                    PropertyHasChanged("CustomerCustom4");
                }
            }
        }


        public virtual bool CustomerCustom5
        {
            get { return _CustomerCustom5; }
            set
            {
                if (_CustomerCustom5 != value)
                {
                    _CustomerCustom5 = value;
                    PropertyHasChanged("CustomerCustom5");
                }
            }
        }


        /// <summary>
        /// Customer slot names, like every name property, are read with GetString in ReadOwnData
        /// and sent with AddWithValue on insert and update under the same name with an @ prefix.
        /// </summary>
        public virtual string CustomerCustomName1
        {
            get
            {
                return _CustomerCustomName1;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName1 != value)
                {
                    _CustomerCustomName1 = value;
                    PropertyHasChanged("CustomerCustomName1");
                }
            }
        }


        public virtual string CustomerCustomName2
        {
            get
            {
                return _CustomerCustomName2;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName2 != value)
                {
                    _CustomerCustomName2 = value;
                    PropertyHasChanged("CustomerCustomName2");
                }
            }
        }


        public virtual string CustomerCustomName3
        {
            get
            {
                return _CustomerCustomName3;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName3 != value)
                {
                    _CustomerCustomName3 = value;
                    PropertyHasChanged("CustomerCustomName3");
                }
            }
        }


        public virtual string CustomerCustomName4
        {
            get
            {
                return _CustomerCustomName4;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName4 != value)
                {
                    _CustomerCustomName4 = value;
                    PropertyHasChanged("CustomerCustomName4");
                }
            }
        }


        public virtual string CustomerCustomName5
        {
            get
            {
                return _CustomerCustomName5;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName5 != value)
                {
                    _CustomerCustomName5 = value;
                    PropertyHasChanged("CustomerCustomName5");
                }
            }
        }


        /// <summary>
        /// Purchase order flags have no slots beyond 5. Code that loops over slot numbers across
        /// record types has to allow for the different counts: 10, 5, 10, 5, 10 and 3.
        /// </summary>
        public virtual bool PurchaseOrderCustom1
        {
            get { return _PurchaseOrderCustom1; }
            set
            {
                if (_PurchaseOrderCustom1 != value)
                {
                    _PurchaseOrderCustom1 = value;
                    PropertyHasChanged("PurchaseOrderCustom1");
                }
            }
        }


        public virtual bool PurchaseOrderCustom2
        {
            get { return _PurchaseOrderCustom2; }
            set
            {
                if (_PurchaseOrderCustom2 != value)
                {
                    _PurchaseOrderCustom2 = value;
                    PropertyHasChanged("PurchaseOrderCustom2");
                }
            }
        }


        public virtual bool PurchaseOrderCustom3
        {
            get { return _PurchaseOrderCustom3; }
            set
            {
                if (_PurchaseOrderCustom3 != value)
                {
                    _PurchaseOrderCustom3 = value;
                    PropertyHasChanged("PurchaseOrderCustom3");
                }
            }
        }


        public virtual bool PurchaseOrderCustom4
        {
            get { return _PurchaseOrderCustom4; }
            set
            {
                if (_PurchaseOrderCustom4 != value)
                {
                    _PurchaseOrderCustom4 = value;
                    PropertyHasChanged("PurchaseOrderCustom4");
                }
            }
        }


        public virtual bool PurchaseOrderCustom5
        {
            get { return _PurchaseOrderCustom5; }
            set
            {
                if (_PurchaseOrderCustom5 != value)
                {
                    _PurchaseOrderCustom5 = value;
                    PropertyHasChanged("PurchaseOrderCustom5");
                }
            }
        }


        /// <summary>
        /// Purchase order slot names share the 100-character limit; nothing here links a name to
        /// whether its flag is on, so a name can be stored for a slot that is switched off.
        /// </summary>
        public virtual string PurchaseOrderCustomName1
        {
            get
            {
                return _PurchaseOrderCustomName1;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_PurchaseOrderCustomName1 != value)
                {
                    _PurchaseOrderCustomName1 = value;
                    PropertyHasChanged("PurchaseOrderCustomName1");
                }
            }
        }


        public virtual string PurchaseOrderCustomName2
        {
            get
            {
                return _PurchaseOrderCustomName2;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_PurchaseOrderCustomName2 != value)
                {
                    _PurchaseOrderCustomName2 = value;
                    PropertyHasChanged("PurchaseOrderCustomName2");
                }
            }
        }


        public virtual string PurchaseOrderCustomName3
        {
            get
            {
                return _PurchaseOrderCustomName3;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_PurchaseOrderCustomName3 != value)
                {
                    _PurchaseOrderCustomName3 = value;
                    PropertyHasChanged("PurchaseOrderCustomName3");
                }
            }
        }


        public virtual string PurchaseOrderCustomName4
        {
            get
            {
                return _PurchaseOrderCustomName4;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_PurchaseOrderCustomName4 != value)
                {
                    _PurchaseOrderCustomName4 = value;
                    PropertyHasChanged("PurchaseOrderCustomName4");
                }
            }
        }


        public virtual string PurchaseOrderCustomName5
        {
            get
            {
                return _PurchaseOrderCustomName5;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_PurchaseOrderCustomName5 != value)
                {
                    _PurchaseOrderCustomName5 = value;
                    PropertyHasChanged("PurchaseOrderCustomName5");
                }
            }
        }


        /// <summary>
        /// Vendor slots 1 to 5; the same pattern continues with VendorCustom6 to 10 further down.
        /// </summary>
        public virtual bool VendorCustom1
        {
            get { return _VendorCustom1; }
            set
            {
                if (_VendorCustom1 != value)
                {
                    _VendorCustom1 = value;
                    PropertyHasChanged("VendorCustom1");
                }
            }
        }


        public virtual bool VendorCustom2
        {
            get { return _VendorCustom2; }
            set
            {
                if (_VendorCustom2 != value)
                {
                    _VendorCustom2 = value;
                    PropertyHasChanged("VendorCustom2");
                }
            }
        }


        public virtual bool VendorCustom3
        {
            get { return _VendorCustom3; }
            set
            {
                if (_VendorCustom3 != value)
                {
                    _VendorCustom3 = value;
                    PropertyHasChanged("VendorCustom3");
                }
            }
        }


        public virtual bool VendorCustom4
        {
            get { return _VendorCustom4; }
            set
            {
                if (_VendorCustom4 != value)
                {
                    _VendorCustom4 = value;
                    PropertyHasChanged("VendorCustom4");
                }
            }
        }


        public virtual bool VendorCustom5
        {
            get { return _VendorCustom5; }
            set
            {
                if (_VendorCustom5 != value)
                {
                    _VendorCustom5 = value;
                    PropertyHasChanged("VendorCustom5");
                }
            }
        }


        /// <summary>
        /// Vendor slot names normalise null to "" before comparing, like every other name property.
        /// </summary>
        public virtual string VendorCustomName1
        {
            get
            {
                return _VendorCustomName1;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName1 != value)
                {
                    _VendorCustomName1 = value;
                    PropertyHasChanged("VendorCustomName1");
                }
            }
        }


        public virtual string VendorCustomName2
        {
            get
            {
                return _VendorCustomName2;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName2 != value)
                {
                    _VendorCustomName2 = value;
                    PropertyHasChanged("VendorCustomName2");
                }
            }
        }


        public virtual string VendorCustomName3
        {
            get
            {
                return _VendorCustomName3;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName3 != value)
                {
                    _VendorCustomName3 = value;
                    PropertyHasChanged("VendorCustomName3");
                }
            }
        }


        public virtual string VendorCustomName4
        {
            get
            {
                return _VendorCustomName4;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName4 != value)
                {
                    _VendorCustomName4 = value;
                    PropertyHasChanged("VendorCustomName4");
                }
            }
        }


        public virtual string VendorCustomName5
        {
            get
            {
                return _VendorCustomName5;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName5 != value)
                {
                    _VendorCustomName5 = value;
                    PropertyHasChanged("VendorCustomName5");
                }
            }
        }


        /// <summary>
        /// Slots 6 to 10 behave exactly like 1 to 5 at run time. The one difference is that
        /// SetStaticDefaultValues writes their starting values explicitly during construction.
        /// </summary>
        public virtual bool ProductCustom6
        {
            get { return _ProductCustom6; }
            set
            {
                if (_ProductCustom6 != value)
                {
                    _ProductCustom6 = value;
                    PropertyHasChanged("ProductCustom6");
                }
            }
        }


        public virtual bool ProductCustom7
        {
            get { return _ProductCustom7; }
            set
            {
                if (_ProductCustom7 != value)
                {
                    _ProductCustom7 = value;
                    PropertyHasChanged("ProductCustom7");
                }
            }
        }


        public virtual bool ProductCustom8
        {
            get { return _ProductCustom8; }
            set
            {
                if (_ProductCustom8 != value)
                {
                    _ProductCustom8 = value;
                    PropertyHasChanged("ProductCustom8");
                }
            }
        }


        public virtual bool ProductCustom9
        {
            get { return _ProductCustom9; }
            set
            {
                if (_ProductCustom9 != value)
                {
                    _ProductCustom9 = value;
                    PropertyHasChanged("ProductCustom9");
                }
            }
        }


        public virtual bool ProductCustom10
        {
            get { return _ProductCustom10; }
            set
            {
                if (_ProductCustom10 != value)
                {
                    _ProductCustom10 = value;
                    PropertyHasChanged("ProductCustom10");
                }
            }
        }


        /// <summary>
        /// Product names 6 to 10 have their own rule registrations, listed after the vendor 1 to 5
        /// rules in AddBusinessRules.
        /// </summary>
        public virtual string ProductCustomName6
        {
            get
            {
                return _ProductCustomName6;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName6 != value)
                {
                    _ProductCustomName6 = value;
                    PropertyHasChanged("ProductCustomName6");
                }
            }
        }


        public virtual string ProductCustomName7
        {
            get
            {
                return _ProductCustomName7;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName7 != value)
                {
                    _ProductCustomName7 = value;
                    PropertyHasChanged("ProductCustomName7");
                }
            }
        }


        public virtual string ProductCustomName8
        {
            get
            {
                return _ProductCustomName8;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName8 != value)
                {
                    _ProductCustomName8 = value;
                    PropertyHasChanged("ProductCustomName8");
                }
            }
        }


        public virtual string ProductCustomName9
        {
            get
            {
                return _ProductCustomName9;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName9 != value)
                {
                    _ProductCustomName9 = value;
                    PropertyHasChanged("ProductCustomName9");
                }
            }
        }


        public virtual string ProductCustomName10
        {
            get
            {
                return _ProductCustomName10;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_ProductCustomName10 != value)
                {
                    _ProductCustomName10 = value;
                    PropertyHasChanged("ProductCustomName10");
                }
            }
        }


        /// <summary>
        /// Customer slots 6 to 10; their columns are read right after product names 6 to 10 in
        /// ReadOwnData.
        /// </summary>
        public virtual bool CustomerCustom6
        {
            get { return _CustomerCustom6; }
            set
            {
                if (_CustomerCustom6 != value)
                {
                    _CustomerCustom6 = value;
                    PropertyHasChanged("CustomerCustom6");
                }
            }
        }


        public virtual bool CustomerCustom7
        {
            get { return _CustomerCustom7; }
            set
            {
                if (_CustomerCustom7 != value)
                {
                    _CustomerCustom7 = value;
                    PropertyHasChanged("CustomerCustom7");
                }
            }
        }


        public virtual bool CustomerCustom8
        {
            get { return _CustomerCustom8; }
            set
            {
                if (_CustomerCustom8 != value)
                {
                    _CustomerCustom8 = value;
                    PropertyHasChanged("CustomerCustom8");
                }
            }
        }


        public virtual bool CustomerCustom9
        {
            get { return _CustomerCustom9; }
            set
            {
                if (_CustomerCustom9 != value)
                {
                    _CustomerCustom9 = value;
                    PropertyHasChanged("CustomerCustom9");
                }
            }
        }


        public virtual bool CustomerCustom10
        {
            get { return _CustomerCustom10; }
            set
            {
                if (_CustomerCustom10 != value)
                {
                    _CustomerCustom10 = value;
                    PropertyHasChanged("CustomerCustom10");
                }
            }
        }


        public virtual string CustomerCustomName6
        {
            get
            {
                return _CustomerCustomName6;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName6 != value)
                {
                    _CustomerCustomName6 = value;
                    PropertyHasChanged("CustomerCustomName6");
                }
            }
        }


        public virtual string CustomerCustomName7
        {
            get
            {
                return _CustomerCustomName7;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName7 != value)
                {
                    _CustomerCustomName7 = value;
                    PropertyHasChanged("CustomerCustomName7");
                }
            }
        }


        public virtual string CustomerCustomName8
        {
            get
            {
                return _CustomerCustomName8;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName8 != value)
                {
                    _CustomerCustomName8 = value;
                    PropertyHasChanged("CustomerCustomName8");
                }
            }
        }


        public virtual string CustomerCustomName9
        {
            get
            {
                return _CustomerCustomName9;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName9 != value)
                {
                    _CustomerCustomName9 = value;
                    PropertyHasChanged("CustomerCustomName9");
                }
            }
        }


        public virtual string CustomerCustomName10
        {
            get
            {
                return _CustomerCustomName10;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_CustomerCustomName10 != value)
                {
                    _CustomerCustomName10 = value;
                    PropertyHasChanged("CustomerCustomName10");
                }
            }
        }


        /// <summary>
        /// Vendor slots 6 to 10 complete the ten vendor flags.
        /// </summary>
        public virtual bool VendorCustom6
        {
            get { return _VendorCustom6; }
            set
            {
                if (_VendorCustom6 != value)
                {
                    _VendorCustom6 = value;
                    PropertyHasChanged("VendorCustom6");
                }
            }
        }


        public virtual bool VendorCustom7
        {
            get { return _VendorCustom7; }
            set
            {
                if (_VendorCustom7 != value)
                {
                    _VendorCustom7 = value;
                    PropertyHasChanged("VendorCustom7");
                }
            }
        }


        public virtual bool VendorCustom8
        {
            get { return _VendorCustom8; }
            set
            {
                if (_VendorCustom8 != value)
                {
                    _VendorCustom8 = value;
                    PropertyHasChanged("VendorCustom8");
                }
            }
        }


        public virtual bool VendorCustom9
        {
            get { return _VendorCustom9; }
            set
            {
                if (_VendorCustom9 != value)
                {
                    _VendorCustom9 = value;
                    PropertyHasChanged("VendorCustom9");
                }
            }
        }


        public virtual bool VendorCustom10
        {
            get { return _VendorCustom10; }
            set
            {
                if (_VendorCustom10 != value)
                {
                    _VendorCustom10 = value;
                    PropertyHasChanged("VendorCustom10");
                }
            }
        }


        public virtual string VendorCustomName6
        {
            get
            {
                return _VendorCustomName6;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName6 != value)
                {
                    _VendorCustomName6 = value;
                    PropertyHasChanged("VendorCustomName6");
                }
            }
        }


        public virtual string VendorCustomName7
        {
            get
            {
                return _VendorCustomName7;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName7 != value)
                {
                    _VendorCustomName7 = value;
                    PropertyHasChanged("VendorCustomName7");
                }
            }
        }


        public virtual string VendorCustomName8
        {
            get
            {
                return _VendorCustomName8;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName8 != value)
                {
                    _VendorCustomName8 = value;
                    PropertyHasChanged("VendorCustomName8");
                }
            }
        }


        public virtual string VendorCustomName9
        {
            get
            {
                return _VendorCustomName9;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName9 != value)
                {
                    _VendorCustomName9 = value;
                    PropertyHasChanged("VendorCustomName9");
                }
            }
        }


        public virtual string VendorCustomName10
        {
            get
            {
                return _VendorCustomName10;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_VendorCustomName10 != value)
                {
                    _VendorCustomName10 = value;
                    PropertyHasChanged("VendorCustomName10");
                }
            }
        }


        /// <summary>
        /// Work order slot 1. From here on each work order flag is declared directly before its
        /// name, and that pairing is kept in the clone, copy, reader and parameter lists.
        /// </summary>
        public virtual bool WorkOrderCustom1
        {
            get { return _WorkOrderCustom1; }
            set
            {
                if (_WorkOrderCustom1 != value)
                {
                    _WorkOrderCustom1 = value;
                    PropertyHasChanged("WorkOrderCustom1");
                }
            }
        }


        /// <summary>
        /// Work order names are the last three of the 43 name properties that carry a length rule.
        /// </summary>
        public virtual string WorkOrderCustomName1
        {
            get
            {
                return _WorkOrderCustomName1;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_WorkOrderCustomName1 != value)
                {
                    _WorkOrderCustomName1 = value;
                    PropertyHasChanged("WorkOrderCustomName1");
                }
            }
        }


        public virtual bool WorkOrderCustom2
        {
            get { return _WorkOrderCustom2; }
            set
            {
                if (_WorkOrderCustom2 != value)
                {
                    _WorkOrderCustom2 = value;
                    PropertyHasChanged("WorkOrderCustom2");
                }
            }
        }


        public virtual string WorkOrderCustomName2
        {
            get
            {
                return _WorkOrderCustomName2;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_WorkOrderCustomName2 != value)
                {
                    _WorkOrderCustomName2 = value;
                    PropertyHasChanged("WorkOrderCustomName2");
                }
            }
        }


        public virtual bool WorkOrderCustom3
        {
            get { return _WorkOrderCustom3; }
            set
            {
                if (_WorkOrderCustom3 != value)
                {
                    _WorkOrderCustom3 = value;
                    PropertyHasChanged("WorkOrderCustom3");
                }
            }
        }


        public virtual string WorkOrderCustomName3
        {
            get
            {
                return _WorkOrderCustomName3;
            }
            set
            {
                if (value == null) value = string.Empty;
                if (_WorkOrderCustomName3 != value)
                {
                    _WorkOrderCustomName3 = value;
                    PropertyHasChanged("WorkOrderCustomName3");
                }
            }
        }


        /// <summary>
        /// Print flags use the same compare-and-notify setter. Since they have no rules, a change
        /// only marks the object dirty and raises PropertyChanged with the print flag's own name.
        /// </summary>
        public virtual bool SalesOrderCustom1Print
        {
            get { return _SalesOrderCustom1Print; }
            set
            {
                if (_SalesOrderCustom1Print != value)
                {
                    _SalesOrderCustom1Print = value;
                    PropertyHasChanged("SalesOrderCustom1Print");
                }
            }
        }


        public virtual bool SalesOrderCustom2Print
        {
            get { return _SalesOrderCustom2Print; }
            set
            {
                if (_SalesOrderCustom2Print != value)
                {
                    _SalesOrderCustom2Print = value;
                    PropertyHasChanged("SalesOrderCustom2Print");
                }
            }
        }


        public virtual bool SalesOrderCustom3Print
        {
            get { return _SalesOrderCustom3Print; }
            set
            {
                if (_SalesOrderCustom3Print != value)
                {
                    _SalesOrderCustom3Print = value;
                    PropertyHasChanged("SalesOrderCustom3Print");
                }
            }
        }


        public virtual bool SalesOrderCustom4Print
        {
            get { return _SalesOrderCustom4Print; }
            set
            {
                if (_SalesOrderCustom4Print != value)
                {
                    _SalesOrderCustom4Print = value;
                    PropertyHasChanged("SalesOrderCustom4Print");
                }
            }
        }


        public virtual bool SalesOrderCustom5Print
        {
            get { return _SalesOrderCustom5Print; }
            set
            {
                if (_SalesOrderCustom5Print != value)
                {
                    _SalesOrderCustom5Print = value;
                    PropertyHasChanged("SalesOrderCustom5Print");
                }
            }
        }


        /// <summary>
        /// Purchase order print flags 1 to 5, one per purchase order slot.
        /// </summary>
        public virtual bool PurchaseOrderCustom1Print
        {
            get { return _PurchaseOrderCustom1Print; }
            set
            {
                if (_PurchaseOrderCustom1Print != value)
                {
                    _PurchaseOrderCustom1Print = value;
                    PropertyHasChanged("PurchaseOrderCustom1Print");
                }
            }
        }


        public virtual bool PurchaseOrderCustom2Print
        {
            get { return _PurchaseOrderCustom2Print; }
            set
            {
                if (_PurchaseOrderCustom2Print != value)
                {
                    _PurchaseOrderCustom2Print = value;
                    PropertyHasChanged("PurchaseOrderCustom2Print");
                }
            }
        }


        public virtual bool PurchaseOrderCustom3Print
        {
            get { return _PurchaseOrderCustom3Print; }
            set
            {
                if (_PurchaseOrderCustom3Print != value)
                {
                    _PurchaseOrderCustom3Print = value;
                    PropertyHasChanged("PurchaseOrderCustom3Print");
                }
            }
        }


        public virtual bool PurchaseOrderCustom4Print
        {
            get { return _PurchaseOrderCustom4Print; }
            set
            {
                if (_PurchaseOrderCustom4Print != value)
                {
                    _PurchaseOrderCustom4Print = value;
                    PropertyHasChanged("PurchaseOrderCustom4Print");
                }
            }
        }


        public virtual bool PurchaseOrderCustom5Print
        {
            get { return _PurchaseOrderCustom5Print; }
            set
            {
                if (_PurchaseOrderCustom5Print != value)
                {
                    _PurchaseOrderCustom5Print = value;
                    PropertyHasChanged("PurchaseOrderCustom5Print");
                }
            }
        }


        /// <summary>
        /// Work order print flags 1 to 3, the last members in every list in this class.
        /// </summary>
        public virtual bool WorkOrderCustom1Print
        {
            get { return _WorkOrderCustom1Print; }
            set
            {
                if (_WorkOrderCustom1Print != value)
                {
                    _WorkOrderCustom1Print = value;
                    PropertyHasChanged("WorkOrderCustom1Print");
                }
            }
        }


        public virtual bool WorkOrderCustom2Print
        {
            get { return _WorkOrderCustom2Print; }
            set
            {
                if (_WorkOrderCustom2Print != value)
                {
                    _WorkOrderCustom2Print = value;
                    PropertyHasChanged("WorkOrderCustom2Print");
                }
            }
        }


        public virtual bool WorkOrderCustom3Print
        {
            get { return _WorkOrderCustom3Print; }
            set
            {
                if (_WorkOrderCustom3Print != value)
                {
                    _WorkOrderCustom3Print = value;
                    PropertyHasChanged("WorkOrderCustom3Print");
                }
            }
        }

        /// <summary>
        /// Copies the current broken rules into a new list, so callers can keep, sort or change it
        /// without touching CSLA's own collection. It holds only this object's
        /// BrokenRulesCollection, and nothing else is merged in. An object with no broken rules
        /// gets an empty list, not null.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> fullBrokenRules = new List<Csla.Validation.BrokenRule>();
            foreach (Csla.Validation.BrokenRule br in BrokenRulesCollection)
            {
                fullBrokenRules.Add(br);
            }
            return fullBrokenRules;
        }

        #endregion

        #region Business Rules

        /// <summary>
        /// Registers the validation rules with CSLA. Each of the 43 name properties gets the same
        /// StringMaxLength limit of 100. A 101-character ProductCustomName3 breaks the rule when
        /// that property is set or when all rules are checked, while exactly 100 characters passes.
        /// No flag has a rule, so only a name can make IsValid false here.
        /// </summary>
        protected override void AddBusinessRules()
        {


            // The first argument is the rule method and the second carries both the property name
            // and the limit; the name must match the string passed to PropertyHasChanged for the
            // rule to run on a property change.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName1", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName2", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName3", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName4", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName5", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("SalesOrderCustomName1", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("SalesOrderCustomName2", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("SalesOrderCustomName3", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("SalesOrderCustomName4", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("SalesOrderCustomName5", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName1", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName2", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName3", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName4", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName5", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PurchaseOrderCustomName1", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PurchaseOrderCustomName2", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PurchaseOrderCustomName3", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PurchaseOrderCustomName4", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PurchaseOrderCustomName5", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName1", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName2", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName3", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName4", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName5", 100));

            // Names 6 to 10 for products, customers and vendors get the same 100-character limit
            // as names 1 to 5.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName6", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName7", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName8", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName9", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ProductCustomName10", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName6", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName7", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName8", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName9", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CustomerCustomName10", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName6", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName7", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName8", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName9", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorCustomName10", 100));

            // The three work order names close the list; no rule is registered for any print flag.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("WorkOrderCustomName1", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("WorkOrderCustomName2", 100));

            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("WorkOrderCustomName3", 100));

            // Called after all the length rules, so a subclass's own rules are added to the ones
            // above rather than replacing them.
            DoAddCustomBusinessRules();
        }
        /// <summary>
        /// Empty here; a subclass overrides it to register extra rules on any property, including
        /// the flags, which have none by default.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        /// Returns true for a new object and for an unchanged one, so it is false only when an
        /// object that already exists in the database has been edited. IsNew=false with
        /// IsDirty=true gives false; IsNew=true gives true whatever IsDirty says.
        /// </summary>
        public bool NoNeedForSaving()
        {
            return (IsNew || !IsDirty);
        }

        #endregion
        #region Authorization

        /// <summary>
        /// No per-property authorization rule is registered, so nothing here restricts reading or
        /// writing any property. The permission checks in this class are the object-level Can*
        /// methods that follow.
        /// </summary>
        protected override void AddAuthorizationRules()
        {

        }

        #region Object Authorization

        /// <summary>
        /// All four Can* methods return true here. Save and DeleteCustomFields check them before
        /// any data access, so a subclass override that returns false makes those calls throw
        /// SecurityException instead of reaching the database.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }
        public virtual bool CanGetObject()
        {
            return true;
        }

        /// <summary>
        /// Kept as a local variable, but the result is still true unless a subclass overrides the
        /// method.
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            bool result = true;
            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true;
            return result;
        }

        #endregion

        #endregion

        #region Validation
        /// <summary>
        /// CSLA uses this value for the object's identity, for example in Equals and ToString. Two
        /// instances with the same CustomFieldsId are treated as the same object, and every new,
        /// unsaved instance returns 0.
        /// </summary>
        protected override object GetIdValue()
        {
            return _CustomFieldsId;
        }

        #endregion

        #region Factory Methods

        #region Remove

        /// <summary>
        /// Removes a <see cref="CustomFields"/> object from the database, based on a criteria.
        /// </summary>
        /// <param name="id">A Id of type <see cref="System.Int32"/>.</param>
        public static void DeleteCustomFields(int id)
        {
            // Checks permission on CustomFields.SecurityInstance, a static member reached without
            // loading the record. A refusal throws before any database work. Otherwise
            // DataPortal.Delete sends a Criteria holding the id, and the portal calls
            // DataPortal_Delete(Criteria) with it on the data access side.
            if (!CustomFields.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove CustomFields");
            // The record is removed by id alone; no loaded object and no timestamp take part in
            // this path.
            DataPortal.Delete(new Criteria(id));
        }

        #endregion Remove
        #endregion Factory Methods

        #region Save

        public override CustomFields Save()
        {
            // The checks form one else-if chain, so each condition is tested only when the ones
            // before it did not throw. A deleted object that may be deleted still goes on to the
            // IsNew test and then to CanEditObject. So a deleted, not-new object with
            // CanDeleteObject true and CanEditObject false throws the "update" SecurityException.
            if (IsDeleted && !CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            else if (IsNew && !CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add a resource");
            else if (!CanEditObject())
                throw new System.Security.SecurityException("User not authorized to update a resource");

            // The before-save hook runs before base.Save and outside the try block. An exception
            // from it leaves the object unsaved and is not tagged with the BusinessObject entry
            // below.
            GenDoBeforeSave();
            try
            {
                // base.Save returns the object that comes back from the data portal, which can be
                // a different instance from this one. Callers must use the returned object to see
                // the new id and timestamp.
                CustomFields result = base.Save();
                // The after-save hook is called on the returned object, not on this one, so code
                // in DoAfterSave sees the saved id and timestamp.
                result.GenDoAfterSave();
                return result;
            }
            catch (ValidationException vex)
            {
                // Stores this unsaved object in the exception's Data under "BusinessObject". A
                // handler can read it back to show the broken rules that stopped the save. Other
                // exception types pass through without this entry.
                vex.Data["BusinessObject"] = this;
                // A bare throw rethrows the same exception object with its original stack trace,
                // now carrying the added Data entry.
                throw;
            }
        }
        /// <summary>
        /// The Gen* wrappers only forward to the Do* hooks. Both levels are internal virtual, so
        /// code in the same assembly can replace either the wrapper or the hook.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            DoBeforeSave();
        }
        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }
        /// <summary>
        /// Empty hooks. Save calls DoBeforeSave before the portal call and DoAfterSave on the
        /// returned object after it. This differs from DoBeforeSaveServer and DoAfterSaveServer,
        /// which run inside the insert and update bodies with the open connection.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }
        internal virtual void DoAfterSave()
        {
        }
        #endregion Save
        #region Clone

        /// <summary>
        /// Clone Business Object (except Object List)
        /// </summary>
        /// <remarks>
        /// <para>Clones all persistent properties (i.e. not IsReadOnly properties) from the
        /// source object to this instance - note that any child objects are not
        /// cloned by this base method: override this method to add such cloning</para>
        /// </remarks>
        public virtual void CloneFrom(CustomFields source)
        {
            // Copies with the custom step enabled, so DoCustomCloneFrom runs as well.
            CloneFrom(source, true);
        }
        /// <summary>
        /// Copies every editable value from source but not _CustomFieldsId or _Timestamp, so this
        /// object keeps its own identity and row version. Fields are written directly, so no
        /// per-property notice or rule check runs during the copy. Strings are immutable, so
        /// sharing their references does not tie the two objects together.
        /// </summary>
        protected virtual void CloneFrom(CustomFields source, bool doCustomCloneFrom)
        {

            // to clone, direct assignment to field so not to marked as dirty
            this._ProductCustom1 = source._ProductCustom1;

            this._ProductCustom2 = source._ProductCustom2;

            this._ProductCustom3 = source._ProductCustom3;

            this._ProductCustom4 = source._ProductCustom4;

            this._ProductCustom5 = source._ProductCustom5;

            this._ProductCustomName1 = source._ProductCustomName1;

            this._ProductCustomName2 = source._ProductCustomName2;

            this._ProductCustomName3 = source._ProductCustomName3;

            this._ProductCustomName4 = source._ProductCustomName4;

            this._ProductCustomName5 = source._ProductCustomName5;

            // Sales order flags and names are copied after all product slots 1 to 5, in the same
            // order as the declarations.
            this._SalesOrderCustom1 = source._SalesOrderCustom1;

            this._SalesOrderCustom2 = source._SalesOrderCustom2;

            this._SalesOrderCustom3 = source._SalesOrderCustom3;

            this._SalesOrderCustom4 = source._SalesOrderCustom4;

            this._SalesOrderCustom5 = source._SalesOrderCustom5;

            this._SalesOrderCustomName1 = source._SalesOrderCustomName1;

            this._SalesOrderCustomName2 = source._SalesOrderCustomName2;

            this._SalesOrderCustomName3 = source._SalesOrderCustomName3;

            this._SalesOrderCustomName4 = source._SalesOrderCustomName4;

            this._SalesOrderCustomName5 = source._SalesOrderCustomName5;

            this._CustomerCustom1 = source._CustomerCustom1;

            this._CustomerCustom2 = source._CustomerCustom2;

            this._CustomerCustom3 = source._CustomerCustom3;

            this._CustomerCustom4 = source._CustomerCustom4;

            this._CustomerCustom5 = source._CustomerCustom5;

            this._CustomerCustomName1 = source._CustomerCustomName1;

            this._CustomerCustomName2 = source._CustomerCustomName2;

            this._CustomerCustomName3 = source._CustomerCustomName3;

            this._CustomerCustomName4 = source._CustomerCustomName4;

            this._CustomerCustomName5 = source._CustomerCustomName5;

            this._PurchaseOrderCustom1 = source._PurchaseOrderCustom1;

            this._PurchaseOrderCustom2 = source._PurchaseOrderCustom2;

            this._PurchaseOrderCustom3 = source._PurchaseOrderCustom3;

            this._PurchaseOrderCustom4 = source._PurchaseOrderCustom4;

            this._PurchaseOrderCustom5 = source._PurchaseOrderCustom5;

            this._PurchaseOrderCustomName1 = source._PurchaseOrderCustomName1;

            this._PurchaseOrderCustomName2 = source._PurchaseOrderCustomName2;

            this._PurchaseOrderCustomName3 = source._PurchaseOrderCustomName3;

            this._PurchaseOrderCustomName4 = source._PurchaseOrderCustomName4;

            this._PurchaseOrderCustomName5 = source._PurchaseOrderCustomName5;

            this._VendorCustom1 = source._VendorCustom1;

            this._VendorCustom2 = source._VendorCustom2;

            this._VendorCustom3 = source._VendorCustom3;

            this._VendorCustom4 = source._VendorCustom4;

            this._VendorCustom5 = source._VendorCustom5;

            this._VendorCustomName1 = source._VendorCustomName1;

            this._VendorCustomName2 = source._VendorCustomName2;

            this._VendorCustomName3 = source._VendorCustomName3;

            this._VendorCustomName4 = source._VendorCustomName4;

            this._VendorCustomName5 = source._VendorCustomName5;

            this._ProductCustom6 = source._ProductCustom6;

            this._ProductCustom7 = source._ProductCustom7;

            this._ProductCustom8 = source._ProductCustom8;

            this._ProductCustom9 = source._ProductCustom9;

            this._ProductCustom10 = source._ProductCustom10;

            this._ProductCustomName6 = source._ProductCustomName6;

            this._ProductCustomName7 = source._ProductCustomName7;

            this._ProductCustomName8 = source._ProductCustomName8;

            this._ProductCustomName9 = source._ProductCustomName9;

            this._ProductCustomName10 = source._ProductCustomName10;

            this._CustomerCustom6 = source._CustomerCustom6;

            this._CustomerCustom7 = source._CustomerCustom7;

            this._CustomerCustom8 = source._CustomerCustom8;

            this._CustomerCustom9 = source._CustomerCustom9;

            this._CustomerCustom10 = source._CustomerCustom10;

            this._CustomerCustomName6 = source._CustomerCustomName6;

            this._CustomerCustomName7 = source._CustomerCustomName7;

            this._CustomerCustomName8 = source._CustomerCustomName8;

            this._CustomerCustomName9 = source._CustomerCustomName9;

            this._CustomerCustomName10 = source._CustomerCustomName10;

            this._VendorCustom6 = source._VendorCustom6;

            this._VendorCustom7 = source._VendorCustom7;

            this._VendorCustom8 = source._VendorCustom8;

            this._VendorCustom9 = source._VendorCustom9;

            this._VendorCustom10 = source._VendorCustom10;

            this._VendorCustomName6 = source._VendorCustomName6;

            this._VendorCustomName7 = source._VendorCustomName7;

            this._VendorCustomName8 = source._VendorCustomName8;

            this._VendorCustomName9 = source._VendorCustomName9;

            this._VendorCustomName10 = source._VendorCustomName10;

            // Work order flags and names are copied in pairs, matching their declarations.
            this._WorkOrderCustom1 = source._WorkOrderCustom1;

            this._WorkOrderCustomName1 = source._WorkOrderCustomName1;

            this._WorkOrderCustom2 = source._WorkOrderCustom2;

            this._WorkOrderCustomName2 = source._WorkOrderCustomName2;

            this._WorkOrderCustom3 = source._WorkOrderCustom3;

            this._WorkOrderCustomName3 = source._WorkOrderCustomName3;

            // Print flags are copied last; a new field added to the class has to be added to this
            // list, to UpdateAllDataFrom, to ReadOwnData and to both parameter lists.
            this._SalesOrderCustom1Print = source._SalesOrderCustom1Print;

            this._SalesOrderCustom2Print = source._SalesOrderCustom2Print;

            this._SalesOrderCustom3Print = source._SalesOrderCustom3Print;

            this._SalesOrderCustom4Print = source._SalesOrderCustom4Print;

            this._SalesOrderCustom5Print = source._SalesOrderCustom5Print;

            this._PurchaseOrderCustom1Print = source._PurchaseOrderCustom1Print;

            this._PurchaseOrderCustom2Print = source._PurchaseOrderCustom2Print;

            this._PurchaseOrderCustom3Print = source._PurchaseOrderCustom3Print;

            this._PurchaseOrderCustom4Print = source._PurchaseOrderCustom4Print;

            this._PurchaseOrderCustom5Print = source._PurchaseOrderCustom5Print;

            this._WorkOrderCustom1Print = source._WorkOrderCustom1Print;

            this._WorkOrderCustom2Print = source._WorkOrderCustom2Print;

            this._WorkOrderCustom3Print = source._WorkOrderCustom3Print;

            // Marks the object changed even if every copied value equals what was already there,
            // so a later Save sends an insert or an update. MarkDirty also raises a change notice
            // for the whole object, which reaches subscribers because
            // suppressUnknowPropertyChanged is false outside MarkAsClean.
            MarkDirty();
            // With false, only the fields listed above are copied and DoCustomCloneFrom is not
            // called.
            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            // All rules run here because the direct field writes triggered none. A copied name
            // over 100 characters shows up as a broken rule at this point.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Unlike CloneFrom, this copies the id and timestamp too. It does not mark the object
        /// dirty, check rules or call any hook, so IsNew, IsDirty and the broken rules stay as they
        /// were before the copy. A null timestamp on the other object is copied as null.
        /// </summary>
        protected void UpdateAllDataFrom(CustomFields other)
        {
            this._CustomFieldsId = other._CustomFieldsId;

            // Clone gives this object its own array, so later changes to one object's timestamp
            // bytes do not show in the other.
            this._Timestamp = (byte[])(other._Timestamp == null ? null : other._Timestamp.Clone());

            // From here the list matches CloneFrom entry for entry; only the id and timestamp
            // lines above are extra.
            this._ProductCustom1 = other._ProductCustom1;

            this._ProductCustom2 = other._ProductCustom2;

            this._ProductCustom3 = other._ProductCustom3;

            this._ProductCustom4 = other._ProductCustom4;

            this._ProductCustom5 = other._ProductCustom5;

            this._ProductCustomName1 = other._ProductCustomName1;

            this._ProductCustomName2 = other._ProductCustomName2;

            this._ProductCustomName3 = other._ProductCustomName3;

            this._ProductCustomName4 = other._ProductCustomName4;

            this._ProductCustomName5 = other._ProductCustomName5;

            this._SalesOrderCustom1 = other._SalesOrderCustom1;

            this._SalesOrderCustom2 = other._SalesOrderCustom2;

            this._SalesOrderCustom3 = other._SalesOrderCustom3;

            this._SalesOrderCustom4 = other._SalesOrderCustom4;

            this._SalesOrderCustom5 = other._SalesOrderCustom5;

            this._SalesOrderCustomName1 = other._SalesOrderCustomName1;

            this._SalesOrderCustomName2 = other._SalesOrderCustomName2;

            this._SalesOrderCustomName3 = other._SalesOrderCustomName3;

            this._SalesOrderCustomName4 = other._SalesOrderCustomName4;

            this._SalesOrderCustomName5 = other._SalesOrderCustomName5;

            this._CustomerCustom1 = other._CustomerCustom1;

            this._CustomerCustom2 = other._CustomerCustom2;

            this._CustomerCustom3 = other._CustomerCustom3;

            this._CustomerCustom4 = other._CustomerCustom4;

            this._CustomerCustom5 = other._CustomerCustom5;

            this._CustomerCustomName1 = other._CustomerCustomName1;

            this._CustomerCustomName2 = other._CustomerCustomName2;

            this._CustomerCustomName3 = other._CustomerCustomName3;

            this._CustomerCustomName4 = other._CustomerCustomName4;

            this._CustomerCustomName5 = other._CustomerCustomName5;

            this._PurchaseOrderCustom1 = other._PurchaseOrderCustom1;

            this._PurchaseOrderCustom2 = other._PurchaseOrderCustom2;

            this._PurchaseOrderCustom3 = other._PurchaseOrderCustom3;

            this._PurchaseOrderCustom4 = other._PurchaseOrderCustom4;

            this._PurchaseOrderCustom5 = other._PurchaseOrderCustom5;

            this._PurchaseOrderCustomName1 = other._PurchaseOrderCustomName1;

            this._PurchaseOrderCustomName2 = other._PurchaseOrderCustomName2;

            this._PurchaseOrderCustomName3 = other._PurchaseOrderCustomName3;

            this._PurchaseOrderCustomName4 = other._PurchaseOrderCustomName4;

            this._PurchaseOrderCustomName5 = other._PurchaseOrderCustomName5;

            this._VendorCustom1 = other._VendorCustom1;

            this._VendorCustom2 = other._VendorCustom2;

            this._VendorCustom3 = other._VendorCustom3;

            this._VendorCustom4 = other._VendorCustom4;

            this._VendorCustom5 = other._VendorCustom5;

            this._VendorCustomName1 = other._VendorCustomName1;

            this._VendorCustomName2 = other._VendorCustomName2;

            this._VendorCustomName3 = other._VendorCustomName3;

            this._VendorCustomName4 = other._VendorCustomName4;

            this._VendorCustomName5 = other._VendorCustomName5;

            this._ProductCustom6 = other._ProductCustom6;

            this._ProductCustom7 = other._ProductCustom7;

            this._ProductCustom8 = other._ProductCustom8;

            this._ProductCustom9 = other._ProductCustom9;

            this._ProductCustom10 = other._ProductCustom10;

            this._ProductCustomName6 = other._ProductCustomName6;

            this._ProductCustomName7 = other._ProductCustomName7;

            this._ProductCustomName8 = other._ProductCustomName8;

            this._ProductCustomName9 = other._ProductCustomName9;

            this._ProductCustomName10 = other._ProductCustomName10;

            this._CustomerCustom6 = other._CustomerCustom6;

            this._CustomerCustom7 = other._CustomerCustom7;

            this._CustomerCustom8 = other._CustomerCustom8;

            this._CustomerCustom9 = other._CustomerCustom9;

            this._CustomerCustom10 = other._CustomerCustom10;

            this._CustomerCustomName6 = other._CustomerCustomName6;

            this._CustomerCustomName7 = other._CustomerCustomName7;

            this._CustomerCustomName8 = other._CustomerCustomName8;

            this._CustomerCustomName9 = other._CustomerCustomName9;

            this._CustomerCustomName10 = other._CustomerCustomName10;

            this._VendorCustom6 = other._VendorCustom6;

            this._VendorCustom7 = other._VendorCustom7;

            this._VendorCustom8 = other._VendorCustom8;

            this._VendorCustom9 = other._VendorCustom9;

            this._VendorCustom10 = other._VendorCustom10;

            this._VendorCustomName6 = other._VendorCustomName6;

            this._VendorCustomName7 = other._VendorCustomName7;

            this._VendorCustomName8 = other._VendorCustomName8;

            this._VendorCustomName9 = other._VendorCustomName9;

            this._VendorCustomName10 = other._VendorCustomName10;

            this._WorkOrderCustom1 = other._WorkOrderCustom1;

            this._WorkOrderCustomName1 = other._WorkOrderCustomName1;

            this._WorkOrderCustom2 = other._WorkOrderCustom2;

            this._WorkOrderCustomName2 = other._WorkOrderCustomName2;

            this._WorkOrderCustom3 = other._WorkOrderCustom3;

            this._WorkOrderCustomName3 = other._WorkOrderCustomName3;

            // Print flags come last here as in the other lists.
            this._SalesOrderCustom1Print = other._SalesOrderCustom1Print;

            this._SalesOrderCustom2Print = other._SalesOrderCustom2Print;

            this._SalesOrderCustom3Print = other._SalesOrderCustom3Print;

            this._SalesOrderCustom4Print = other._SalesOrderCustom4Print;

            this._SalesOrderCustom5Print = other._SalesOrderCustom5Print;

            this._PurchaseOrderCustom1Print = other._PurchaseOrderCustom1Print;

            this._PurchaseOrderCustom2Print = other._PurchaseOrderCustom2Print;

            this._PurchaseOrderCustom3Print = other._PurchaseOrderCustom3Print;

            this._PurchaseOrderCustom4Print = other._PurchaseOrderCustom4Print;

            this._PurchaseOrderCustom5Print = other._PurchaseOrderCustom5Print;

            this._WorkOrderCustom1Print = other._WorkOrderCustom1Print;

            this._WorkOrderCustom2Print = other._WorkOrderCustom2Print;

            this._WorkOrderCustom3Print = other._WorkOrderCustom3Print;

        }
        /// <summary>
        /// Empty hook called from CloneFrom before the final CheckRules, so fields a subclass
        /// copies here are validated along with the rest.
        /// </summary>
        internal virtual void DoCustomCloneFrom(CustomFields source)
        {
        }
        #endregion Clone

        #region Constructors

        /// <summary>
        /// Attaches the handler a subclass supplies through DoGetPropertyChangedEventHandler. It is
        /// called from the constructor and again from OnDeserialized, because CSLA does not
        /// serialize PropertyChanged subscribers and the handler would be lost when the object
        /// crosses the data portal.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            // With the default null no handler is attached, so objects of this class alone have no
            // built-in subscriber.
            if (handler != null)
            {
                // Each call adds the handler once; the constructor and OnDeserialized each run on
                // a different object life stage, so the same instance is not subscribed twice by
                // these two paths.
                PropertyChanged += handler;
            }
        }

        /// <summary>
        /// Returns null here; a subclass returns a handler to be wired on every construction and
        /// deserialization.
        /// </summary>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        /// <summary>
        /// Protected, so instances come from subclasses or the data portal. Defaults are written to
        /// fields before the handler is attached, so setting them raises no events. CheckRules then
        /// records broken rules for the starting values; with every name empty there are none.
        /// </summary>
        protected GenCustomFields()
        {
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Runs after the data portal has rebuilt the object from its serialized form; re-attaching
        /// the handler here restores change notification on the copy that comes back from the
        /// server.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion Constructors

        #region DefaultValues

        /// <summary>
        /// Writes starting values straight to the fields for product, customer and vendor slots 6
        /// to 10, the work order slots and all print flags. Slots 1 to 5 keep their field
        /// initialisers. The values written match those initialisers, so a subclass override is the
        /// way to start with other values; it runs before the subclass's own constructor body.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            this._ProductCustom6 = false;
            this._ProductCustom7 = false;
            this._ProductCustom8 = false;
            this._ProductCustom9 = false;
            this._ProductCustom10 = false;
            this._ProductCustomName6 = "";
            this._ProductCustomName7 = "";
            this._ProductCustomName8 = "";
            this._ProductCustomName9 = "";
            this._ProductCustomName10 = "";
            this._CustomerCustom6 = false;
            this._CustomerCustom7 = false;
            this._CustomerCustom8 = false;
            this._CustomerCustom9 = false;
            this._CustomerCustom10 = false;
            this._CustomerCustomName6 = "";
            this._CustomerCustomName7 = "";
            this._CustomerCustomName8 = "";
            this._CustomerCustomName9 = "";
            this._CustomerCustomName10 = "";
            this._VendorCustom6 = false;
            this._VendorCustom7 = false;
            this._VendorCustom8 = false;
            this._VendorCustom9 = false;
            this._VendorCustom10 = false;
            this._VendorCustomName6 = "";
            this._VendorCustomName7 = "";
            this._VendorCustomName8 = "";
            this._VendorCustomName9 = "";
            this._VendorCustomName10 = "";
            this._WorkOrderCustom1 = false;
            this._WorkOrderCustomName1 = "";
            this._WorkOrderCustom2 = false;
            this._WorkOrderCustomName2 = "";
            this._WorkOrderCustom3 = false;
            this._WorkOrderCustomName3 = "";
            this._SalesOrderCustom1Print = false;
            this._SalesOrderCustom2Print = false;
            this._SalesOrderCustom3Print = false;
            this._SalesOrderCustom4Print = false;
            this._SalesOrderCustom5Print = false;
            this._PurchaseOrderCustom1Print = false;
            this._PurchaseOrderCustom2Print = false;
            this._PurchaseOrderCustom3Print = false;
            this._PurchaseOrderCustom4Print = false;
            this._PurchaseOrderCustom5Print = false;
            this._WorkOrderCustom1Print = false;
            this._WorkOrderCustom2Print = false;
            this._WorkOrderCustom3Print = false;
        }
        #endregion

        #region Dirty/Clean State
        /// <summary>
        /// 
        /// This method explicitly marks the object as "modified". 
        /// Normally, this method need not be called by another object 
        /// since the PropertyHasChanged event handles the 
        /// MarkModified when any of its properties are explicitly set.
        /// However, there might be instances where another method needs
        /// to force this property.
        /// </summary>
        public void MarkAsDirty()
        {
            // Delegates to CSLA's protected MarkDirty so outside code can force IsDirty to true.
            // For example, DataPortal_UpdateBody then runs the update procedure even when no
            // property value changed.
            this.MarkDirty();
        }

        /// <summary>
        /// Marks the object as clean (Unmodified).
        /// No attempt is made to persist the object
        /// or any of its children.
        /// <remarks>
        /// This method explicitly marks the object as clean/unmodified.
        /// Normally, this method need not be called.  However
        /// if the object is Save()'d, the object's state 
        /// for all related objects is 
        /// automatically marked unmodified.
        /// </remarks>
        /// </summary>
        public void MarkAsClean()
        {
            // MarkClean raises a change notice for the whole object through
            // OnUnknownPropertyChanged. With the flag set, that notice is swallowed, so bound
            // controls are not refreshed merely because the object became clean. The flag is
            // cleared again right after.
            this.suppressUnknowPropertyChanged = true;
            this.MarkClean();
            this.suppressUnknowPropertyChanged = false;
        }

        /// <summary>
        /// True only while MarkAsClean is running; not persisted as part of the record.
        /// </summary>
        private bool suppressUnknowPropertyChanged;

        /// <summary>
        /// Swallows the whole-object change notice only while MarkAsClean runs; at all other times,
        /// such as after MarkDirty in CloneFrom, the notice reaches the base method as usual.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if (!this.suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }
        #endregion

        #region Data Access

        #region Data Access Helper
        /// <summary>
        /// Every catch block in the data access methods asks this for the parser that turns a
        /// SqlException into the exception thrown to the caller. Overriding it changes that
        /// translation for fetch, insert, update and delete at once.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        /// <summary>
        /// Called with the open connection at the start of the insert and update bodies, before the
        /// command is built; empty here.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }
        /// <summary>
        /// Called at the end of insert and update, after the new id and timestamp are in the
        /// fields. The delete path calls neither hook.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }
        #endregion Data Access Helper

        #region Create

        /// <summary>
        /// RunLocal makes the CSLA data portal run this on the calling side without a server trip.
        /// No database is read, so a new object starts with the field initialiser values plus
        /// whatever DoSetDefaultValues sets, and CheckRules then records broken rules for those
        /// values.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty. Unlike SetStaticDefaultValues, it runs only for objects created through the data
        /// portal, not for fetched or deserialized ones, and it is public, so other code can call
        /// it directly too.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        #endregion Create

        #region Fetch
        /// <summary>
        /// Receives the Criteria built with the id and applies the shared error policy. A
        /// ServerReturnedException is rethrown as is, and a SqlException is replaced by whatever
        /// the parser returns. Any other exception is wrapped in a new ServerReturnedException that
        /// keeps the original as its inner exception.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)  // A Server Error has occurred stop processing.
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    // ex.Message is reused so the wrapper reads the same as the original, and ex
                    // goes in as the inner exception so its type and stack stay available.
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
            // Rules run after a successful read because ReadOwnData set fields directly. A stored
            // name longer than 100 characters makes the fetched object invalid straight away. A
            // failed fetch throws before reaching this line.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Gets the connection from a ConnectionManager and disposes the manager at the end of the
        /// using block. The overload that takes the connection does the actual work, so a caller
        /// that already holds a connection can use it directly.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }
        /// <summary>
        /// Fills every persisted field from the current row, bypassing the setters, so no change
        /// events fire and no rules run per field. Every read is by column name, so renaming a
        /// column in the procedure's result needs the same change here.
        /// </summary>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            this._CustomFieldsId = dr.GetInt32("CustomFieldsId");
            // Copies up to 8 bytes from the start of the Timestamp column into the existing
            // _Timestamp array, starting at its first byte, rather than assigning a new array.
            dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);

            // Flags are read with GetBoolean and names with GetString, each from the column named
            // exactly like the field without its underscore.
            this._ProductCustom1 = dr.GetBoolean("ProductCustom1");
            this._ProductCustom2 = dr.GetBoolean("ProductCustom2");
            this._ProductCustom3 = dr.GetBoolean("ProductCustom3");
            this._ProductCustom4 = dr.GetBoolean("ProductCustom4");
            this._ProductCustom5 = dr.GetBoolean("ProductCustom5");
            this._ProductCustomName1 = dr.GetString("ProductCustomName1");
            this._ProductCustomName2 = dr.GetString("ProductCustomName2");
            this._ProductCustomName3 = dr.GetString("ProductCustomName3");
            this._ProductCustomName4 = dr.GetString("ProductCustomName4");
            this._ProductCustomName5 = dr.GetString("ProductCustomName5");
            this._SalesOrderCustom1 = dr.GetBoolean("SalesOrderCustom1");
            this._SalesOrderCustom2 = dr.GetBoolean("SalesOrderCustom2");
            this._SalesOrderCustom3 = dr.GetBoolean("SalesOrderCustom3");
            this._SalesOrderCustom4 = dr.GetBoolean("SalesOrderCustom4");
            this._SalesOrderCustom5 = dr.GetBoolean("SalesOrderCustom5");
            this._SalesOrderCustomName1 = dr.GetString("SalesOrderCustomName1");
            this._SalesOrderCustomName2 = dr.GetString("SalesOrderCustomName2");
            this._SalesOrderCustomName3 = dr.GetString("SalesOrderCustomName3");
            this._SalesOrderCustomName4 = dr.GetString("SalesOrderCustomName4");
            this._SalesOrderCustomName5 = dr.GetString("SalesOrderCustomName5");
            this._CustomerCustom1 = dr.GetBoolean("CustomerCustom1");
            this._CustomerCustom2 = dr.GetBoolean("CustomerCustom2");
            this._CustomerCustom3 = dr.GetBoolean("CustomerCustom3");
            this._CustomerCustom4 = dr.GetBoolean("CustomerCustom4");
            this._CustomerCustom5 = dr.GetBoolean("CustomerCustom5");
            this._CustomerCustomName1 = dr.GetString("CustomerCustomName1");
            this._CustomerCustomName2 = dr.GetString("CustomerCustomName2");
            this._CustomerCustomName3 = dr.GetString("CustomerCustomName3");
            this._CustomerCustomName4 = dr.GetString("CustomerCustomName4");
            this._CustomerCustomName5 = dr.GetString("CustomerCustomName5");
            this._PurchaseOrderCustom1 = dr.GetBoolean("PurchaseOrderCustom1");
            this._PurchaseOrderCustom2 = dr.GetBoolean("PurchaseOrderCustom2");
            this._PurchaseOrderCustom3 = dr.GetBoolean("PurchaseOrderCustom3");
            this._PurchaseOrderCustom4 = dr.GetBoolean("PurchaseOrderCustom4");
            this._PurchaseOrderCustom5 = dr.GetBoolean("PurchaseOrderCustom5");
            this._PurchaseOrderCustomName1 = dr.GetString("PurchaseOrderCustomName1");
            this._PurchaseOrderCustomName2 = dr.GetString("PurchaseOrderCustomName2");
            this._PurchaseOrderCustomName3 = dr.GetString("PurchaseOrderCustomName3");
            this._PurchaseOrderCustomName4 = dr.GetString("PurchaseOrderCustomName4");
            this._PurchaseOrderCustomName5 = dr.GetString("PurchaseOrderCustomName5");
            this._VendorCustom1 = dr.GetBoolean("VendorCustom1");
            this._VendorCustom2 = dr.GetBoolean("VendorCustom2");
            this._VendorCustom3 = dr.GetBoolean("VendorCustom3");
            this._VendorCustom4 = dr.GetBoolean("VendorCustom4");
            this._VendorCustom5 = dr.GetBoolean("VendorCustom5");
            this._VendorCustomName1 = dr.GetString("VendorCustomName1");
            this._VendorCustomName2 = dr.GetString("VendorCustomName2");
            this._VendorCustomName3 = dr.GetString("VendorCustomName3");
            this._VendorCustomName4 = dr.GetString("VendorCustomName4");
            this._VendorCustomName5 = dr.GetString("VendorCustomName5");
            // Product, customer and vendor slots 6 to 10 follow the first five groups, in the same
            // order as in the clone and parameter lists.
            this._ProductCustom6 = dr.GetBoolean("ProductCustom6");
            this._ProductCustom7 = dr.GetBoolean("ProductCustom7");
            this._ProductCustom8 = dr.GetBoolean("ProductCustom8");
            this._ProductCustom9 = dr.GetBoolean("ProductCustom9");
            this._ProductCustom10 = dr.GetBoolean("ProductCustom10");
            this._ProductCustomName6 = dr.GetString("ProductCustomName6");
            this._ProductCustomName7 = dr.GetString("ProductCustomName7");
            this._ProductCustomName8 = dr.GetString("ProductCustomName8");
            this._ProductCustomName9 = dr.GetString("ProductCustomName9");
            this._ProductCustomName10 = dr.GetString("ProductCustomName10");
            this._CustomerCustom6 = dr.GetBoolean("CustomerCustom6");
            this._CustomerCustom7 = dr.GetBoolean("CustomerCustom7");
            this._CustomerCustom8 = dr.GetBoolean("CustomerCustom8");
            this._CustomerCustom9 = dr.GetBoolean("CustomerCustom9");
            this._CustomerCustom10 = dr.GetBoolean("CustomerCustom10");
            this._CustomerCustomName6 = dr.GetString("CustomerCustomName6");
            this._CustomerCustomName7 = dr.GetString("CustomerCustomName7");
            this._CustomerCustomName8 = dr.GetString("CustomerCustomName8");
            this._CustomerCustomName9 = dr.GetString("CustomerCustomName9");
            this._CustomerCustomName10 = dr.GetString("CustomerCustomName10");
            this._VendorCustom6 = dr.GetBoolean("VendorCustom6");
            this._VendorCustom7 = dr.GetBoolean("VendorCustom7");
            this._VendorCustom8 = dr.GetBoolean("VendorCustom8");
            this._VendorCustom9 = dr.GetBoolean("VendorCustom9");
            this._VendorCustom10 = dr.GetBoolean("VendorCustom10");
            this._VendorCustomName6 = dr.GetString("VendorCustomName6");
            this._VendorCustomName7 = dr.GetString("VendorCustomName7");
            this._VendorCustomName8 = dr.GetString("VendorCustomName8");
            this._VendorCustomName9 = dr.GetString("VendorCustomName9");
            this._VendorCustomName10 = dr.GetString("VendorCustomName10");
            // Work order columns are read flag, name, flag, name; since reads are by name, the
            // order here does not matter to the reader but keeps the lists comparable.
            this._WorkOrderCustom1 = dr.GetBoolean("WorkOrderCustom1");
            this._WorkOrderCustomName1 = dr.GetString("WorkOrderCustomName1");
            this._WorkOrderCustom2 = dr.GetBoolean("WorkOrderCustom2");
            this._WorkOrderCustomName2 = dr.GetString("WorkOrderCustomName2");
            this._WorkOrderCustom3 = dr.GetBoolean("WorkOrderCustom3");
            this._WorkOrderCustomName3 = dr.GetString("WorkOrderCustomName3");
            // Print flags are the last columns read, closing the one-to-one mapping between result
            // columns and fields.
            this._SalesOrderCustom1Print = dr.GetBoolean("SalesOrderCustom1Print");
            this._SalesOrderCustom2Print = dr.GetBoolean("SalesOrderCustom2Print");
            this._SalesOrderCustom3Print = dr.GetBoolean("SalesOrderCustom3Print");
            this._SalesOrderCustom4Print = dr.GetBoolean("SalesOrderCustom4Print");
            this._SalesOrderCustom5Print = dr.GetBoolean("SalesOrderCustom5Print");
            this._PurchaseOrderCustom1Print = dr.GetBoolean("PurchaseOrderCustom1Print");
            this._PurchaseOrderCustom2Print = dr.GetBoolean("PurchaseOrderCustom2Print");
            this._PurchaseOrderCustom3Print = dr.GetBoolean("PurchaseOrderCustom3Print");
            this._PurchaseOrderCustom4Print = dr.GetBoolean("PurchaseOrderCustom4Print");
            this._PurchaseOrderCustom5Print = dr.GetBoolean("PurchaseOrderCustom5Print");
            this._WorkOrderCustom1Print = dr.GetBoolean("WorkOrderCustom1Print");
            this._WorkOrderCustom2Print = dr.GetBoolean("WorkOrderCustom2Print");
            this._WorkOrderCustom3Print = dr.GetBoolean("WorkOrderCustom3Print");
        }
        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {

            using (SqlCommand cm = cn.CreateCommand())
            {

                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_CustomFields_Retrieve";
                // AddWithValue infers the SQL type from the value, so the id goes in as an int
                // parameter.
                cm.Parameters.AddWithValue("@CustomFieldsId", criteria.Id);

                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {

                    dr.Read();
                    ReadOwnData(dr);

                }
            }
        }
        #endregion Fetch

        #region Insert

        /// <summary>
        /// Transactional(EnterpriseServices) tells the CSLA data portal to run this inside an
        /// Enterprise Services transaction. The insert and anything the server-side hooks do
        /// through that connection commit or roll back together, and an exception leaving this
        /// method rolls them back. The error policy matches fetch.
        /// </summary>
        [Transactional(TransactionalTypes.EnterpriseServices)]
        protected override void DataPortal_Insert()
        {
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)  // A Server Error has occurred stop processing.
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Same connection-scope wrapper as the fetch, handing the open connection to the overload
        /// below.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_InsertBody(cn);
            }
        }
        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_CustomFields_Create";

                // With CommandType.StoredProcedure, SqlClient binds parameters by name, so each
                // name must match the procedure's parameter name; the order in which they are
                // added does not matter.
                cm.Parameters.AddWithValue("@ProductCustom1", _ProductCustom1);
                // The tracker call reads the property getter while the parameter above used the
                // field; both give the same value unless a subclass overrides the virtual getter.
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom1", this.ProductCustom1);

                cm.Parameters.AddWithValue("@ProductCustom2", _ProductCustom2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom2", this.ProductCustom2);

                cm.Parameters.AddWithValue("@ProductCustom3", _ProductCustom3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom3", this.ProductCustom3);

                cm.Parameters.AddWithValue("@ProductCustom4", _ProductCustom4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom4", this.ProductCustom4);

                cm.Parameters.AddWithValue("@ProductCustom5", _ProductCustom5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom5", this.ProductCustom5);

                // AddWithValue maps a .NET string to an nvarchar parameter. The 100-character rule
                // is the only length check on these values in this class.
                cm.Parameters.AddWithValue("@ProductCustomName1", _ProductCustomName1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName1", this.ProductCustomName1);

                cm.Parameters.AddWithValue("@ProductCustomName2", _ProductCustomName2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName2", this.ProductCustomName2);

                cm.Parameters.AddWithValue("@ProductCustomName3", _ProductCustomName3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName3", this.ProductCustomName3);

                cm.Parameters.AddWithValue("@ProductCustomName4", _ProductCustomName4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName4", this.ProductCustomName4);

                cm.Parameters.AddWithValue("@ProductCustomName5", _ProductCustomName5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName5", this.ProductCustomName5);

                cm.Parameters.AddWithValue("@SalesOrderCustom1", _SalesOrderCustom1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom1", this.SalesOrderCustom1);

                cm.Parameters.AddWithValue("@SalesOrderCustom2", _SalesOrderCustom2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom2", this.SalesOrderCustom2);

                cm.Parameters.AddWithValue("@SalesOrderCustom3", _SalesOrderCustom3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom3", this.SalesOrderCustom3);

                cm.Parameters.AddWithValue("@SalesOrderCustom4", _SalesOrderCustom4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom4", this.SalesOrderCustom4);

                cm.Parameters.AddWithValue("@SalesOrderCustom5", _SalesOrderCustom5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom5", this.SalesOrderCustom5);

                cm.Parameters.AddWithValue("@SalesOrderCustomName1", _SalesOrderCustomName1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustomName1", this.SalesOrderCustomName1);

                cm.Parameters.AddWithValue("@SalesOrderCustomName2", _SalesOrderCustomName2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustomName2", this.SalesOrderCustomName2);

                cm.Parameters.AddWithValue("@SalesOrderCustomName3", _SalesOrderCustomName3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustomName3", this.SalesOrderCustomName3);

                cm.Parameters.AddWithValue("@SalesOrderCustomName4", _SalesOrderCustomName4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustomName4", this.SalesOrderCustomName4);

                cm.Parameters.AddWithValue("@SalesOrderCustomName5", _SalesOrderCustomName5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustomName5", this.SalesOrderCustomName5);

                cm.Parameters.AddWithValue("@CustomerCustom1", _CustomerCustom1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom1", this.CustomerCustom1);

                cm.Parameters.AddWithValue("@CustomerCustom2", _CustomerCustom2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom2", this.CustomerCustom2);

                cm.Parameters.AddWithValue("@CustomerCustom3", _CustomerCustom3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom3", this.CustomerCustom3);

                cm.Parameters.AddWithValue("@CustomerCustom4", _CustomerCustom4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom4", this.CustomerCustom4);

                cm.Parameters.AddWithValue("@CustomerCustom5", _CustomerCustom5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom5", this.CustomerCustom5);

                cm.Parameters.AddWithValue("@CustomerCustomName1", _CustomerCustomName1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName1", this.CustomerCustomName1);

                cm.Parameters.AddWithValue("@CustomerCustomName2", _CustomerCustomName2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName2", this.CustomerCustomName2);

                cm.Parameters.AddWithValue("@CustomerCustomName3", _CustomerCustomName3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName3", this.CustomerCustomName3);

                cm.Parameters.AddWithValue("@CustomerCustomName4", _CustomerCustomName4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName4", this.CustomerCustomName4);

                cm.Parameters.AddWithValue("@CustomerCustomName5", _CustomerCustomName5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName5", this.CustomerCustomName5);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom1", _PurchaseOrderCustom1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom1", this.PurchaseOrderCustom1);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom2", _PurchaseOrderCustom2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom2", this.PurchaseOrderCustom2);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom3", _PurchaseOrderCustom3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom3", this.PurchaseOrderCustom3);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom4", _PurchaseOrderCustom4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom4", this.PurchaseOrderCustom4);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom5", _PurchaseOrderCustom5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom5", this.PurchaseOrderCustom5);

                cm.Parameters.AddWithValue("@PurchaseOrderCustomName1", _PurchaseOrderCustomName1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustomName1", this.PurchaseOrderCustomName1);

                cm.Parameters.AddWithValue("@PurchaseOrderCustomName2", _PurchaseOrderCustomName2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustomName2", this.PurchaseOrderCustomName2);

                cm.Parameters.AddWithValue("@PurchaseOrderCustomName3", _PurchaseOrderCustomName3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustomName3", this.PurchaseOrderCustomName3);

                cm.Parameters.AddWithValue("@PurchaseOrderCustomName4", _PurchaseOrderCustomName4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustomName4", this.PurchaseOrderCustomName4);

                cm.Parameters.AddWithValue("@PurchaseOrderCustomName5", _PurchaseOrderCustomName5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustomName5", this.PurchaseOrderCustomName5);

                cm.Parameters.AddWithValue("@VendorCustom1", _VendorCustom1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom1", this.VendorCustom1);

                cm.Parameters.AddWithValue("@VendorCustom2", _VendorCustom2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom2", this.VendorCustom2);

                cm.Parameters.AddWithValue("@VendorCustom3", _VendorCustom3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom3", this.VendorCustom3);

                cm.Parameters.AddWithValue("@VendorCustom4", _VendorCustom4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom4", this.VendorCustom4);

                cm.Parameters.AddWithValue("@VendorCustom5", _VendorCustom5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom5", this.VendorCustom5);

                cm.Parameters.AddWithValue("@VendorCustomName1", _VendorCustomName1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName1", this.VendorCustomName1);

                cm.Parameters.AddWithValue("@VendorCustomName2", _VendorCustomName2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName2", this.VendorCustomName2);

                cm.Parameters.AddWithValue("@VendorCustomName3", _VendorCustomName3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName3", this.VendorCustomName3);

                cm.Parameters.AddWithValue("@VendorCustomName4", _VendorCustomName4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName4", this.VendorCustomName4);

                cm.Parameters.AddWithValue("@VendorCustomName5", _VendorCustomName5);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName5", this.VendorCustomName5);

                // Slots 6 to 10 for products, customers and vendors follow, then the work order
                // pairs and the print flags, as in the declarations.
                cm.Parameters.AddWithValue("@ProductCustom6", _ProductCustom6);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom6", this.ProductCustom6);

                cm.Parameters.AddWithValue("@ProductCustom7", _ProductCustom7);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom7", this.ProductCustom7);

                cm.Parameters.AddWithValue("@ProductCustom8", _ProductCustom8);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom8", this.ProductCustom8);

                cm.Parameters.AddWithValue("@ProductCustom9", _ProductCustom9);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom9", this.ProductCustom9);

                cm.Parameters.AddWithValue("@ProductCustom10", _ProductCustom10);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustom10", this.ProductCustom10);

                cm.Parameters.AddWithValue("@ProductCustomName6", _ProductCustomName6);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName6", this.ProductCustomName6);

                cm.Parameters.AddWithValue("@ProductCustomName7", _ProductCustomName7);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName7", this.ProductCustomName7);

                cm.Parameters.AddWithValue("@ProductCustomName8", _ProductCustomName8);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName8", this.ProductCustomName8);

                cm.Parameters.AddWithValue("@ProductCustomName9", _ProductCustomName9);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName9", this.ProductCustomName9);

                cm.Parameters.AddWithValue("@ProductCustomName10", _ProductCustomName10);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@ProductCustomName10", this.ProductCustomName10);

                cm.Parameters.AddWithValue("@CustomerCustom6", _CustomerCustom6);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom6", this.CustomerCustom6);

                cm.Parameters.AddWithValue("@CustomerCustom7", _CustomerCustom7);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom7", this.CustomerCustom7);

                cm.Parameters.AddWithValue("@CustomerCustom8", _CustomerCustom8);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom8", this.CustomerCustom8);

                cm.Parameters.AddWithValue("@CustomerCustom9", _CustomerCustom9);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom9", this.CustomerCustom9);

                cm.Parameters.AddWithValue("@CustomerCustom10", _CustomerCustom10);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustom10", this.CustomerCustom10);

                cm.Parameters.AddWithValue("@CustomerCustomName6", _CustomerCustomName6);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName6", this.CustomerCustomName6);

                cm.Parameters.AddWithValue("@CustomerCustomName7", _CustomerCustomName7);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName7", this.CustomerCustomName7);

                cm.Parameters.AddWithValue("@CustomerCustomName8", _CustomerCustomName8);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName8", this.CustomerCustomName8);

                cm.Parameters.AddWithValue("@CustomerCustomName9", _CustomerCustomName9);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName9", this.CustomerCustomName9);

                cm.Parameters.AddWithValue("@CustomerCustomName10", _CustomerCustomName10);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@CustomerCustomName10", this.CustomerCustomName10);

                cm.Parameters.AddWithValue("@VendorCustom6", _VendorCustom6);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom6", this.VendorCustom6);

                cm.Parameters.AddWithValue("@VendorCustom7", _VendorCustom7);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom7", this.VendorCustom7);

                cm.Parameters.AddWithValue("@VendorCustom8", _VendorCustom8);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom8", this.VendorCustom8);

                cm.Parameters.AddWithValue("@VendorCustom9", _VendorCustom9);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom9", this.VendorCustom9);

                cm.Parameters.AddWithValue("@VendorCustom10", _VendorCustom10);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustom10", this.VendorCustom10);

                cm.Parameters.AddWithValue("@VendorCustomName6", _VendorCustomName6);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName6", this.VendorCustomName6);

                cm.Parameters.AddWithValue("@VendorCustomName7", _VendorCustomName7);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName7", this.VendorCustomName7);

                cm.Parameters.AddWithValue("@VendorCustomName8", _VendorCustomName8);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName8", this.VendorCustomName8);

                cm.Parameters.AddWithValue("@VendorCustomName9", _VendorCustomName9);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName9", this.VendorCustomName9);

                cm.Parameters.AddWithValue("@VendorCustomName10", _VendorCustomName10);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@VendorCustomName10", this.VendorCustomName10);

                // Work order flags and names are added in pairs, each followed by its tracker
                // call.
                cm.Parameters.AddWithValue("@WorkOrderCustom1", _WorkOrderCustom1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustom1", this.WorkOrderCustom1);

                cm.Parameters.AddWithValue("@WorkOrderCustomName1", _WorkOrderCustomName1);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustomName1", this.WorkOrderCustomName1);

                cm.Parameters.AddWithValue("@WorkOrderCustom2", _WorkOrderCustom2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustom2", this.WorkOrderCustom2);

                cm.Parameters.AddWithValue("@WorkOrderCustomName2", _WorkOrderCustomName2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustomName2", this.WorkOrderCustomName2);

                cm.Parameters.AddWithValue("@WorkOrderCustom3", _WorkOrderCustom3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustom3", this.WorkOrderCustom3);

                cm.Parameters.AddWithValue("@WorkOrderCustomName3", _WorkOrderCustomName3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustomName3", this.WorkOrderCustomName3);

                // Print flags are the last inputs; after them come only the two output parameters.
                cm.Parameters.AddWithValue("@SalesOrderCustom1Print", _SalesOrderCustom1Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom1Print", this.SalesOrderCustom1Print);

                cm.Parameters.AddWithValue("@SalesOrderCustom2Print", _SalesOrderCustom2Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom2Print", this.SalesOrderCustom2Print);

                cm.Parameters.AddWithValue("@SalesOrderCustom3Print", _SalesOrderCustom3Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom3Print", this.SalesOrderCustom3Print);

                cm.Parameters.AddWithValue("@SalesOrderCustom4Print", _SalesOrderCustom4Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom4Print", this.SalesOrderCustom4Print);

                cm.Parameters.AddWithValue("@SalesOrderCustom5Print", _SalesOrderCustom5Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@SalesOrderCustom5Print", this.SalesOrderCustom5Print);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom1Print", _PurchaseOrderCustom1Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom1Print", this.PurchaseOrderCustom1Print);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom2Print", _PurchaseOrderCustom2Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom2Print", this.PurchaseOrderCustom2Print);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom3Print", _PurchaseOrderCustom3Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom3Print", this.PurchaseOrderCustom3Print);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom4Print", _PurchaseOrderCustom4Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom4Print", this.PurchaseOrderCustom4Print);

                cm.Parameters.AddWithValue("@PurchaseOrderCustom5Print", _PurchaseOrderCustom5Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@PurchaseOrderCustom5Print", this.PurchaseOrderCustom5Print);

                cm.Parameters.AddWithValue("@WorkOrderCustom1Print", _WorkOrderCustom1Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustom1Print", this.WorkOrderCustom1Print);

                cm.Parameters.AddWithValue("@WorkOrderCustom2Print", _WorkOrderCustom2Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustom2Print", this.WorkOrderCustom2Print);

                cm.Parameters.AddWithValue("@WorkOrderCustom3Print", _WorkOrderCustom3Print);
                UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Create", "@WorkOrderCustom3Print", this.WorkOrderCustom3Print);

                // Output parameters are declared with explicit types because they carry no value
                // for AddWithValue to infer from: Int for the new key and Timestamp, the SQL
                // rowversion type, for the new row version.
                SqlParameter param;

                param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);

                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);

                // The output parameter values are filled once the procedure finishes, so they are
                // read only after this call.
                cm.ExecuteNonQuery();

                // The cast expects the procedure to have set @newId. A DBNull value there makes
                // the cast throw, and DataPortal_Insert then wraps that in a
                // ServerReturnedException.
                _CustomFieldsId = (int)cm.Parameters["@newId"].Value;
                // Replaces the array reference rather than copying into the old array, so an array
                // obtained earlier through the Timestamp property keeps the old bytes.
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            // Runs after both outputs are stored, so the hook sees the object's new id and
            // timestamp.
            DoAfterSaveServer(cn);
        }

        #endregion Insert

        #region Update

        /// <summary>
        /// Same transaction attribute and error policy as insert, with one difference: a
        /// DataPortalException is also rethrown unchanged instead of being wrapped in a
        /// ServerReturnedException.
        /// </summary>
        [Transactional(TransactionalTypes.EnterpriseServices)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                if ((ex is ServerReturnedException) ||
                    (ex is DataPortalException))  // A Server Error has occurred stop processing.
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Same connection-scope wrapper as fetch and insert, handing the open connection to the
        /// overload below.
        /// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_UpdateBody(cn);
            }
        }
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            // An object with no changed property skips the command; after MarkAsDirty, or after
            // any setter that changed a value, the full parameter list is sent, not just the
            // changed values.
            if (this.IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "GLOBAL_CustomFields_Update";

                    // The id is sent as an input here, while the insert received it as an output.
                    cm.Parameters.AddWithValue("@CustomFieldsId", _CustomFieldsId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomFieldsId", this.CustomFieldsId);

                    // Carries the version last read by fetch or returned by the previous insert or
                    // update, so the procedure receives the version of the row this object was
                    // built from.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@Timestamp", this.Timestamp);

                    // From here the inputs match the insert's list entry for entry, with the
                    // tracker entries under GLOBAL_CustomFields_Update.
                    cm.Parameters.AddWithValue("@ProductCustom1", _ProductCustom1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom1", this.ProductCustom1);

                    cm.Parameters.AddWithValue("@ProductCustom2", _ProductCustom2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom2", this.ProductCustom2);

                    cm.Parameters.AddWithValue("@ProductCustom3", _ProductCustom3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom3", this.ProductCustom3);

                    cm.Parameters.AddWithValue("@ProductCustom4", _ProductCustom4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom4", this.ProductCustom4);

                    cm.Parameters.AddWithValue("@ProductCustom5", _ProductCustom5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom5", this.ProductCustom5);

                    cm.Parameters.AddWithValue("@ProductCustomName1", _ProductCustomName1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName1", this.ProductCustomName1);

                    cm.Parameters.AddWithValue("@ProductCustomName2", _ProductCustomName2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName2", this.ProductCustomName2);

                    cm.Parameters.AddWithValue("@ProductCustomName3", _ProductCustomName3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName3", this.ProductCustomName3);

                    cm.Parameters.AddWithValue("@ProductCustomName4", _ProductCustomName4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName4", this.ProductCustomName4);

                    cm.Parameters.AddWithValue("@ProductCustomName5", _ProductCustomName5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName5", this.ProductCustomName5);

                    cm.Parameters.AddWithValue("@SalesOrderCustom1", _SalesOrderCustom1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom1", this.SalesOrderCustom1);

                    cm.Parameters.AddWithValue("@SalesOrderCustom2", _SalesOrderCustom2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom2", this.SalesOrderCustom2);

                    cm.Parameters.AddWithValue("@SalesOrderCustom3", _SalesOrderCustom3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom3", this.SalesOrderCustom3);

                    cm.Parameters.AddWithValue("@SalesOrderCustom4", _SalesOrderCustom4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom4", this.SalesOrderCustom4);

                    cm.Parameters.AddWithValue("@SalesOrderCustom5", _SalesOrderCustom5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom5", this.SalesOrderCustom5);

                    cm.Parameters.AddWithValue("@SalesOrderCustomName1", _SalesOrderCustomName1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustomName1", this.SalesOrderCustomName1);

                    cm.Parameters.AddWithValue("@SalesOrderCustomName2", _SalesOrderCustomName2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustomName2", this.SalesOrderCustomName2);

                    cm.Parameters.AddWithValue("@SalesOrderCustomName3", _SalesOrderCustomName3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustomName3", this.SalesOrderCustomName3);

                    cm.Parameters.AddWithValue("@SalesOrderCustomName4", _SalesOrderCustomName4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustomName4", this.SalesOrderCustomName4);

                    cm.Parameters.AddWithValue("@SalesOrderCustomName5", _SalesOrderCustomName5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustomName5", this.SalesOrderCustomName5);

                    cm.Parameters.AddWithValue("@CustomerCustom1", _CustomerCustom1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom1", this.CustomerCustom1);

                    cm.Parameters.AddWithValue("@CustomerCustom2", _CustomerCustom2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom2", this.CustomerCustom2);

                    cm.Parameters.AddWithValue("@CustomerCustom3", _CustomerCustom3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom3", this.CustomerCustom3);

                    cm.Parameters.AddWithValue("@CustomerCustom4", _CustomerCustom4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom4", this.CustomerCustom4);

                    cm.Parameters.AddWithValue("@CustomerCustom5", _CustomerCustom5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom5", this.CustomerCustom5);

                    cm.Parameters.AddWithValue("@CustomerCustomName1", _CustomerCustomName1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName1", this.CustomerCustomName1);

                    cm.Parameters.AddWithValue("@CustomerCustomName2", _CustomerCustomName2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName2", this.CustomerCustomName2);

                    cm.Parameters.AddWithValue("@CustomerCustomName3", _CustomerCustomName3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName3", this.CustomerCustomName3);

                    cm.Parameters.AddWithValue("@CustomerCustomName4", _CustomerCustomName4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName4", this.CustomerCustomName4);

                    cm.Parameters.AddWithValue("@CustomerCustomName5", _CustomerCustomName5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName5", this.CustomerCustomName5);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom1", _PurchaseOrderCustom1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom1", this.PurchaseOrderCustom1);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom2", _PurchaseOrderCustom2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom2", this.PurchaseOrderCustom2);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom3", _PurchaseOrderCustom3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom3", this.PurchaseOrderCustom3);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom4", _PurchaseOrderCustom4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom4", this.PurchaseOrderCustom4);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom5", _PurchaseOrderCustom5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom5", this.PurchaseOrderCustom5);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustomName1", _PurchaseOrderCustomName1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustomName1", this.PurchaseOrderCustomName1);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustomName2", _PurchaseOrderCustomName2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustomName2", this.PurchaseOrderCustomName2);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustomName3", _PurchaseOrderCustomName3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustomName3", this.PurchaseOrderCustomName3);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustomName4", _PurchaseOrderCustomName4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustomName4", this.PurchaseOrderCustomName4);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustomName5", _PurchaseOrderCustomName5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustomName5", this.PurchaseOrderCustomName5);

                    cm.Parameters.AddWithValue("@VendorCustom1", _VendorCustom1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom1", this.VendorCustom1);

                    cm.Parameters.AddWithValue("@VendorCustom2", _VendorCustom2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom2", this.VendorCustom2);

                    cm.Parameters.AddWithValue("@VendorCustom3", _VendorCustom3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom3", this.VendorCustom3);

                    cm.Parameters.AddWithValue("@VendorCustom4", _VendorCustom4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom4", this.VendorCustom4);

                    cm.Parameters.AddWithValue("@VendorCustom5", _VendorCustom5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom5", this.VendorCustom5);

                    cm.Parameters.AddWithValue("@VendorCustomName1", _VendorCustomName1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName1", this.VendorCustomName1);

                    cm.Parameters.AddWithValue("@VendorCustomName2", _VendorCustomName2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName2", this.VendorCustomName2);

                    cm.Parameters.AddWithValue("@VendorCustomName3", _VendorCustomName3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName3", this.VendorCustomName3);

                    cm.Parameters.AddWithValue("@VendorCustomName4", _VendorCustomName4);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName4", this.VendorCustomName4);

                    cm.Parameters.AddWithValue("@VendorCustomName5", _VendorCustomName5);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName5", this.VendorCustomName5);

                    // Slots 6 to 10 for products, customers and vendors, in the same position as
                    // in the insert.
                    cm.Parameters.AddWithValue("@ProductCustom6", _ProductCustom6);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom6", this.ProductCustom6);

                    cm.Parameters.AddWithValue("@ProductCustom7", _ProductCustom7);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom7", this.ProductCustom7);

                    cm.Parameters.AddWithValue("@ProductCustom8", _ProductCustom8);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom8", this.ProductCustom8);

                    cm.Parameters.AddWithValue("@ProductCustom9", _ProductCustom9);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom9", this.ProductCustom9);

                    cm.Parameters.AddWithValue("@ProductCustom10", _ProductCustom10);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustom10", this.ProductCustom10);

                    cm.Parameters.AddWithValue("@ProductCustomName6", _ProductCustomName6);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName6", this.ProductCustomName6);

                    cm.Parameters.AddWithValue("@ProductCustomName7", _ProductCustomName7);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName7", this.ProductCustomName7);

                    cm.Parameters.AddWithValue("@ProductCustomName8", _ProductCustomName8);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName8", this.ProductCustomName8);

                    cm.Parameters.AddWithValue("@ProductCustomName9", _ProductCustomName9);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName9", this.ProductCustomName9);

                    cm.Parameters.AddWithValue("@ProductCustomName10", _ProductCustomName10);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@ProductCustomName10", this.ProductCustomName10);

                    cm.Parameters.AddWithValue("@CustomerCustom6", _CustomerCustom6);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom6", this.CustomerCustom6);

                    cm.Parameters.AddWithValue("@CustomerCustom7", _CustomerCustom7);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom7", this.CustomerCustom7);

                    cm.Parameters.AddWithValue("@CustomerCustom8", _CustomerCustom8);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom8", this.CustomerCustom8);

                    cm.Parameters.AddWithValue("@CustomerCustom9", _CustomerCustom9);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom9", this.CustomerCustom9);

                    cm.Parameters.AddWithValue("@CustomerCustom10", _CustomerCustom10);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustom10", this.CustomerCustom10);

                    cm.Parameters.AddWithValue("@CustomerCustomName6", _CustomerCustomName6);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName6", this.CustomerCustomName6);

                    cm.Parameters.AddWithValue("@CustomerCustomName7", _CustomerCustomName7);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName7", this.CustomerCustomName7);

                    cm.Parameters.AddWithValue("@CustomerCustomName8", _CustomerCustomName8);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName8", this.CustomerCustomName8);

                    cm.Parameters.AddWithValue("@CustomerCustomName9", _CustomerCustomName9);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName9", this.CustomerCustomName9);

                    cm.Parameters.AddWithValue("@CustomerCustomName10", _CustomerCustomName10);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@CustomerCustomName10", this.CustomerCustomName10);

                    cm.Parameters.AddWithValue("@VendorCustom6", _VendorCustom6);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom6", this.VendorCustom6);

                    cm.Parameters.AddWithValue("@VendorCustom7", _VendorCustom7);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom7", this.VendorCustom7);

                    cm.Parameters.AddWithValue("@VendorCustom8", _VendorCustom8);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom8", this.VendorCustom8);

                    cm.Parameters.AddWithValue("@VendorCustom9", _VendorCustom9);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom9", this.VendorCustom9);

                    cm.Parameters.AddWithValue("@VendorCustom10", _VendorCustom10);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustom10", this.VendorCustom10);

                    cm.Parameters.AddWithValue("@VendorCustomName6", _VendorCustomName6);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName6", this.VendorCustomName6);

                    cm.Parameters.AddWithValue("@VendorCustomName7", _VendorCustomName7);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName7", this.VendorCustomName7);

                    cm.Parameters.AddWithValue("@VendorCustomName8", _VendorCustomName8);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName8", this.VendorCustomName8);

                    cm.Parameters.AddWithValue("@VendorCustomName9", _VendorCustomName9);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName9", this.VendorCustomName9);

                    cm.Parameters.AddWithValue("@VendorCustomName10", _VendorCustomName10);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@VendorCustomName10", this.VendorCustomName10);

                    cm.Parameters.AddWithValue("@WorkOrderCustom1", _WorkOrderCustom1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustom1", this.WorkOrderCustom1);

                    cm.Parameters.AddWithValue("@WorkOrderCustomName1", _WorkOrderCustomName1);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustomName1", this.WorkOrderCustomName1);

                    cm.Parameters.AddWithValue("@WorkOrderCustom2", _WorkOrderCustom2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustom2", this.WorkOrderCustom2);

                    cm.Parameters.AddWithValue("@WorkOrderCustomName2", _WorkOrderCustomName2);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustomName2", this.WorkOrderCustomName2);

                    cm.Parameters.AddWithValue("@WorkOrderCustom3", _WorkOrderCustom3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustom3", this.WorkOrderCustom3);

                    cm.Parameters.AddWithValue("@WorkOrderCustomName3", _WorkOrderCustomName3);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustomName3", this.WorkOrderCustomName3);

                    // Print flags are the last inputs, as in the insert.
                    cm.Parameters.AddWithValue("@SalesOrderCustom1Print", _SalesOrderCustom1Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom1Print", this.SalesOrderCustom1Print);

                    cm.Parameters.AddWithValue("@SalesOrderCustom2Print", _SalesOrderCustom2Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom2Print", this.SalesOrderCustom2Print);

                    cm.Parameters.AddWithValue("@SalesOrderCustom3Print", _SalesOrderCustom3Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom3Print", this.SalesOrderCustom3Print);

                    cm.Parameters.AddWithValue("@SalesOrderCustom4Print", _SalesOrderCustom4Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom4Print", this.SalesOrderCustom4Print);

                    cm.Parameters.AddWithValue("@SalesOrderCustom5Print", _SalesOrderCustom5Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@SalesOrderCustom5Print", this.SalesOrderCustom5Print);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom1Print", _PurchaseOrderCustom1Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom1Print", this.PurchaseOrderCustom1Print);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom2Print", _PurchaseOrderCustom2Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom2Print", this.PurchaseOrderCustom2Print);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom3Print", _PurchaseOrderCustom3Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom3Print", this.PurchaseOrderCustom3Print);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom4Print", _PurchaseOrderCustom4Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom4Print", this.PurchaseOrderCustom4Print);

                    cm.Parameters.AddWithValue("@PurchaseOrderCustom5Print", _PurchaseOrderCustom5Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@PurchaseOrderCustom5Print", this.PurchaseOrderCustom5Print);

                    cm.Parameters.AddWithValue("@WorkOrderCustom1Print", _WorkOrderCustom1Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustom1Print", this.WorkOrderCustom1Print);

                    cm.Parameters.AddWithValue("@WorkOrderCustom2Print", _WorkOrderCustom2Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustom2Print", this.WorkOrderCustom2Print);

                    cm.Parameters.AddWithValue("@WorkOrderCustom3Print", _WorkOrderCustom3Print);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CustomFields_Update", "@WorkOrderCustom3Print", this.WorkOrderCustom3Print);

                    SqlParameter param;

                    // Only a new timestamp comes back; the id does not change on update, so no
                    // @newId parameter is added.
                    param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    param.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(param);

                    cm.ExecuteNonQuery();

                    // Storing the returned version is what lets a second Save of the same object
                    // send the row's current timestamp.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }
            // Runs whether or not the command ran, with the updated timestamp in place when it
            // did.
            DoAfterSaveServer(cn);

        }

        #endregion Update

        #region Delete

        /// <summary>
        /// CSLA calls this when a deleted object that is not new is saved. It forwards to the
        /// criteria delete with this object's own id, so both delete paths share one body and one
        /// error policy.
        /// </summary>
        [Transactional(TransactionalTypes.EnterpriseServices)]
        protected override void DataPortal_DeleteSelf()
        {
            // Calls the method directly, not through the data portal, so the transaction comes
            // from this method's attribute.
            DataPortal_Delete(new Criteria(_CustomFieldsId));
        }

        /// <summary>
        /// Reached through DataPortal.Delete from DeleteCustomFields, where the portal reads this
        /// method's attribute, or directly from DeleteSelf. Errors are translated as in fetch and
        /// insert.
        /// </summary>
        [Transactional(TransactionalTypes.EnterpriseServices)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)  // A Server Error has occurred stop processing.
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Same connection-scope wrapper as the other operations, handing the open connection to
        /// the overload below.
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }
        /// <summary>
        /// Runs GLOBAL_CustomFields_Delete with the id as its only parameter. No timestamp is sent
        /// and neither server-side save hook runs on this path.
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_CustomFields_Delete";

                // The id comes from the Criteria, which for DeleteSelf holds this object's own
                // _CustomFieldsId.
                cm.Parameters.AddWithValue("@CustomFieldsId", criteria.Id);

                // No output parameter is read and no field of this object is changed after the
                // delete.
                cm.ExecuteNonQuery();

            }
        }
        #endregion Delete

        #endregion Data Access

        #region Nested class Criteria

        /// <summary>
        /// Serializable so it can travel through the data portal. The base constructor receives
        /// typeof(CustomFields), which tells the portal which business type to create and call with
        /// this criteria, so fetch and delete run on a CustomFields instance.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            /// <summary>
            /// Set only by the constructor and exposed read-only through Id, so a criteria cannot
            /// be changed after it is built.
            /// </summary>
            protected int _id;
            public int Id { get { return _id; } }

            public Criteria(int id)
                : base(typeof(CustomFields))
            {
                // Any int is accepted here; no range check is made before the id reaches the
                // stored procedure.
                _id = id;
            }

        }
        #endregion Nested class Criteria

    }
}
