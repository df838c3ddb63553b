/*
 * Holds the settings of a reorder report (filters, grouping, sort keys, page layout and which of
 * 33 columns appear) as a CSLA editable root object. It is stored as a SavedReportSettings record
 * rather than in a table of its own. On save, the current user is stamped first; then the data
 * portal's insert or update builds or reloads a SavedReportSettings, copies the metadata
 * properties onto it, puts the remaining settings into its Data as the XML string from ToXml,
 * saves it, and copies the id and audit fields back. Loading reverses this: the record's report
 * type must be "Reorder", its metadata is written straight into this object's fields, and its XML
 * is handed to SavedReportSettingsDeserializer. Column visibility can also be exchanged as a list
 * of integer ids 1 to 33 through UpdateShownColumns and GetShownColumns. Virtual hooks such as
 * DoBeforeSave, DoSetDefaultValues and DoGetPropertyChangedEventHandler let the subclass extend
 * each step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using Csla;
using Csla.Data;
using Csla.Validation;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportReorderParam (Editable root business object).
	/// This is a generated <see cref="GenReportReorderParam"/> business object.  
	/// This class is a base class that implements all the 
	/// functionality for the <see cref="ReportReorderParam"/> business object
	/// that a typical user would probably want to override or extend.
	/// The subclass that you can (should) modify is <see cref="ReportReorderParam"/>.
	/// </summary>
	[Serializable]
	public class GenReportReorderParam : RenrenexBusinessBase<ReportReorderParam>, IRenrenexBusinessBase, IReportParam
	{
        #region Static Fields

        /// <summary>
        /// Shared logger registered under the ReportReorderParam type, so entries are grouped under
        /// the subclass name even though it is declared here; being static, it is outside instance
        /// serialization anyway.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportReorderParam));
        #endregion
		
		#region Instance Fields

        /// <summary>
        /// Key of the backing SavedReportSettings record. It stays 0 until a fetch or insert copies
        /// the record's id in through UpdateMetadataFromSavedReportSettings, and it is the value
        /// that SavedReportSettingsId, GetIdValue, update and delete all rely on.
        /// </summary>
        protected int _SavedReportSettingsId;
        /// <summary>
        /// Eight-byte buffer exposed by Timestamp; no method in this class assigns it after
        /// construction.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        /// <summary>
        /// Overwritten with the session's logged-in user in GenDoBeforeSave on every save and with
        /// the record's value on load; UpdateReportSettings does not copy it onto the record.
        /// </summary>
        protected int _LastModUserId;
        /// <summary>
        /// Holds the record's modification time once a load or save has copied it in; this class
        /// never sets it from the clock.
        /// </summary>
        protected SmartDate _LastModDttm;
        /// <summary>
        /// new bool() is false; SetStaticDefaultValues then sets IsAutoSave to true through the
        /// setter, so a change notification for it fires during construction.
        /// </summary>
        protected bool _IsAutoSave = new bool();
        protected bool _IsLandscape = new bool();
        /// <summary>
        /// Starts empty and is kept non-null by its setter, whose writes also set
        /// _IsManualDescription.
        /// </summary>
        protected string _ReportDescription = string.Empty;
        protected int? _FilterByCategoryId;
        /// <summary>
        /// Product id filter, starting as an empty list. Its setter compares references, so adding
        /// or removing ids in the existing list raises no change notification; only assigning a
        /// different list does.
        /// </summary>
        protected List<int> _FilterByProdId = new List<int>();
        /// <summary>
        /// The twenty custom filter strings start empty rather than null, which matches their
        /// setters turning null into an empty string, so a cleared filter and a never-set filter
        /// hold the same value.
        /// </summary>
        protected string _FilterByProductCustom1 = string.Empty;
        protected string _FilterByProductCustom2 = string.Empty;
        protected string _FilterByProductCustom3 = string.Empty;
        protected string _FilterByProductCustom4 = string.Empty;
        protected string _FilterByProductCustom5 = string.Empty;
        protected string _FilterByProductCustom6 = string.Empty;
        protected string _FilterByProductCustom7 = string.Empty;
        protected string _FilterByProductCustom8 = string.Empty;
        protected string _FilterByProductCustom9 = string.Empty;
        protected string _FilterByProductCustom10 = string.Empty;
        protected string _FilterByVendorCustom1 = string.Empty;
        protected string _FilterByVendorCustom2 = string.Empty;
        protected string _FilterByVendorCustom3 = string.Empty;
        protected string _FilterByVendorCustom4 = string.Empty;
        protected string _FilterByVendorCustom5 = string.Empty;
        protected string _FilterByVendorCustom6 = string.Empty;
        protected string _FilterByVendorCustom7 = string.Empty;
        protected string _FilterByVendorCustom8 = string.Empty;
        protected string _FilterByVendorCustom9 = string.Empty;
        protected string _FilterByVendorCustom10 = string.Empty;
        /// <summary>
        /// Vendor and category filters are nullable and start null; this class gives them no
        /// default.
        /// </summary>
        protected int? _FilterByVendorId;
        /// <summary>
        /// Three-state option (null, true or false) with no default in this class, so a new object
        /// starts at null.
        /// </summary>
        protected bool? _OptionOnlyReorder;
        protected string _ReportTitle = string.Empty;
        /// <summary>
        /// Becomes true whenever the ReportDescription setter stores a new value;
        /// SetAutoDescription resets it to false afterwards.
        /// </summary>
        protected bool _IsManualDescription = new bool();
        /// <summary>
        /// new int() is 0, but SetStaticDefaultValues sets GroupBy to 1 during construction, so 1
        /// is the effective starting value.
        /// </summary>
        protected int _GroupBy = new int();
        /// <summary>
        /// Three sort levels; only SortBy1 is given a default (1) in SetStaticDefaultValues, so
        /// SortBy2 and SortBy3 start null.
        /// </summary>
        protected int? _SortBy1;
        protected int? _SortBy2;
        protected int? _SortBy3;
        /// <summary>
        /// Search criteria ids shown in the options panel; written to the XML as its last element,
        /// and its property raises no change notification.
        /// </summary>
        protected List<int> _ShownSearchCriteria = new List<int>();
        /// <summary>
        /// Stored in the record's metadata, not in the XML, and set without any change
        /// notification.
        /// </summary>
        protected bool _ShowFullOptions = new bool();
        /// <summary>
        /// Column visibility flags, one per column id 1 to 33 in UpdateShownColumns. They all start
        /// true here, but SetStaticDefaultValues turns most of them off during construction, so
        /// these initializers are not the effective defaults.
        /// </summary>
        protected bool _ShowItemNameDescription = true;
        /// <summary>
        /// Each Enable flag pairs with the Show flag before it. The Enable flags are not written by
        /// ToXml and have no column id, so a reloaded object gets them back only from these
        /// initializers (all true).
        /// </summary>
        protected bool _EnableShowItemNameDescription = true;
        protected bool _ShowCategoryOrder = true;
        protected bool _EnableShowCategoryOrder = true;
        protected bool _ShowDefaultVendor = true;
        protected bool _EnableShowDefaultVendor = true;
        protected bool _ShowProductCustom1 = true;
        protected bool _EnableShowProductCustom1 = true;
        protected bool _ShowProductCustom2 = true;
        protected bool _EnableShowProductCustom2 = true;
        protected bool _ShowProductCustom3 = true;
        protected bool _EnableShowProductCustom3 = true;
        protected bool _ShowProductCustom4 = true;
        protected bool _EnableShowProductCustom4 = true;
        protected bool _ShowProductCustom5 = true;
        protected bool _EnableShowProductCustom5 = true;
        protected bool _ShowProductCustom6 = true;
        protected bool _EnableShowProductCustom6 = true;
        protected bool _ShowProductCustom7 = true;
        protected bool _EnableShowProductCustom7 = true;
        protected bool _ShowProductCustom8 = true;
        protected bool _EnableShowProductCustom8 = true;
        protected bool _ShowProductCustom9 = true;
        protected bool _EnableShowProductCustom9 = true;
        protected bool _ShowProductCustom10 = true;
        protected bool _EnableShowProductCustom10 = true;
        protected bool _ShowVendorCustom1 = true;
        protected bool _EnableShowVendorCustom1 = true;
        protected bool _ShowVendorCustom2 = true;
        protected bool _EnableShowVendorCustom2 = true;
        protected bool _ShowVendorCustom3 = true;
        protected bool _EnableShowVendorCustom3 = true;
        protected bool _ShowVendorCustom4 = true;
        protected bool _EnableShowVendorCustom4 = true;
        protected bool _ShowVendorCustom5 = true;
        protected bool _EnableShowVendorCustom5 = true;
        protected bool _ShowVendorCustom6 = true;
        protected bool _EnableShowVendorCustom6 = true;
        protected bool _ShowVendorCustom7 = true;
        protected bool _EnableShowVendorCustom7 = true;
        protected bool _ShowVendorCustom8 = true;
        protected bool _EnableShowVendorCustom8 = true;
        protected bool _ShowVendorCustom9 = true;
        protected bool _EnableShowVendorCustom9 = true;
        protected bool _ShowVendorCustom10 = true;
        protected bool _EnableShowVendorCustom10 = true;
        protected bool _ShowVendorItemCode = true;
        protected bool _EnableShowVendorItemCode = true;
        protected bool _ShowQtyOnHand = true;
        protected bool _EnableShowQtyOnHand = true;
        protected bool _ShowQtyReserved = true;
        protected bool _EnableShowQtyReserved = true;
        protected bool _ShowQtyAvailable = true;
        protected bool _EnableShowQtyAvailable = true;
        protected bool _ShowQtyOnOrder = true;
        protected bool _EnableShowQtyOnOrder = true;
        protected bool _ShowReorderPoint = true;
        protected bool _EnableShowReorderPoint = true;
        protected bool _ShowReorderQuantity = true;
        protected bool _EnableShowReorderQuantity = true;
        protected bool _ShowSlackQuantity = true;
        protected bool _EnableShowSlackQuantity = true;
        protected bool _ShowCuFCost = true;
        protected bool _EnableShowCuFCost = true;
        protected bool _ShowCuHCost = true;
        protected bool _EnableShowCuHCost = true;
		#endregion

		#region Constructors

        /// <summary>
        /// The order matters: defaults are applied first, then the optional change handler is
        /// attached, so default assignments never reach that handler; the rule check runs last so
        /// the broken-rule state reflects the defaults. SetStaticDefaultValues and
        /// AddPropertyChangedHandler are virtual and called from this base constructor, so a
        /// subclass override runs before the subclass's own constructor body.
        /// </summary>
        protected GenReportReorderParam() {
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        #endregion
		
        #region IReportParam

        /// <summary>
        /// Returns CSLA's Clone of this object typed as IReportParam, so code that holds only the
        /// interface can take a copy and edit it without touching this object.
        /// </summary>
        public IReportParam CloneReportParam() {
            return this.Clone();
        }

        /// <summary>
        /// The before-save hook runs on this instance; the after-save hook runs on the object
        /// returned by CSLA's Save, not on this one, so anything DoAfterSave sets must be read from
        /// the result. If validation fails, GenDoBeforeSave has already stamped LastModUserId but
        /// GenDoAfterSave never runs. Other exception types pass through unchanged.
        /// </summary>
        public override ReportReorderParam Save() {
            GenDoBeforeSave();
            try {
                // base.Save returns the object as it came back through the data portal; it may be
                // a different instance from this, so callers must continue with the returned
                // object.
                ReportReorderParam bizObj = base.Save();
                bizObj.GenDoAfterSave();
                return bizObj;
            } catch( Csla.Validation.ValidationException err ) {
                // Attaches this object to the exception under "BusinessObject" so a handler
                // further up can find the object that failed validation; the bare throw keeps the
                // original stack trace.
                err.Data[ "BusinessObject" ] = this;
                throw;
            }
        }

        /// <summary>
        /// Interface entry point to Save. As with Save, the returned object, not this one, is the
        /// saved state.
        /// </summary>
        public IReportParam SaveReportParam() {
            return (IReportParam) this.Save();
        }

        /// <summary>
        /// Writes the user id straight into the field, so no change notification is raised and no
        /// rule runs for LastModUserId. Because this runs before CSLA's Save sends the object
        /// through the data portal, the stamped id travels with it; DoBeforeSave runs afterwards
        /// and can see it.
        /// </summary>
        internal virtual void GenDoBeforeSave() {
            this._LastModUserId = CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }

        /// <summary>
        /// Runs on the object returned from the save, after the data portal has finished insert or
        /// update.
        /// </summary>
        internal virtual void GenDoAfterSave() {
            DoAfterSave();
        }

        /// <summary>
        /// Empty extension points; being internal virtual, they can be overridden only by types
        /// that can see this assembly's internal members.
        /// </summary>
        internal virtual void DoBeforeSave() {
        }

        internal virtual void DoAfterSave() {
        }

        /// <summary>
        /// Empty hook for subclasses; nothing in this class calls it, so whatever loads settings
        /// must invoke it itself.
        /// </summary>
        public virtual void UpdateDataAfterLoading() {
        }

        /// <summary>
        /// Copies the object's broken rules into a new list, so callers can add to or filter the
        /// result without touching CSLA's collection. AddBusinessRules here registers nothing, so
        /// every entry comes from rules a subclass adds.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules() {
            List<BrokenRule> result = new List<BrokenRule>();
            result.AddRange( BrokenRulesCollection );
            return result;
        }

        #endregion

        #region Column names
        #endregion
        #region Business Methods
        #region Properties

        /// <summary>
        /// DataObjectField(true, true) marks this as primary key and identity for data-binding
        /// tools. The property is read-only; its field is written only when metadata is copied from
        /// a saved record.
        /// </summary>
        [DataObjectField( true, true )]
        public virtual int SavedReportSettingsId {
            get {
                return _SavedReportSettingsId;
            }
        }

        /// <summary>
        /// Returns the array itself, not a copy, so a caller that changes its bytes changes this
        /// object's timestamp.
        /// </summary>
        public virtual byte[] Timestamp {
            get {
                return _Timestamp;
            }
        }

        /// <summary>
        /// Unlike the field write in GenDoBeforeSave, this setter calls CSLA's PropertyHasChanged,
        /// which marks the object dirty, rechecks rules for the property and raises
        /// PropertyChanged; assigning the current value does nothing.
        /// </summary>
        public virtual int LastModUserId {
            get {
                return _LastModUserId;
            }
            set {
                if( _LastModUserId != value ) {
                    _LastModUserId = value;
                    PropertyHasChanged( "LastModUserId" );
                }
            }
        }

        /// <summary>
        /// SmartDate is compared by value, so assigning an equal date raises no notification. The
        /// value arrives only from the record on load or save; UpdateReportSettings does not send
        /// it back.
        /// </summary>
        public virtual SmartDate LastModDttm {
            get {
                return _LastModDttm;
            }
            set {
                if( _LastModDttm != value ) {
                    _LastModDttm = value;
                    PropertyHasChanged( "LastModDttm" );
                }
            }
        }

        /// <summary>
        /// Persisted through the record's IsAutoSave metadata column in UpdateReportSettings, not
        /// inside the XML.
        /// </summary>
        public virtual bool IsAutoSave {
            get {
                return _IsAutoSave;
            }
            set {
                if( _IsAutoSave != value ) {
                    _IsAutoSave = value;
                    PropertyHasChanged( "IsAutoSave" );
                }
            }
        }

        /// <summary>
        /// Like IsAutoSave, persisted as record metadata rather than in the XML.
        /// </summary>
        public virtual bool IsLandscape {
            get {
                return _IsLandscape;
            }
            set {
                if( _IsLandscape != value ) {
                    _IsLandscape = value;
                    PropertyHasChanged( "IsLandscape" );
                }
            }
        }

        /// <summary>
        /// Null becomes an empty string before comparing. Storing a different value also sets
        /// _IsManualDescription to true by a direct field write, so only ReportDescription raises a
        /// notification. Example: current "" and new "Low stock" gives field "Low stock", manual
        /// flag true, one notification; assigning "Low stock" again changes nothing, flag included.
        /// </summary>
        public virtual string ReportDescription {
            get {
                return _ReportDescription;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _ReportDescription != value ) {
                    _ReportDescription = value;
                    _IsManualDescription = true;
                    PropertyHasChanged( "ReportDescription" );
                }
            }
        }

        /// <summary>
        /// The order matters: the ReportDescription setter turns the manual flag on, so the flag
        /// has to be cleared after the assignment. Example: SetAutoDescription("All vendors")
        /// leaves ReportDescription "All vendors" and IsManualDescription false. If the text is
        /// unchanged, the setter does nothing, but the flag is still forced to false.
        /// </summary>
        protected virtual void SetAutoDescription( string newDescription ) {
            ReportDescription = newDescription;
            IsManualDescription = false;
        }

        /// <summary>
        /// The filter setters call NonPersistentPropertyHasChanged rather than the
        /// PropertyHasChanged used by the metadata and column properties, even though ToXml still
        /// writes every filter value into the saved XML.
        /// </summary>
        public virtual int? FilterByCategoryId {
            get {
                return _FilterByCategoryId;
            }
            set {
                if( _FilterByCategoryId != value ) {
                    _FilterByCategoryId = value;
                    NonPersistentPropertyHasChanged( "FilterByCategoryId" );
                }
            }
        }

        /// <summary>
        /// Accepts any list, including null, without normalizing it; because the comparison is by
        /// reference, assigning a new list with identical contents still raises a notification.
        /// </summary>
        public virtual List<int> FilterByProdId {
            get {
                return _FilterByProdId;
            }
            set {
                if( _FilterByProdId != value ) {
                    _FilterByProdId = value;
                    NonPersistentPropertyHasChanged( "FilterByProdId" );
                }
            }
        }

        /// <summary>
        /// First of ten product custom filters that share one pattern: null is stored as an empty
        /// string, and an unchanged value raises nothing.
        /// </summary>
        public virtual string FilterByProductCustom1 {
            get {
                return _FilterByProductCustom1;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom1 != value ) {
                    _FilterByProductCustom1 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom1" );
                }
            }
        }

        public virtual string FilterByProductCustom2 {
            get {
                return _FilterByProductCustom2;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom2 != value ) {
                    _FilterByProductCustom2 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom2" );
                }
            }
        }

        public virtual string FilterByProductCustom3 {
            get {
                return _FilterByProductCustom3;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom3 != value ) {
                    _FilterByProductCustom3 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom3" );
                }
            }
        }

        public virtual string FilterByProductCustom4 {
            get {
                return _FilterByProductCustom4;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom4 != value ) {
                    _FilterByProductCustom4 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom4" );
                }
            }
        }

        public virtual string FilterByProductCustom5 {
            get {
                return _FilterByProductCustom5;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom5 != value ) {
                    _FilterByProductCustom5 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom5" );
                }
            }
        }

        public virtual string FilterByProductCustom6 {
            get {
                return _FilterByProductCustom6;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom6 != value ) {
                    _FilterByProductCustom6 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom6" );
                }
            }
        }

        public virtual string FilterByProductCustom7 {
            get {
                return _FilterByProductCustom7;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom7 != value ) {
                    _FilterByProductCustom7 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom7" );
                }
            }
        }

        public virtual string FilterByProductCustom8 {
            get {
                return _FilterByProductCustom8;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom8 != value ) {
                    _FilterByProductCustom8 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom8" );
                }
            }
        }

        public virtual string FilterByProductCustom9 {
            get {
                return _FilterByProductCustom9;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom9 != value ) {
                    _FilterByProductCustom9 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom9" );
                }
            }
        }

        /// <summary>
        /// Last of the ten product custom filters; GetFilterByOptions and ToXml list them 1 to 10
        /// in order right after FilterByProdId.
        /// </summary>
        public virtual string FilterByProductCustom10 {
            get {
                return _FilterByProductCustom10;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByProductCustom10 != value ) {
                    _FilterByProductCustom10 = value;
                    NonPersistentPropertyHasChanged( "FilterByProductCustom10" );
                }
            }
        }

        /// <summary>
        /// First of ten vendor custom filters, built like the product ones: null becomes empty and
        /// only a real change notifies.
        /// </summary>
        public virtual string FilterByVendorCustom1 {
            get {
                return _FilterByVendorCustom1;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom1 != value ) {
                    _FilterByVendorCustom1 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom1" );
                }
            }
        }

        public virtual string FilterByVendorCustom2 {
            get {
                return _FilterByVendorCustom2;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom2 != value ) {
                    _FilterByVendorCustom2 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom2" );
                }
            }
        }

        public virtual string FilterByVendorCustom3 {
            get {
                return _FilterByVendorCustom3;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom3 != value ) {
                    _FilterByVendorCustom3 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom3" );
                }
            }
        }

        public virtual string FilterByVendorCustom4 {
            get {
                return _FilterByVendorCustom4;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom4 != value ) {
                    _FilterByVendorCustom4 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom4" );
                }
            }
        }

        public virtual string FilterByVendorCustom5 {
            get {
                return _FilterByVendorCustom5;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom5 != value ) {
                    _FilterByVendorCustom5 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom5" );
                }
            }
        }

        public virtual string FilterByVendorCustom6 {
            get {
                return _FilterByVendorCustom6;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom6 != value ) {
                    _FilterByVendorCustom6 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom6" );
                }
            }
        }

        public virtual string FilterByVendorCustom7 {
            get {
                return _FilterByVendorCustom7;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom7 != value ) {
                    _FilterByVendorCustom7 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom7" );
                }
            }
        }

        public virtual string FilterByVendorCustom8 {
            get {
                return _FilterByVendorCustom8;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom8 != value ) {
                    _FilterByVendorCustom8 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom8" );
                }
            }
        }

        public virtual string FilterByVendorCustom9 {
            get {
                return _FilterByVendorCustom9;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom9 != value ) {
                    _FilterByVendorCustom9 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom9" );
                }
            }
        }

        /// <summary>
        /// Last vendor custom filter; in GetFilterByOptions and ToXml the vendor custom filters sit
        /// between the product custom filters and FilterByVendorId.
        /// </summary>
        public virtual string FilterByVendorCustom10 {
            get {
                return _FilterByVendorCustom10;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _FilterByVendorCustom10 != value ) {
                    _FilterByVendorCustom10 = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorCustom10" );
                }
            }
        }

        /// <summary>
        /// Nullable vendor filter; comparing int? values treats null equal to null, so setting null
        /// twice raises one notification at most.
        /// </summary>
        public virtual int? FilterByVendorId {
            get {
                return _FilterByVendorId;
            }
            set {
                if( _FilterByVendorId != value ) {
                    _FilterByVendorId = value;
                    NonPersistentPropertyHasChanged( "FilterByVendorId" );
                }
            }
        }

        /// <summary>
        /// Written to the XML but absent from GetFilterByOptions, so it is saved with the other
        /// settings yet not offered as a filter option.
        /// </summary>
        public virtual bool? OptionOnlyReorder {
            get {
                return _OptionOnlyReorder;
            }
            set {
                if( _OptionOnlyReorder != value ) {
                    _OptionOnlyReorder = value;
                    NonPersistentPropertyHasChanged( "OptionOnlyReorder" );
                }
            }
        }

        /// <summary>
        /// Starts as the Reorder report's display name, set straight into the field by
        /// SetStaticDefaultValues. It is saved twice: as the record's Name in UpdateReportSettings
        /// and as an element in ToXml.
        /// </summary>
        public virtual string ReportTitle {
            get {
                return _ReportTitle;
            }
            set {
                if( value == null ) {
                    value = string.Empty;
                }
                if( _ReportTitle != value ) {
                    _ReportTitle = value;
                    NonPersistentPropertyHasChanged( "ReportTitle" );
                }
            }
        }

        /// <summary>
        /// Uses NonPersistentPropertyHasChanged like the filters; it is copied to the record's
        /// metadata and also written into the XML.
        /// </summary>
        public virtual bool IsManualDescription {
            get {
                return _IsManualDescription;
            }
            set {
                if( _IsManualDescription != value ) {
                    _IsManualDescription = value;
                    NonPersistentPropertyHasChanged( "IsManualDescription" );
                }
            }
        }

        /// <summary>
        /// Grouping choice as an integer code; 1 after construction.
        /// </summary>
        public virtual int GroupBy {
            get {
                return _GroupBy;
            }
            set {
                if( _GroupBy != value ) {
                    _GroupBy = value;
                    NonPersistentPropertyHasChanged( "GroupBy" );
                }
            }
        }

        /// <summary>
        /// First sort key; 1 after construction.
        /// </summary>
        public virtual int? SortBy1 {
            get {
                return _SortBy1;
            }
            set {
                if( _SortBy1 != value ) {
                    _SortBy1 = value;
                    NonPersistentPropertyHasChanged( "SortBy1" );
                }
            }
        }

        /// <summary>
        /// Second sort key; null after construction.
        /// </summary>
        public virtual int? SortBy2 {
            get {
                return _SortBy2;
            }
            set {
                if( _SortBy2 != value ) {
                    _SortBy2 = value;
                    NonPersistentPropertyHasChanged( "SortBy2" );
                }
            }
        }

        /// <summary>
        /// Third sort key; null after construction.
        /// </summary>
        public virtual int? SortBy3 {
            get {
                return _SortBy3;
            }
            set {
                if( _SortBy3 != value ) {
                    _SortBy3 = value;
                    NonPersistentPropertyHasChanged( "SortBy3" );
                }
            }
        }

        /// <summary>
        /// Plain property with no null handling or notification; assigning null stores null.
        /// </summary>
        public List<int> ShownSearchCriteria {
            get {
                return _ShownSearchCriteria;
            }
            set {
                _ShownSearchCriteria = value;
            }
        }

        /// <summary>
        /// Plain property with no notification, so changing it neither marks the object dirty nor
        /// raises PropertyChanged.
        /// </summary>
        public bool ShowFullOptions {
            get {
                return _ShowFullOptions;
            }
            set {
                _ShowFullOptions = value;
            }
        }
        #endregion
        #region Overrideable methods

        /// <summary>
        /// Builds a new list on every call, so callers may change it freely. It holds 23 names,
        /// each equal to a property name here: category, product ids, ten product custom, ten
        /// vendor custom and vendor id. OptionOnlyReorder, grouping and sorting are not included.
        /// </summary>
        public virtual List<string> GetFilterByOptions() {
            return new List<string>(new string[] {
                "FilterByCategoryId",
                "FilterByProdId",
                "FilterByProductCustom1",
                "FilterByProductCustom2",
                "FilterByProductCustom3",
                "FilterByProductCustom4",
                "FilterByProductCustom5",
                "FilterByProductCustom6",
                "FilterByProductCustom7",
                "FilterByProductCustom8",
                "FilterByProductCustom9",
                "FilterByProductCustom10",
                "FilterByVendorCustom1",
                "FilterByVendorCustom2",
                "FilterByVendorCustom3",
                "FilterByVendorCustom4",
                "FilterByVendorCustom5",
                "FilterByVendorCustom6",
                "FilterByVendorCustom7",
                "FilterByVendorCustom8",
                "FilterByVendorCustom9",
                "FilterByVendorCustom10",
                "FilterByVendorId"
            } );
        }

        /// <summary>
        /// Returns a fresh empty list; a subclass can override it to name filters that should be on
        /// by default.
        /// </summary>
        public virtual List<string> GetDefaultFilterByOptions() {
            List<string> result = new List<string>();
            return result;
        }

        /// <summary>
        /// Copies metadata onto the record and puts every other setting into Data as XML.
        /// ReportTitle, ReportDescription and IsManualDescription go both to record columns and
        /// into the XML.
        /// </summary>
        public virtual void UpdateReportSettings( SavedReportSettings s ) {
            s.Name = this.ReportTitle;
            s.Description = this.ReportDescription;
            s.IsManualDescription = this.IsManualDescription;
            // Stamps the record with the constant version held in InFlowConstants.SoftwareVersion.
            s.SoftwareVersion = InFlowConstants.SoftwareVersion;
            // This literal must match the check in UpdateFromSavedReportSettings, or saved
            // settings cannot be loaded back.
            s.ReportType = "Reorder";
            s.IsAutoSave = this.IsAutoSave;
            s.IsLandscape = this.IsLandscape;
            s.ShowFullOptions = this.ShowFullOptions;
            // The XML holds filters, sort, group, Show flags and ShownSearchCriteria; Enable
            // flags, IsAutoSave, IsLandscape and ShowFullOptions are not in it.
            s.Data = this.ToXml();
        }

        /// <summary>
        /// Rejects records of any other report type with an OperationException before touching this
        /// object, so a failed type check leaves every field as it was.
        /// </summary>
        public virtual void UpdateFromSavedReportSettings( SavedReportSettings s ) {
            if( s.ReportType != "Reorder" ) {
                throw new OperationException( "Error loading report settings", "Saved report settings have an invalid type" );
            }
            // Metadata is written into the fields first, and the record's XML is applied to this
            // object afterwards.
            UpdateMetadataFromSavedReportSettings( s );
            SavedReportSettingsDeserializer.FromXml( this, s.Data );
        }

        /// <summary>
        /// Writes fields directly and bypasses the setters, so no change notifications fire, the
        /// manual-description flag is taken as stored rather than recomputed, and null values are
        /// not turned into empty strings. Insert and update call this after saving the record, so
        /// the fresh id and audit fields reach this object.
        /// </summary>
        protected virtual void UpdateMetadataFromSavedReportSettings( SavedReportSettings s ) {
            this._ReportTitle = s.Name;
            this._ReportDescription = s.Description;
            this._IsManualDescription = s.IsManualDescription;
            this._LastModUserId = s.LastModUserId;
            this._LastModDttm = s.LastModDttm;
            this._SavedReportSettingsId = s.SavedReportSettingsId;
            this._IsAutoSave = s.IsAutoSave;
            this._IsLandscape = s.IsLandscape;
            this._ShowFullOptions = s.ShowFullOptions;
        }

        /// <summary>
        /// Builds a new, unsaved SavedReportSettings filled from this object; insert uses it, while
        /// update reloads the existing record instead.
        /// </summary>
        public virtual SavedReportSettings GetReportSettings() {
            SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings( s );
            return s;
        }

        /// <summary>
        /// Serializes the settings into a UTF-8 XML string with the root element
        /// SavedReportSettings and one child per setting, written through
        /// SavedReportSettingsDeserializer.WriteXmlProperty with the property name as the key. The
        /// order of the calls fixes the order of the elements in the output.
        /// </summary>
        public virtual string ToXml() {
            using( MemoryStream stream = new MemoryStream() ) {
                // The writer works on the memory stream and is flushed before the stream is read;
                // nothing reaches the stream for reading until that flush.
                XmlTextWriter w = new XmlTextWriter( stream, Encoding.UTF8 );
                w.WriteStartDocument();
                w.WriteStartElement( "SavedReportSettings" );
                // Filter values first, in the same order as GetFilterByOptions.
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByCategoryId, "FilterByCategoryId", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProdId, "FilterByProdId", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom1, "FilterByProductCustom1", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom2, "FilterByProductCustom2", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom3, "FilterByProductCustom3", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom4, "FilterByProductCustom4", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom5, "FilterByProductCustom5", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom6, "FilterByProductCustom6", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom7, "FilterByProductCustom7", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom8, "FilterByProductCustom8", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom9, "FilterByProductCustom9", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByProductCustom10, "FilterByProductCustom10", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom1, "FilterByVendorCustom1", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom2, "FilterByVendorCustom2", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom3, "FilterByVendorCustom3", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom4, "FilterByVendorCustom4", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom5, "FilterByVendorCustom5", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom6, "FilterByVendorCustom6", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom7, "FilterByVendorCustom7", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom8, "FilterByVendorCustom8", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom9, "FilterByVendorCustom9", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorCustom10, "FilterByVendorCustom10", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( FilterByVendorId, "FilterByVendorId", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( OptionOnlyReorder, "OptionOnlyReorder", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ReportTitle, "ReportTitle", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ReportDescription, "ReportDescription", w );
                // IsManualDescription is written here as well as in the record metadata.
                SavedReportSettingsDeserializer.WriteXmlProperty( IsManualDescription, "IsManualDescription", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( GroupBy, "GroupBy", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( SortBy1, "SortBy1", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( SortBy2, "SortBy2", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( SortBy3, "SortBy3", w );
                // Only Show flags are written for the columns; the matching Enable flags are left
                // out.
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowItemNameDescription, "ShowItemNameDescription", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowCategoryOrder, "ShowCategoryOrder", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowDefaultVendor, "ShowDefaultVendor", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom1, "ShowProductCustom1", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom2, "ShowProductCustom2", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom3, "ShowProductCustom3", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom4, "ShowProductCustom4", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom5, "ShowProductCustom5", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom6, "ShowProductCustom6", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom7, "ShowProductCustom7", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom8, "ShowProductCustom8", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom9, "ShowProductCustom9", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowProductCustom10, "ShowProductCustom10", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom1, "ShowVendorCustom1", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom2, "ShowVendorCustom2", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom3, "ShowVendorCustom3", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom4, "ShowVendorCustom4", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom5, "ShowVendorCustom5", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom6, "ShowVendorCustom6", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom7, "ShowVendorCustom7", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom8, "ShowVendorCustom8", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom9, "ShowVendorCustom9", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorCustom10, "ShowVendorCustom10", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowVendorItemCode, "ShowVendorItemCode", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowQtyOnHand, "ShowQtyOnHand", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowQtyReserved, "ShowQtyReserved", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowQtyAvailable, "ShowQtyAvailable", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowQtyOnOrder, "ShowQtyOnOrder", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowReorderPoint, "ShowReorderPoint", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowReorderQuantity, "ShowReorderQuantity", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowSlackQuantity, "ShowSlackQuantity", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowCuFCost, "ShowCuFCost", w );
                SavedReportSettingsDeserializer.WriteXmlProperty( ShowCuHCost, "ShowCuHCost", w );
                // The list of shown search criteria comes last.
                SavedReportSettingsDeserializer.WriteXmlProperty( ShownSearchCriteria, "ShownSearchCriteria", w );
                w.WriteEndElement();
                w.WriteEndDocument();
                // Without this flush, buffered output may not yet be in the stream, and the read
                // below could return a truncated document.
                w.Flush();
                // Rewinds to the start, since writing left the position at the end and ReadToEnd
                // would otherwise return an empty string.
                stream.Position = 0;
                using( StreamReader s = new StreamReader( stream, Encoding.UTF8 ) ) {
                    return s.ReadToEnd();
                }
            }
        }
        #endregion
        #region Overrideable static methods

        /// <summary>
        /// Asks the subclass hook for a handler and subscribes it to PropertyChanged only when one
        /// is returned; the base hook returns null, so by default nothing is attached.
        /// </summary>
        protected virtual void AddPropertyChangedHandler() {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if( handler != null ) {
                PropertyChanged += handler;
            }
        }

        /// <summary>
        /// Override to supply a handler; it is requested both at construction and after
        /// deserialization.
        /// </summary>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
            return null;
        }
        #endregion

		#region Constructor

		#endregion

		#region De-Serialization handler

        /// <summary>
        /// After deserialization (which a CSLA clone or a data-portal round trip involves), the
        /// handler from DoGetPropertyChangedEventHandler is subscribed again on the new copy.
        /// </summary>
        protected override void OnDeserialized( System.Runtime.Serialization.StreamingContext context ) {
            AddPropertyChangedHandler();
        }
		#endregion // De-Serialization handler

		#region Authorization

        /// <summary>
        /// No per-property authorization rules are added, and every Can method below returns true,
        /// so all operations are permitted.
        /// </summary>
        protected override void AddAuthorizationRules() {
        }

        /// <summary>
        /// Always true; a subclass can override to restrict creation.
        /// </summary>
        public virtual bool CanAddObject() {
            return true;
        }

        public virtual bool CanGetObject() {
            return true;
        }

        public virtual bool CanDeleteObject() {
            return true;
        }

        public virtual bool CanEditObject() {
            return true;
        }
		#endregion // Authorization

		#region Data Access

        /// <summary>
        /// No validation rules are registered here, so CheckRules calls in this class find nothing
        /// to break unless a subclass adds rules.
        /// </summary>
        protected override void AddBusinessRules() {
        }

        /// <summary>
        /// Called from the constructor, so every instance starts with these values, including ones
        /// later filled by a fetch. Setters that raise notifications are used for most values,
        /// except ReportTitle, which is written to its field.
        /// </summary>
        protected virtual void SetStaticDefaultValues() {
            // Default title is the display name of the Reorder entry in EnumReports.
            this._ReportTitle = EnumReports.GetEnumDisplay( EnumReports.Enum.Reorder );
            // Assigning true to a flag that already starts true is a no-op in its setter; only the
            // assignments to false below actually change state and notify.
            this.ShowItemNameDescription = true;
            this.ShowCategoryOrder = true;
            this.ShowDefaultVendor = true;
            // Product and vendor custom columns (ids 4 to 23) start hidden.
            this.ShowProductCustom1 = false;
            this.ShowProductCustom2 = false;
            this.ShowProductCustom3 = false;
            this.ShowProductCustom4 = false;
            this.ShowProductCustom5 = false;
            this.ShowProductCustom6 = false;
            this.ShowProductCustom7 = false;
            this.ShowProductCustom8 = false;
            this.ShowProductCustom9 = false;
            this.ShowProductCustom10 = false;
            this.ShowVendorCustom1 = false;
            this.ShowVendorCustom2 = false;
            this.ShowVendorCustom3 = false;
            this.ShowVendorCustom4 = false;
            this.ShowVendorCustom5 = false;
            this.ShowVendorCustom6 = false;
            this.ShowVendorCustom7 = false;
            this.ShowVendorCustom8 = false;
            this.ShowVendorCustom9 = false;
            this.ShowVendorCustom10 = false;
            this.ShowVendorItemCode = false;
            this.ShowQtyOnHand = false;
            this.ShowQtyReserved = false;
            // QtyAvailable, QtyOnOrder, ReorderPoint, ReorderQuantity and CuFCost start visible;
            // with ids 1 to 3 this makes GetShownColumns return 1, 2, 3, 27, 28, 29, 30, 32 on a
            // new object.
            this.ShowQtyAvailable = true;
            this.ShowQtyOnOrder = true;
            this.ShowReorderPoint = true;
            this.ShowReorderQuantity = true;
            this.ShowSlackQuantity = false;
            this.ShowCuFCost = true;
            this.ShowCuHCost = false;
            // Grouping and the first sort key both default to code 1.
            this.GroupBy = 1;
            this.SortBy1 = 1;
            // IsAutoSave starts false, so this assignment changes it and notifies; IsLandscape is
            // already false, so its assignment below does nothing.
            this.IsAutoSave = true;
            this.IsLandscape = false;
            this.ShowFullOptions = false;
        }

        /// <summary>
        /// Get the `.Id` for this object.
        /// </summary>
        protected override object GetIdValue() { return this._SavedReportSettingsId; }



        /// <summary>
        /// RunLocal keeps creation on the client without a trip to the server. Static defaults were
        /// already set by the constructor; this adds the DoSetDefaultValues hook and rechecks
        /// rules.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create() {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook for defaults that should apply only to newly created objects, not to fetched
        /// ones.
        /// </summary>
        public virtual void DoSetDefaultValues() {
        }

        /// <summary>
        /// Loads settings through the criteria and converts failures: ServerReturnedException
        /// passes through unchanged, SqlException is turned into another exception by the SQL error
        /// parser, and anything else is wrapped in a ServerReturnedException carrying its message.
        /// Rules are rechecked only after a successful load.
        /// </summary>
        protected virtual void DataPortal_Fetch( Criteria criteria ) {
            try {
                DataPortal_FetchBody( criteria );
            } catch( Exception ex ) {
                if( ex is Renrenex.Rapid.Base.ServerReturnedException ) {
                    throw;
                } else if( ex is System.Data.SqlClient.SqlException ) {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException( ex as SqlException, this );
                } else {
                    throw new Renrenex.Rapid.Base.ServerReturnedException( ex.Message, ex );
                }
            }
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// A criteria built from a SavedReportSettings is used directly; one built from an id has
        /// no record, so the record is loaded by that id first.
        /// </summary>
        protected virtual void DataPortal_FetchBody( Criteria criteria ) {
            SavedReportSettings s = criteria.SavedReport;
            if( s == null ) {
                s = SavedReportSettings.GetSavedReportSettings( criteria.Id );
            }
            // Throws OperationException if the record is not a Reorder report, which the catch
            // above wraps into a ServerReturnedException.
            UpdateFromSavedReportSettings( s );
        }

        /// <summary>
        /// Runs inside a TransactionScope, so the settings record save below commits or rolls back
        /// as one unit.
        /// </summary>
        [Transactional( TransactionalTypes.TransactionScope )]
        protected override void DataPortal_Insert() {
            try {
                DataPortal_InsertBody();
            } catch( Exception ex ) {
                if( ex is Renrenex.Rapid.Base.ServerReturnedException ) {
                    throw;
                } else if( ex is System.Data.SqlClient.SqlException ) {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException( ex as SqlException, this );
                } else {
                    throw new Renrenex.Rapid.Base.ServerReturnedException( ex.Message, ex );
                }
            }
        }

        /// <summary>
        /// Builds a new record from this object, saves it and copies metadata from the returned
        /// record, which is the one carrying the new id and audit values.
        /// </summary>
        protected virtual void DataPortal_InsertBody() {
            SavedReportSettings s = GetReportSettings();
            // The returned object replaces the local one, because CSLA's Save returns the saved
            // instance.
            s = s.Save();
            UpdateMetadataFromSavedReportSettings( s );
        }

        /// <summary>
        /// Same conversion as insert, except that Csla.DataPortalException is also rethrown
        /// unchanged, such as one raised when the nested settings save fails.
        /// </summary>
        [Transactional( TransactionalTypes.TransactionScope )]
        protected override void DataPortal_Update() {
            try {
                DataPortal_UpdateBody();
            } catch( Exception ex ) {
                if( ex is Renrenex.Rapid.Base.ServerReturnedException || ex is Csla.DataPortalException ) {
                    throw;
                } else if( ex is System.Data.SqlClient.SqlException ) {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException( ex as SqlException, this );
                } else {
                    throw new Renrenex.Rapid.Base.ServerReturnedException( ex.Message, ex );
                }
            }
        }

        /// <summary>
        /// Reloads the existing record by this object's id, overwrites it from this object and
        /// saves it, all within the ConnectionManager's using scope; metadata is then copied back
        /// from the loaded record variable.
        /// </summary>
        protected virtual void DataPortal_UpdateBody() {
            using( ConnectionManager cm = ConnectionManager.GetManager() ) {
                // Relies on _SavedReportSettingsId having been filled by an earlier fetch or
                // insert.
                SavedReportSettings s = SavedReportSettings.GetSavedReportSettings( this._SavedReportSettingsId );
                UpdateReportSettings( s );
                // The return value of this save is not kept; the next line reads from the record
                // loaded above.
                s.Save();
                UpdateMetadataFromSavedReportSettings( s );
            }
        }

        /// <summary>
        /// Builds an id criteria from this object's key and calls the delete method directly. That
        /// is a plain method call, so it runs inside this method's transaction scope.
        /// </summary>
        [Transactional( TransactionalTypes.TransactionScope )]
        protected override void DataPortal_DeleteSelf() {
            DataPortal_Delete( new Criteria( this._SavedReportSettingsId ) );
        }

        /// <summary>
        /// Deletes by the criteria's id and converts exceptions the same way as fetch and insert.
        /// </summary>
        [Transactional( TransactionalTypes.TransactionScope )]
        protected virtual void DataPortal_Delete( Criteria criteria ) {
            try {
                DataPortal_DeleteBody( criteria );
            } catch( Exception ex ) {
                if( ex is Renrenex.Rapid.Base.ServerReturnedException ) {
                    throw;
                } else if( ex is System.Data.SqlClient.SqlException ) {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException( ex as SqlException, this );
                } else {
                    throw new Renrenex.Rapid.Base.ServerReturnedException( ex.Message, ex );
                }
            }
        }

        protected virtual void DataPortal_DeleteBody( Criteria criteria ) {
            // Uses only the id; a criteria built from a SavedReportSettings has an id of 0.
            GenSavedReportSettings.DeleteSavedReportSettings( criteria.Id );
        }
        /// <summary>
        /// Virtual so a subclass can supply its own parser; by default every data-portal method
        /// shares SqlErrorParser.PublicInstance.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
            return SqlErrorParser.PublicInstance;
        }
        #endregion // Data Access

        #region Criteria

        /// <summary>
        /// Data-portal criteria naming ReportReorderParam as the type to create. It carries either
        /// an id or an already-loaded record; the other member keeps its default (0 or null).
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase {
            protected int _id;
            public int Id {
                get { return _id; }
            }
            protected SavedReportSettings _savedReport;
            /// <summary>
            /// Id-only criteria, used for fetch by id and for delete.
            /// </summary>
            public Criteria( int id )
                : base( typeof( ReportReorderParam ) ) {
                this._id = id;
            }
            /// <summary>
            /// Record-carrying criteria; fetch then uses the record as given and skips the database
            /// load.
            /// </summary>
            public Criteria( SavedReportSettings s )
                : base( typeof( ReportReorderParam ) ) {
                this._savedReport = s;
            }
            public SavedReportSettings SavedReport {
                get { return _savedReport; }
            }
        }
        #endregion // Criteria
        #region Report column properties
        /// <summary>
        /// Column id 1; on by default. The column flags below all call PropertyHasChanged, marking
        /// the object dirty, unlike the filter properties.
        /// </summary>
        public bool ShowItemNameDescription {
            get {
                return _ShowItemNameDescription;
            }
            set {
                if( _ShowItemNameDescription != value ) {
                    _ShowItemNameDescription = value;
                    PropertyHasChanged( "ShowItemNameDescription" );
                }
            }
        }

        /// <summary>
        /// Enable flags start true and are changed nowhere in this class; like the Show flags they
        /// notify through PropertyHasChanged, but they are not saved.
        /// </summary>
        public bool EnableShowItemNameDescription {
            get {
                return _EnableShowItemNameDescription;
            }
            set {
                if( _EnableShowItemNameDescription != value ) {
                    _EnableShowItemNameDescription = value;
                    PropertyHasChanged( "EnableShowItemNameDescription" );
                }
            }
        }

        /// <summary>
        /// Column id 2; on by default.
        /// </summary>
        public bool ShowCategoryOrder {
            get {
                return _ShowCategoryOrder;
            }
            set {
                if( _ShowCategoryOrder != value ) {
                    _ShowCategoryOrder = value;
                    PropertyHasChanged( "ShowCategoryOrder" );
                }
            }
        }

        public bool EnableShowCategoryOrder {
            get {
                return _EnableShowCategoryOrder;
            }
            set {
                if( _EnableShowCategoryOrder != value ) {
                    _EnableShowCategoryOrder = value;
                    PropertyHasChanged( "EnableShowCategoryOrder" );
                }
            }
        }

        /// <summary>
        /// Column id 3; on by default.
        /// </summary>
        public bool ShowDefaultVendor {
            get {
                return _ShowDefaultVendor;
            }
            set {
                if( _ShowDefaultVendor != value ) {
                    _ShowDefaultVendor = value;
                    PropertyHasChanged( "ShowDefaultVendor" );
                }
            }
        }

        public bool EnableShowDefaultVendor {
            get {
                return _EnableShowDefaultVendor;
            }
            set {
                if( _EnableShowDefaultVendor != value ) {
                    _EnableShowDefaultVendor = value;
                    PropertyHasChanged( "EnableShowDefaultVendor" );
                }
            }
        }

        /// <summary>
        /// Column id 4; off by default, as are all product custom columns.
        /// </summary>
        public bool ShowProductCustom1 {
            get {
                return _ShowProductCustom1;
            }
            set {
                if( _ShowProductCustom1 != value ) {
                    _ShowProductCustom1 = value;
                    PropertyHasChanged( "ShowProductCustom1" );
                }
            }
        }

        public bool EnableShowProductCustom1 {
            get {
                return _EnableShowProductCustom1;
            }
            set {
                if( _EnableShowProductCustom1 != value ) {
                    _EnableShowProductCustom1 = value;
                    PropertyHasChanged( "EnableShowProductCustom1" );
                }
            }
        }

        /// <summary>
        /// Column id 5; off by default.
        /// </summary>
        public bool ShowProductCustom2 {
            get {
                return _ShowProductCustom2;
            }
            set {
                if( _ShowProductCustom2 != value ) {
                    _ShowProductCustom2 = value;
                    PropertyHasChanged( "ShowProductCustom2" );
                }
            }
        }

        public bool EnableShowProductCustom2 {
            get {
                return _EnableShowProductCustom2;
            }
            set {
                if( _EnableShowProductCustom2 != value ) {
                    _EnableShowProductCustom2 = value;
                    PropertyHasChanged( "EnableShowProductCustom2" );
                }
            }
        }

        /// <summary>
        /// Column id 6; off by default.
        /// </summary>
        public bool ShowProductCustom3 {
            get {
                return _ShowProductCustom3;
            }
            set {
                if( _ShowProductCustom3 != value ) {
                    _ShowProductCustom3 = value;
                    PropertyHasChanged( "ShowProductCustom3" );
                }
            }
        }

        public bool EnableShowProductCustom3 {
            get {
                return _EnableShowProductCustom3;
            }
            set {
                if( _EnableShowProductCustom3 != value ) {
                    _EnableShowProductCustom3 = value;
                    PropertyHasChanged( "EnableShowProductCustom3" );
                }
            }
        }

        /// <summary>
        /// Column id 7; off by default.
        /// </summary>
        public bool ShowProductCustom4 {
            get {
                return _ShowProductCustom4;
            }
            set {
                if( _ShowProductCustom4 != value ) {
                    _ShowProductCustom4 = value;
                    PropertyHasChanged( "ShowProductCustom4" );
                }
            }
        }

        public bool EnableShowProductCustom4 {
            get {
                return _EnableShowProductCustom4;
            }
            set {
                if( _EnableShowProductCustom4 != value ) {
                    _EnableShowProductCustom4 = value;
                    PropertyHasChanged( "EnableShowProductCustom4" );
                }
            }
        }

        /// <summary>
        /// Column id 8; off by default.
        /// </summary>
        public bool ShowProductCustom5 {
            get {
                return _ShowProductCustom5;
            }
            set {
                if( _ShowProductCustom5 != value ) {
                    _ShowProductCustom5 = value;
                    PropertyHasChanged( "ShowProductCustom5" );
                }
            }
        }

        public bool EnableShowProductCustom5 {
            get {
                return _EnableShowProductCustom5;
            }
            set {
                if( _EnableShowProductCustom5 != value ) {
                    _EnableShowProductCustom5 = value;
                    PropertyHasChanged( "EnableShowProductCustom5" );
                }
            }
        }

        /// <summary>
        /// Column id 9; off by default.
        /// </summary>
        public bool ShowProductCustom6 {
            get {
                return _ShowProductCustom6;
            }
            set {
                if( _ShowProductCustom6 != value ) {
                    _ShowProductCustom6 = value;
                    PropertyHasChanged( "ShowProductCustom6" );
                }
            }
        }

        public bool EnableShowProductCustom6 {
            get {
                return _EnableShowProductCustom6;
            }
            set {
                if( _EnableShowProductCustom6 != value ) {
                    _EnableShowProductCustom6 = value;
                    PropertyHasChanged( "EnableShowProductCustom6" );
                }
            }
        }

        /// <summary>
        /// Column id 10; off by default.
        /// </summary>
        public bool ShowProductCustom7 {
            get {
                return _ShowProductCustom7;
            }
            set {
                if( _ShowProductCustom7 != value ) {
                    _ShowProductCustom7 = value;
                    PropertyHasChanged( "ShowProductCustom7" );
                }
            }
        }

        public bool EnableShowProductCustom7 {
            get {
                return _EnableShowProductCustom7;
            }
            set {
                if( _EnableShowProductCustom7 != value ) {
                    _EnableShowProductCustom7 = value;
                    PropertyHasChanged( "EnableShowProductCustom7" );
                }
            }
        }

        /// <summary>
        /// Column id 11; off by default.
        /// </summary>
        public bool ShowProductCustom8 {
            get {
                return _ShowProductCustom8;
            }
            set {
                if( _ShowProductCustom8 != value ) {
                    _ShowProductCustom8 = value;
                    PropertyHasChanged( "ShowProductCustom8" );
                }
            }
        }

        public bool EnableShowProductCustom8 {
            get {
                return _EnableShowProductCustom8;
            }
            set {
                if( _EnableShowProductCustom8 != value ) {
                    _EnableShowProductCustom8 = value;
                    PropertyHasChanged( "EnableShowProductCustom8" );
                }
            }
        }

        /// <summary>
        /// Column id 12; off by default.
        /// </summary>
        public bool ShowProductCustom9 {
            get {
                return _ShowProductCustom9;
            }
            set {
                if( _ShowProductCustom9 != value ) {
                    _ShowProductCustom9 = value;
                    PropertyHasChanged( "ShowProductCustom9" );
                }
            }
        }

        public bool EnableShowProductCustom9 {
            get {
                return _EnableShowProductCustom9;
            }
            set {
                if( _EnableShowProductCustom9 != value ) {
                    _EnableShowProductCustom9 = value;
                    PropertyHasChanged( "EnableShowProductCustom9" );
                }
            }
        }

        /// <summary>
        /// Column id 13, the last product custom column; off by default.
        /// </summary>
        public bool ShowProductCustom10 {
            get {
                return _ShowProductCustom10;
            }
            set {
                if( _ShowProductCustom10 != value ) {
                    _ShowProductCustom10 = value;
                    PropertyHasChanged( "ShowProductCustom10" );
                }
            }
        }

        public bool EnableShowProductCustom10 {
            get {
                return _EnableShowProductCustom10;
            }
            set {
                if( _EnableShowProductCustom10 != value ) {
                    _EnableShowProductCustom10 = value;
                    PropertyHasChanged( "EnableShowProductCustom10" );
                }
            }
        }

        /// <summary>
        /// Column id 14; off by default, as are all vendor custom columns.
        /// </summary>
        public bool ShowVendorCustom1 {
            get {
                return _ShowVendorCustom1;
            }
            set {
                if( _ShowVendorCustom1 != value ) {
                    _ShowVendorCustom1 = value;
                    PropertyHasChanged( "ShowVendorCustom1" );
                }
            }
        }

        public bool EnableShowVendorCustom1 {
            get {
                return _EnableShowVendorCustom1;
            }
            set {
                if( _EnableShowVendorCustom1 != value ) {
                    _EnableShowVendorCustom1 = value;
                    PropertyHasChanged( "EnableShowVendorCustom1" );
                }
            }
        }

        /// <summary>
        /// Column id 15; off by default.
        /// </summary>
        public bool ShowVendorCustom2 {
            get {
                return _ShowVendorCustom2;
            }
            set {
                if( _ShowVendorCustom2 != value ) {
                    _ShowVendorCustom2 = value;
                    PropertyHasChanged( "ShowVendorCustom2" );
                }
            }
        }

        public bool EnableShowVendorCustom2 {
            get {
                return _EnableShowVendorCustom2;
            }
            set {
                if( _EnableShowVendorCustom2 != value ) {
                    _EnableShowVendorCustom2 = value;
                    PropertyHasChanged( "EnableShowVendorCustom2" );
                }
            }
        }

        /// <summary>
        /// Column id 16; off by default.
        /// </summary>
        public bool ShowVendorCustom3 {
            get {
                return _ShowVendorCustom3;
            }
            set {
                if( _ShowVendorCustom3 != value ) {
                    _ShowVendorCustom3 = value;
                    PropertyHasChanged( "ShowVendorCustom3" );
                }
            }
        }

        public bool EnableShowVendorCustom3 {
            get {
                return _EnableShowVendorCustom3;
            }
            set {
                if( _EnableShowVendorCustom3 != value ) {
                    _EnableShowVendorCustom3 = value;
                    PropertyHasChanged( "EnableShowVendorCustom3" );
                }
            }
        }

        /// <summary>
        /// Column id 17; off by default.
        /// </summary>
        public bool ShowVendorCustom4 {
            get {
                return _ShowVendorCustom4;
            }
            set {
                if( _ShowVendorCustom4 != value ) {
                    _ShowVendorCustom4 = value;
                    PropertyHasChanged( "ShowVendorCustom4" );
                }
            }
        }

        public bool EnableShowVendorCustom4 {
            get {
                return _EnableShowVendorCustom4;
            }
            set {
                if( _EnableShowVendorCustom4 != value ) {
                    _EnableShowVendorCustom4 = value;
                    PropertyHasChanged( "EnableShowVendorCustom4" );
                }
            }
        }

        /// <summary>
        /// Column id 18; off by default.
        /// </summary>
        public bool ShowVendorCustom5 {
            get {
                return _ShowVendorCustom5;
            }
            set {
                if( _ShowVendorCustom5 != value ) {
                    _ShowVendorCustom5 = value;
                    PropertyHasChanged( "ShowVendorCustom5" );
                }
            }
        }

        public bool EnableShowVendorCustom5 {
            get {
                return _EnableShowVendorCustom5;
            }
            set {
                if( _EnableShowVendorCustom5 != value ) {
                    _EnableShowVendorCustom5 = value;
                    PropertyHasChanged( "EnableShowVendorCustom5" );
                }
            }
        }

        /// <summary>
        /// Column id 19; off by default.
        /// </summary>
        public bool ShowVendorCustom6 {
            get {
                return _ShowVendorCustom6;
            }
            set {
                if( _ShowVendorCustom6 != value ) {
                    _ShowVendorCustom6 = value;
                    PropertyHasChanged( "ShowVendorCustom6" );
                }
            }
        }

        public bool EnableShowVendorCustom6 {
            get {
                return _EnableShowVendorCustom6;
            }
            set {
                if( _EnableShowVendorCustom6 != value ) {
                    _EnableShowVendorCustom6 = value;
                    PropertyHasChanged( "EnableShowVendorCustom6" );
                }
            }
        }

        /// <summary>
        /// Column id 20; off by default.
        /// </summary>
        public bool ShowVendorCustom7 {
            get {
                return _ShowVendorCustom7;
            }
            set {
                if( _ShowVendorCustom7 != value ) {
                    _ShowVendorCustom7 = value;
                    PropertyHasChanged( "ShowVendorCustom7" );
                }
            }
        }

        public bool EnableShowVendorCustom7 {
            get {
                return _EnableShowVendorCustom7;
            }
            set {
                if( _EnableShowVendorCustom7 != value ) {
                    _EnableShowVendorCustom7 = value;
                    PropertyHasChanged( "EnableShowVendorCustom7" );
                }
            }
        }

        /// <summary>
        /// Column id 21; off by default.
        /// </summary>
        public bool ShowVendorCustom8 {
            get {
                return _ShowVendorCustom8;
            }
            set {
                if( _ShowVendorCustom8 != value ) {
                    _ShowVendorCustom8 = value;
                    PropertyHasChanged( "ShowVendorCustom8" );
                }
            }
        }

        public bool EnableShowVendorCustom8 {
            get {
                return _EnableShowVendorCustom8;
            }
            set {
                if( _EnableShowVendorCustom8 != value ) {
                    _EnableShowVendorCustom8 = value;
                    PropertyHasChanged( "EnableShowVendorCustom8" );
                }
            }
        }

        /// <summary>
        /// Column id 22; off by default.
        /// </summary>
        public bool ShowVendorCustom9 {
            get {
                return _ShowVendorCustom9;
            }
            set {
                if( _ShowVendorCustom9 != value ) {
                    _ShowVendorCustom9 = value;
                    PropertyHasChanged( "ShowVendorCustom9" );
                }
            }
        }

        public bool EnableShowVendorCustom9 {
            get {
                return _EnableShowVendorCustom9;
            }
            set {
                if( _EnableShowVendorCustom9 != value ) {
                    _EnableShowVendorCustom9 = value;
                    PropertyHasChanged( "EnableShowVendorCustom9" );
                }
            }
        }

        /// <summary>
        /// Column id 23, the last vendor custom column; off by default.
        /// </summary>
        public bool ShowVendorCustom10 {
            get {
                return _ShowVendorCustom10;
            }
            set {
                if( _ShowVendorCustom10 != value ) {
                    _ShowVendorCustom10 = value;
                    PropertyHasChanged( "ShowVendorCustom10" );
                }
            }
        }

        public bool EnableShowVendorCustom10 {
            get {
                return _EnableShowVendorCustom10;
            }
            set {
                if( _EnableShowVendorCustom10 != value ) {
                    _EnableShowVendorCustom10 = value;
                    PropertyHasChanged( "EnableShowVendorCustom10" );
                }
            }
        }

        /// <summary>
        /// Column id 24; off by default.
        /// </summary>
        public bool ShowVendorItemCode {
            get {
                return _ShowVendorItemCode;
            }
            set {
                if( _ShowVendorItemCode != value ) {
                    _ShowVendorItemCode = value;
                    PropertyHasChanged( "ShowVendorItemCode" );
                }
            }
        }

        public bool EnableShowVendorItemCode {
            get {
                return _EnableShowVendorItemCode;
            }
            set {
                if( _EnableShowVendorItemCode != value ) {
                    _EnableShowVendorItemCode = value;
                    PropertyHasChanged( "EnableShowVendorItemCode" );
                }
            }
        }

        /// <summary>
        /// Column id 25; off by default.
        /// </summary>
        public bool ShowQtyOnHand {
            get {
                return _ShowQtyOnHand;
            }
            set {
                if( _ShowQtyOnHand != value ) {
                    _ShowQtyOnHand = value;
                    PropertyHasChanged( "ShowQtyOnHand" );
                }
            }
        }

        public bool EnableShowQtyOnHand {
            get {
                return _EnableShowQtyOnHand;
            }
            set {
                if( _EnableShowQtyOnHand != value ) {
                    _EnableShowQtyOnHand = value;
                    PropertyHasChanged( "EnableShowQtyOnHand" );
                }
            }
        }

        /// <summary>
        /// Column id 26; off by default.
        /// </summary>
        public bool ShowQtyReserved {
            get {
                return _ShowQtyReserved;
            }
            set {
                if( _ShowQtyReserved != value ) {
                    _ShowQtyReserved = value;
                    PropertyHasChanged( "ShowQtyReserved" );
                }
            }
        }

        public bool EnableShowQtyReserved {
            get {
                return _EnableShowQtyReserved;
            }
            set {
                if( _EnableShowQtyReserved != value ) {
                    _EnableShowQtyReserved = value;
                    PropertyHasChanged( "EnableShowQtyReserved" );
                }
            }
        }

        /// <summary>
        /// Column id 27; on by default.
        /// </summary>
        public bool ShowQtyAvailable {
            get {
                return _ShowQtyAvailable;
            }
            set {
                if( _ShowQtyAvailable != value ) {
                    _ShowQtyAvailable = value;
                    PropertyHasChanged( "ShowQtyAvailable" );
                }
            }
        }

        public bool EnableShowQtyAvailable {
            get {
                return _EnableShowQtyAvailable;
            }
            set {
                if( _EnableShowQtyAvailable != value ) {
                    _EnableShowQtyAvailable = value;
                    PropertyHasChanged( "EnableShowQtyAvailable" );
                }
            }
        }

        /// <summary>
        /// Column id 28; on by default.
        /// </summary>
        public bool ShowQtyOnOrder {
            get {
                return _ShowQtyOnOrder;
            }
            set {
                if( _ShowQtyOnOrder != value ) {
                    _ShowQtyOnOrder = value;
                    PropertyHasChanged( "ShowQtyOnOrder" );
                }
            }
        }

        public bool EnableShowQtyOnOrder {
            get {
                return _EnableShowQtyOnOrder;
            }
            set {
                if( _EnableShowQtyOnOrder != value ) {
                    _EnableShowQtyOnOrder = value;
                    PropertyHasChanged( "EnableShowQtyOnOrder" );
                }
            }
        }

        /// <summary>
        /// Column id 29; on by default.
        /// </summary>
        public bool ShowReorderPoint {
            get {
                return _ShowReorderPoint;
            }
            set {
                if( _ShowReorderPoint != value ) {
                    _ShowReorderPoint = value;
                    PropertyHasChanged( "ShowReorderPoint" );
                }
            }
        }

        public bool EnableShowReorderPoint {
            get {
                return _EnableShowReorderPoint;
            }
            set {
                if( _EnableShowReorderPoint != value ) {
                    _EnableShowReorderPoint = value;
                    PropertyHasChanged( "EnableShowReorderPoint" );
                }
            }
        }

        /// <summary>
        /// Column id 30; on by default.
        /// </summary>
        public bool ShowReorderQuantity {
            get {
                return _ShowReorderQuantity;
            }
            set {
                if( _ShowReorderQuantity != value ) {
                    _ShowReorderQuantity = value;
                    PropertyHasChanged( "ShowReorderQuantity" );
                }
            }
        }

        public bool EnableShowReorderQuantity {
            get {
                return _EnableShowReorderQuantity;
            }
            set {
                if( _EnableShowReorderQuantity != value ) {
                    _EnableShowReorderQuantity = value;
                    PropertyHasChanged( "EnableShowReorderQuantity" );
                }
            }
        }

        /// <summary>
        /// Column id 31; off by default.
        /// </summary>
        public bool ShowSlackQuantity {
            get {
                return _ShowSlackQuantity;
            }
            set {
                if( _ShowSlackQuantity != value ) {
                    _ShowSlackQuantity = value;
                    PropertyHasChanged( "ShowSlackQuantity" );
                }
            }
        }

        public bool EnableShowSlackQuantity {
            get {
                return _EnableShowSlackQuantity;
            }
            set {
                if( _EnableShowSlackQuantity != value ) {
                    _EnableShowSlackQuantity = value;
                    PropertyHasChanged( "EnableShowSlackQuantity" );
                }
            }
        }

        /// <summary>
        /// Column id 32; on by default.
        /// </summary>
        public bool ShowCuFCost {
            get {
                return _ShowCuFCost;
            }
            set {
                if( _ShowCuFCost != value ) {
                    _ShowCuFCost = value;
                    PropertyHasChanged( "ShowCuFCost" );
                }
            }
        }

        public bool EnableShowCuFCost {
            get {
                return _EnableShowCuFCost;
            }
            set {
                if( _EnableShowCuFCost != value ) {
                    _EnableShowCuFCost = value;
                    PropertyHasChanged( "EnableShowCuFCost" );
                }
            }
        }

        /// <summary>
        /// Column id 33, the highest id; off by default.
        /// </summary>
        public bool ShowCuHCost {
            get {
                return _ShowCuHCost;
            }
            set {
                if( _ShowCuHCost != value ) {
                    _ShowCuHCost = value;
                    PropertyHasChanged( "ShowCuHCost" );
                }
            }
        }

        /// <summary>
        /// Last Enable flag; its value is not written by ToXml.
        /// </summary>
        public bool EnableShowCuHCost {
            get {
                return _EnableShowCuHCost;
            }
            set {
                if( _EnableShowCuHCost != value ) {
                    _EnableShowCuHCost = value;
                    PropertyHasChanged( "EnableShowCuHCost" );
                }
            }
        }
        #endregion
        #region Report column enums
        #endregion
        /// <summary>
        /// Sets every Show flag from the list, so any id not in it turns its column off; ids
        /// outside 1 to 33 are ignored, duplicates change nothing, an empty list hides all 33
        /// columns, and a null list throws. Example: [27, 1, 1, 99] leaves only
        /// ShowItemNameDescription and ShowQtyAvailable on. Each change goes through the setters
        /// and notifies.
        /// </summary>
        public void UpdateShownColumns( List<int> selectedColumns ) {
            // The ids here must match those in GetShownColumns, or a round trip through the two
            // methods would move columns around.
            this.ShowItemNameDescription = selectedColumns.Contains( 1 );
            this.ShowCategoryOrder = selectedColumns.Contains( 2 );
            this.ShowDefaultVendor = selectedColumns.Contains( 3 );
            this.ShowProductCustom1 = selectedColumns.Contains( 4 );
            this.ShowProductCustom2 = selectedColumns.Contains( 5 );
            this.ShowProductCustom3 = selectedColumns.Contains( 6 );
            this.ShowProductCustom4 = selectedColumns.Contains( 7 );
            this.ShowProductCustom5 = selectedColumns.Contains( 8 );
            this.ShowProductCustom6 = selectedColumns.Contains( 9 );
            this.ShowProductCustom7 = selectedColumns.Contains( 10 );
            this.ShowProductCustom8 = selectedColumns.Contains( 11 );
            this.ShowProductCustom9 = selectedColumns.Contains( 12 );
            this.ShowProductCustom10 = selectedColumns.Contains( 13 );
            this.ShowVendorCustom1 = selectedColumns.Contains( 14 );
            this.ShowVendorCustom2 = selectedColumns.Contains( 15 );
            this.ShowVendorCustom3 = selectedColumns.Contains( 16 );
            this.ShowVendorCustom4 = selectedColumns.Contains( 17 );
            this.ShowVendorCustom5 = selectedColumns.Contains( 18 );
            this.ShowVendorCustom6 = selectedColumns.Contains( 19 );
            this.ShowVendorCustom7 = selectedColumns.Contains( 20 );
            this.ShowVendorCustom8 = selectedColumns.Contains( 21 );
            this.ShowVendorCustom9 = selectedColumns.Contains( 22 );
            this.ShowVendorCustom10 = selectedColumns.Contains( 23 );
            this.ShowVendorItemCode = selectedColumns.Contains( 24 );
            this.ShowQtyOnHand = selectedColumns.Contains( 25 );
            this.ShowQtyReserved = selectedColumns.Contains( 26 );
            this.ShowQtyAvailable = selectedColumns.Contains( 27 );
            this.ShowQtyOnOrder = selectedColumns.Contains( 28 );
            this.ShowReorderPoint = selectedColumns.Contains( 29 );
            this.ShowReorderQuantity = selectedColumns.Contains( 30 );
            this.ShowSlackQuantity = selectedColumns.Contains( 31 );
            this.ShowCuFCost = selectedColumns.Contains( 32 );
            this.ShowCuHCost = selectedColumns.Contains( 33 );
        }

        /// <summary>
        /// Inverse of UpdateShownColumns: returns a new list of the ids whose Show flag is on,
        /// always in ascending order and without duplicates. Example: after UpdateShownColumns([27,
        /// 1, 1, 99]) it returns [1, 27]. With all flags off it returns an empty list.
        /// </summary>
        public List<int> GetShownColumns() {
            List<int> result = new List<int>();
            if( ShowItemNameDescription ) { result.Add( 1 ); }
            if( ShowCategoryOrder ) { result.Add( 2 ); }
            if( ShowDefaultVendor ) { result.Add( 3 ); }
            if( ShowProductCustom1 ) { result.Add( 4 ); }
            if( ShowProductCustom2 ) { result.Add( 5 ); }
            if( ShowProductCustom3 ) { result.Add( 6 ); }
            if( ShowProductCustom4 ) { result.Add( 7 ); }
            if( ShowProductCustom5 ) { result.Add( 8 ); }
            if( ShowProductCustom6 ) { result.Add( 9 ); }
            if( ShowProductCustom7 ) { result.Add( 10 ); }
            if( ShowProductCustom8 ) { result.Add( 11 ); }
            if( ShowProductCustom9 ) { result.Add( 12 ); }
            if( ShowProductCustom10 ) { result.Add( 13 ); }
            if( ShowVendorCustom1 ) { result.Add( 14 ); }
            if( ShowVendorCustom2 ) { result.Add( 15 ); }
            if( ShowVendorCustom3 ) { result.Add( 16 ); }
            if( ShowVendorCustom4 ) { result.Add( 17 ); }
            if( ShowVendorCustom5 ) { result.Add( 18 ); }
            if( ShowVendorCustom6 ) { result.Add( 19 ); }
            if( ShowVendorCustom7 ) { result.Add( 20 ); }
            if( ShowVendorCustom8 ) { result.Add( 21 ); }
            if( ShowVendorCustom9 ) { result.Add( 22 ); }
            if( ShowVendorCustom10 ) { result.Add( 23 ); }
            if( ShowVendorItemCode ) { result.Add( 24 ); }
            if( ShowQtyOnHand ) { result.Add( 25 ); }
            if( ShowQtyReserved ) { result.Add( 26 ); }
            if( ShowQtyAvailable ) { result.Add( 27 ); }
            if( ShowQtyOnOrder ) { result.Add( 28 ); }
            if( ShowReorderPoint ) { result.Add( 29 ); }
            if( ShowReorderQuantity ) { result.Add( 30 ); }
            if( ShowSlackQuantity ) { result.Add( 31 ); }
            if( ShowCuFCost ) { result.Add( 32 ); }
            if( ShowCuHCost ) { result.Add( 33 ); }
            // Passing this result straight back to UpdateShownColumns leaves every flag as it was.
            return result;
        }
        #endregion

	}
}
