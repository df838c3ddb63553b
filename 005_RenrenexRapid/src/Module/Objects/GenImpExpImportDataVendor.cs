/*
 * Carries one vendor row during import as plain read-write properties for the vendor itself, its
 * main contact, one address and ten custom text fields. Each property reads and writes its own
 * protected backing field, which subclasses can also use directly. The constructor calls the
 * virtual SetDefaultValues, which marks a new record active, so a subclass can override that
 * method to seed other starting values. The class implements IImpExpImportData, and its fields are
 * serializable.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds one imported vendor record. This is a generated base class of <see cref="ImpExpImportDataVendor"/>.
    /// Setters store values without checking them.
    /// </summary>
    [Serializable()]
    public class GenImpExpImportDataVendor : IImpExpImportData
    {
        #region Constructors

        /// <summary>
        /// Calls SetDefaultValues from the base constructor, so an override in a subclass runs
        /// after that subclass's field initializers but before its constructor body.
        /// </summary>
        public GenImpExpImportDataVendor()
        {
            this.SetDefaultValues();
        }

        #endregion

        #region Variables
        /// <summary>
        /// String fields start as empty strings, so a record whose setter is never called reads
        /// back as empty rather than null.
        /// </summary>
        protected string _Name = string.Empty;
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        protected string _Remarks = string.Empty;
        public virtual string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        /// <summary>
        /// False by field default, but SetDefaultValues sets it to true during construction, so
        /// every new record reads as active until something assigns false.
        /// </summary>
        protected bool _IsActive;
        public virtual bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        /// <summary>
        /// Nullable, so null marks an absent value and stays distinct from every real id, including
        /// 0.
        /// </summary>
        protected int? _DefaultPaymentTermsId;
        public virtual int? DefaultPaymentTermsId
        {
            get { return _DefaultPaymentTermsId; }
            set { _DefaultPaymentTermsId = value; }
        }
        protected string _DefaultCarrier = string.Empty;
        public virtual string DefaultCarrier
        {
            get { return _DefaultCarrier; }
            set { _DefaultCarrier = value; }
        }
        /// <summary>
        /// Not nullable, unlike the other ids in this class, so a record that never gets a currency
        /// reads back as 0 rather than null.
        /// </summary>
        protected int _CurrencyId;
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }
        /// <summary>
        /// Nullable like DefaultPaymentTermsId, so null and 0 stay distinguishable.
        /// </summary>
        protected int? _DefaultOrderTaxCodeId;
        public virtual int? DefaultOrderTaxCodeId
        {
            get { return _DefaultOrderTaxCodeId; }
            set { _DefaultOrderTaxCodeId = value; }
        }
        /// <summary>
        /// The contact fields hold one contact per vendor record, and each defaults to an empty
        /// string.
        /// </summary>
        protected string _ContactName = string.Empty;
        public virtual string ContactName
        {
            get { return _ContactName; }
            set { _ContactName = value; }
        }
        protected string _Phone = string.Empty;
        public virtual string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        protected string _Fax = string.Empty;
        public virtual string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
        protected string _Email = string.Empty;
        public virtual string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        protected string _Website = string.Empty;
        public virtual string Website
        {
            get { return _Website; }
            set { _Website = value; }
        }
        /// <summary>
        /// Only one address block is held per record, and its text fields default to empty strings
        /// like the rest.
        /// </summary>
        protected string _Address1 = string.Empty;
        public virtual string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }
        protected string _Address2 = string.Empty;
        public virtual string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }
        protected string _City = string.Empty;
        public virtual string City
        {
            get { return _City; }
            set { _City = value; }
        }
        protected string _State = string.Empty;
        public virtual string State
        {
            get { return _State; }
            set { _State = value; }
        }
        protected string _Country = string.Empty;
        public virtual string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }
        protected string _PostalCode = string.Empty;
        public virtual string PostalCode
        {
            get { return _PostalCode; }
            set { _PostalCode = value; }
        }
        protected string _AddressRemarks = string.Empty;
        public virtual string AddressRemarks
        {
            get { return _AddressRemarks; }
            set { _AddressRemarks = value; }
        }
        /// <summary>
        /// An int held as nullable, so null here means the value was never set or was set to null,
        /// while the address strings above default to empty instead.
        /// </summary>
        protected int? _AddressType;
        public virtual int? AddressType
        {
            get { return _AddressType; }
            set { _AddressType = value; }
        }
        /// <summary>
        /// Custom1 to Custom10 are ten generic text slots that this class gives no meaning to, and
        /// each defaults to an empty string.
        /// </summary>
        protected string _Custom1 = string.Empty;
        public virtual string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        protected string _Custom2 = string.Empty;
        public virtual string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        protected string _Custom3 = string.Empty;
        public virtual string Custom3
        {
            get { return _Custom3; }
            set { _Custom3 = value; }
        }
        protected string _Custom4 = string.Empty;
        public virtual string Custom4
        {
            get { return _Custom4; }
            set { _Custom4 = value; }
        }
        protected string _Custom5 = string.Empty;
        public virtual string Custom5
        {
            get { return _Custom5; }
            set { _Custom5 = value; }
        }
        protected string _Custom6 = string.Empty;
        public virtual string Custom6
        {
            get { return _Custom6; }
            set { _Custom6 = value; }
        }
        protected string _Custom7 = string.Empty;
        public virtual string Custom7
        {
            get { return _Custom7; }
            set { _Custom7 = value; }
        }
        protected string _Custom8 = string.Empty;
        public virtual string Custom8
        {
            get { return _Custom8; }
            set { _Custom8 = value; }
        }
        protected string _Custom9 = string.Empty;
        public virtual string Custom9
        {
            get { return _Custom9; }
            set { _Custom9 = value; }
        }
        protected string _Custom10 = string.Empty;
        public virtual string Custom10
        {
            get { return _Custom10; }
            set { _Custom10 = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Sets the default values of a new record.
        /// </summary>
        protected virtual void SetDefaultValues()
        {
            // Imported records are active unless the source data says otherwise.
            _IsActive = true;
        }
        #endregion
    }
}
