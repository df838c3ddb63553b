/*
 * CompanyPreferences adds behaviour to the GenCompanyPreferences business object for company-wide
 * settings, and keeps two lazily created shared copies: Instance, which can be replaced, and
 * SecurityInstance. Some properties map screen names onto stored fields, and the print properties
 * read the cached template options. Changing CurrencyId records a pending home-currency change.
 * DataPortal_UpdateBody saves dirty fields through a stored procedure, keeps the returned
 * timestamp, then runs any pending currency change with that timestamp and clears it.
 * UpdateFromCopy refreshes a copy from another one when their timestamps differ, and restores its
 * edit levels afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CSLA's data portal only passes objects marked Serializable, so this attribute lets the
    /// object travel between client and server.
    /// </summary>
    [Serializable]
    public class CompanyPreferences
        : GenCompanyPreferences
    {
        //we need a separate instance to be one the securityInstance, so that
        //the copy you get going onto the GUI is separate from the copy you're
        //using for security purposes (which will not reflect any changes
        //you've since made to the GUI copy)
        protected static CompanyPreferences securityInstance;
        /// <summary>
        /// Created on first read with the private constructor. There is no setter, so it stays
        /// apart from Instance even when Instance is replaced.
        /// </summary>
        public static CompanyPreferences SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new CompanyPreferences();
                return securityInstance;
            }
        }

        /// <summary>
        /// Holds the pending home-currency change, or null when there is none. The CurrencyId
        /// setter fills it, and DataPortal_UpdateBody uses it and clears it after a save.
        /// </summary>
        private UpdateHomeCurrencyParams _UpdateHomeCurrency;

        /// <summary>
        /// Only the two static getters call this constructor. Copies loaded from the database use
        /// the data reader constructor instead.
        /// </summary>
        private CompanyPreferences()
        {
            //prevent callers from casting us to their IEditableObject interface
            //to keep us from getting into edited mode
            DisableIEditableObject = true;
        }

        #region hand-wired-in synonyms

        /// <summary>
        /// Lets callers fill in or replace the pending change before saving.
        /// DataPortal_UpdateHomeCurrency reads its ExchangeRate and four Update flags. Setting it
        /// to null means the currency procedure is not run.
        /// </summary>
        public UpdateHomeCurrencyParams UpdateHomeCurrency
        {
            get { return _UpdateHomeCurrency; }
            set { _UpdateHomeCurrency = value; }
        }

        public override int CurrencyId
        {
            get
            {
                return base.CurrencyId;
            }
            set
            {
                // Nothing is recorded when the value is unchanged. The first change stores the old
                // and new ids. Later changes only move NewCurrencyId, so the old id stays the one
                // loaded. For example, going from 1 to 2 and then to 3 gives old 1 and new 3.
                if (CurrencyId != value)
                {
                    if (_UpdateHomeCurrency == null)
                        _UpdateHomeCurrency = new UpdateHomeCurrencyParams(CurrencyId, value);
                    else
                        _UpdateHomeCurrency.NewCurrencyId = value;
                    base.CurrencyId = value;
                }
            }
        }

        /// <summary>
        /// Another name for RequireLoginForOneUser; reads and writes go straight through.
        /// </summary>
        public bool RequireLogin
        {
            get { return RequireLoginForOneUser; }
            set { RequireLoginForOneUser = value; }
        }

        /// <summary>
        /// Inverse of AllowNegativeInventory: setting this to true stores false, so warnings are on
        /// exactly when negative stock is not allowed.
        /// </summary>
        public bool WarnAboutNegativeInventory
        {
            get { return !AllowNegativeInventory; }
            set { AllowNegativeInventory = !value; }
        }

        public override bool AllowNegativeInventory
        {
            get
            {
                return base.AllowNegativeInventory;
            }
            set
            {
                // WarnAboutNegativeInventory is computed and has no field of its own. It therefore
                // gets its own change notice here, or bound controls showing it would not refresh.
                if (AllowNegativeInventory != value)
                {
                    base.AllowNegativeInventory = value;
                    NonPersistentPropertyHasChanged("WarnAboutNegativeInventory");
                }
            }
        }

        public string LengthUomDisplay
        {
            get
            {
                // LengthUomType is stored as an int. A number that is not a defined enum member
                // falls back to Inches, so the display string never depends on a value the enum
                // lacks.
                EnumLengthType.Enums e = Enum.IsDefined(typeof(EnumLengthType.Enums), LengthUomType) ? (EnumLengthType.Enums)LengthUomType : EnumLengthType.Enums.Inches;

                return EnumLengthType.GetUomDisplay(e);
            }
        }

        public string WeightUomDisplay
        {
            get
            {
                // Same fallback as the length display. A stored number outside
                // EnumWeightType.Enums is shown as Pounds.
                EnumWeightType.Enums e = Enum.IsDefined(typeof(EnumWeightType.Enums), WeightUomType) ? (EnumWeightType.Enums)WeightUomType : EnumWeightType.Enums.Pounds;

                return EnumWeightType.GetUomDisplay(e);
            }
        }

        /// <summary>
        /// Each print property reads its value from the cached company template options on every
        /// get. The setters are empty, so bound editors can write without error, but the value they
        /// write is dropped.
        /// </summary>
        public string PrintDefaultFontFamily
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().FontFamily; }
            set { }
        }

        public decimal PrintDefaultFontSize
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().FontSize; }
            set { }
        }

        public System.Drawing.Color PrintDefaultFont1Color
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().Font1Color; }
            set { }
        }

        public System.Drawing.Color PrintDefaultFont2Color
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().Font2Color; }
            set { }
        }

        /// <summary>
        /// The sales, purchasing and inventory colour properties all return the same Base1Color
        /// from the template options.
        /// </summary>
        public System.Drawing.Color PrintSalesColor
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().Base1Color; }
            set { }
        }

        public System.Drawing.Color PrintPurchasingColor
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().Base1Color; }
            set { }
        }

        public System.Drawing.Color PrintInventoryColor
        {
            get { return DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions().Base1Color; }
            set { }
        }

        #endregion

        #region old-style print settings

        /// <summary>
        /// Static and not readonly, so all instances share these fields and any assignment changes
        /// them for every caller.
        /// </summary>
        public static string PrintSystemDefaultFontFamily = "Arial Unicode MS";
        public static decimal PrintSystemDefaultFontSize = (decimal)9.25;
        public static System.Drawing.Color PrintSystemDefaultFont1Color = System.Drawing.Color.FromArgb(148, 148, 148);
        public static System.Drawing.Color PrintSystemDefaultFont2Color = System.Drawing.Color.FromArgb(88, 88, 88);
        public static System.Drawing.Color PrintSystemDefaultFontSalesColor = System.Drawing.Color.FromArgb(255, 135, 0);
        public static System.Drawing.Color PrintSystemDefaultFontPurchasingColor = System.Drawing.Color.FromArgb(249, 187, 0);
        public static System.Drawing.Color PrintSystemDefaultFontInventoryColor = System.Drawing.Color.FromArgb(0, 168, 252);

        public static System.Drawing.Color OldPrintSystemDefaultFont1Color = System.Drawing.Color.FromArgb(178, 178, 178);
        public static System.Drawing.Color OldPrintSystemDefaultFont2Color = System.Drawing.Color.FromArgb(128, 128, 128);
        public static System.Drawing.Color OldPrintSystemDefaultFontSalesColor = System.Drawing.Color.FromArgb(255, 151, 0);
        public static System.Drawing.Color OldPrintSystemDefaultFontPurchasingColor = System.Drawing.Color.FromArgb(255, 192, 0);
        public static System.Drawing.Color OldPrintSystemDefaultFontInventoryColor = System.Drawing.Color.FromArgb(21, 177, 255);

        #endregion

        /// <summary>
        /// Backing field for Instance. It is separate from securityInstance, so the two shared
        /// copies never point at each other through this class.
        /// </summary>
        private static CompanyPreferences instance = null;

        /// <summary>
        /// Created on first read if unset. The setter lets a caller install a loaded copy.
        /// Assigning null makes the next read build a fresh default object.
        /// </summary>
        public static CompanyPreferences Instance
        {
            get
            {
                if (instance == null)
                    instance = new CompanyPreferences();
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Reads every field from the data reader. It then marks the object old, so a later save
        /// updates the row rather than inserting one, and checks the rules so broken rules match
        /// the loaded values. Unlike the private constructor, it does not set
        /// DisableIEditableObject.
        /// </summary>
        public CompanyPreferences(NullableDataReader dr)
        {
            ReadOwnData(dr);

            MarkOld();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Returns false and changes nothing when both copies carry the same row timestamp.
        /// Otherwise it copies all data from other and returns true. Any uncommitted edits on this
        /// copy are discarded in the process.
        /// </summary>
        public bool UpdateFromCopy(CompanyPreferences other)
        {
            if (!Util.ArrayEquals(Timestamp, other.Timestamp))
            {
                lock (this)
                {
                    int editLevel;

                    editLevel = EditLevel;
                    // Every open edit level is cancelled first, so the copied data becomes the
                    // base state. Otherwise a later CancelEdit would bring back the pre-copy
                    // snapshot. For example, at EditLevel 2 it calls CancelEdit twice, copies,
                    // then calls BeginEdit twice.
                    while (EditLevel > 0)
                        CancelEdit();

                    UpdateAllDataFrom(other);

                    // Marks the copied data as matching the database, so it is not seen as new or
                    // dirty.
                    MarkOld();

                    // Reopens the same number of edit levels that were open before, so callers'
                    // BeginEdit and CancelEdit calls stay balanced.
                    while (EditLevel < editLevel)
                        BeginEdit();
                }

                // Raised after the lock is released, telling bound views that any property may
                // have changed.
                OnUnknownPropertyChanged();

                return true;
            }

            return false;
        }

        #region validation rules

        /// <summary>
        /// Adds the base rules first, then three more: the backup directory must be valid path
        /// syntax, and both the backup interval and the days to keep must be zero or more.
        /// </summary>
        protected override void DoAddCustomBusinessRules()
        {
          base.DoAddCustomBusinessRules();           
          ValidationRules.AddRule
          (
            CommonValidationRules.VerifyPathSyntax,
            new Csla.Validation.RuleArgs("AutoBackupDirectory")
          );
          ValidationRules.AddRule
          (
            Csla.Validation.CommonRules.IntegerMinValue,
            new Csla.Validation.CommonRules.IntegerMinValueRuleArgs("AutoBackupEveryXDays", 0)
          );
          ValidationRules.AddRule
          (
            Csla.Validation.CommonRules.IntegerMinValue,
            new Csla.Validation.CommonRules.IntegerMinValueRuleArgs("AutoBackupKeepUpToXDays", 0)
          );
        }

        #endregion

        /// <summary>
        /// An empty or null stored value reads back as a Backup subfolder under the shared public
        /// Documents folder. The field itself stays empty, and the save sends that raw field to the
        /// database.
        /// </summary>
        public override string AutoBackupDirectory
        {
          get
          {
            if ( string.IsNullOrEmpty(base.AutoBackupDirectory) )
            {
              return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "inFlow Inventory\\Backup\\");
            }
            else
            {
              return base.AutoBackupDirectory;
            }
          }
          set
          {
            base.AutoBackupDirectory = value;
          }
        }

        /// <summary>
        /// After the base post-save step, and only when the personal preferences allow usage
        /// tracking, the three tax flags are sent asynchronously. The stored database GUID and a
        /// short hardware key are sent with them.
        /// </summary>
        internal override void DoAfterSave()
        {
            base.DoAfterSave();

            //PhoneHome if allowed
            if (PersonalPreferences.Instance.AllowUsageTracking)
            {
                WSProxy.SaveTaxOptionsAsync(CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID, HardwareInfo.Instance.GetShortHardwareKey(), _ChargeTaxes, _ShowSecondaryTax, _ShowItemTax);
            }
        }

        #region Data Access

        /// <summary>
        /// Runs DoBeforeSaveServer first, then executes the update only when the object is dirty.
        /// The pending currency change that follows runs even when nothing else was dirty.
        /// </summary>
        protected override void DataPortal_UpdateBody(SqlConnection cn)
        {
            // update myself
            DoBeforeSaveServer(cn);
            if (IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "_GLOBAL_CompanyPreferences_Update";

                    // Each later line holds two statements: it queues the previous parameter's
                    // property value with the usage tracker, then adds the next parameter from its
                    // backing field. Parameters take fields, while the tracker takes properties.
                    // These can differ, as with AutoBackupDirectory's default path.
                    cm.Parameters.AddWithValue("@CompanyPreferencesId", _CompanyPreferencesId);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@CompanyPreferencesId", CompanyPreferencesId);cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@Timestamp", Timestamp);cm.Parameters.AddWithValue("@AllowNegativeInventory", _AllowNegativeInventory);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AllowNegativeInventory", AllowNegativeInventory);cm.Parameters.AddWithValue("@ShowSublocation", _ShowSublocation);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowSublocation", ShowSublocation);cm.Parameters.AddWithValue("@ShowUom", _ShowUom);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowUom", ShowUom);cm.Parameters.AddWithValue("@ShowVendorProductsOnly", _ShowVendorProductsOnly);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowVendorProductsOnly", ShowVendorProductsOnly);cm.Parameters.AddWithValue("@ChargeTaxes", _ChargeTaxes);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ChargeTaxes", ChargeTaxes);cm.Parameters.AddWithValue("@ShowSecondaryTax", _ShowSecondaryTax);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowSecondaryTax", ShowSecondaryTax);cm.Parameters.AddWithValue("@ShowItemTax", _ShowItemTax);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowItemTax", ShowItemTax);cm.Parameters.AddWithValue("@LengthUomType", _LengthUomType);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@LengthUomType", LengthUomType);cm.Parameters.AddWithValue("@WeightUomType", _WeightUomType);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@WeightUomType", WeightUomType);cm.Parameters.AddWithValue("@HasShownStartupQuestionnaire", _HasShownStartupQuestionnaire);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@HasShownStartupQuestionnaire", HasShownStartupQuestionnaire);cm.Parameters.AddWithValue("@RequireLoginForOneUser", _RequireLoginForOneUser);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@RequireLoginForOneUser", RequireLoginForOneUser);cm.Parameters.AddWithValue("@PrintSalesPerPageFooter", _PrintSalesPerPageFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintSalesPerPageFooter", PrintSalesPerPageFooter);cm.Parameters.AddWithValue("@PrintSalesEndOfDocFooter", _PrintSalesEndOfDocFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintSalesEndOfDocFooter", PrintSalesEndOfDocFooter);cm.Parameters.AddWithValue("@AutoBackupEveryXDays", _AutoBackupEveryXDays);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AutoBackupEveryXDays", AutoBackupEveryXDays);cm.Parameters.AddWithValue("@AutoBackupKeepUpToXDays", _AutoBackupKeepUpToXDays);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AutoBackupKeepUpToXDays", AutoBackupKeepUpToXDays);cm.Parameters.AddWithValue("@ShowDescription", _ShowDescription);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowDescription", ShowDescription);cm.Parameters.AddWithValue("@PrintPurchasingPerPageFooter", _PrintPurchasingPerPageFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintPurchasingPerPageFooter", PrintPurchasingPerPageFooter);cm.Parameters.AddWithValue("@PrintPurchasingEndOfDocFooter", _PrintPurchasingEndOfDocFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintPurchasingEndOfDocFooter", PrintPurchasingEndOfDocFooter);cm.Parameters.AddWithValue("@PrintInventoryPerPageFooter", _PrintInventoryPerPageFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintInventoryPerPageFooter", PrintInventoryPerPageFooter);cm.Parameters.AddWithValue("@PrintInventoryEndOfDocFooter", _PrintInventoryEndOfDocFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintInventoryEndOfDocFooter", PrintInventoryEndOfDocFooter);cm.Parameters.AddWithValue("@AutoBackupDirectory", _AutoBackupDirectory);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AutoBackupDirectory", AutoBackupDirectory);cm.Parameters.AddWithValue("@PrintTemplateId", _PrintTemplateId);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintTemplateId", PrintTemplateId);cm.Parameters.AddWithValue("@GetStartedDone2", _GetStartedDone2);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@GetStartedDone2", GetStartedDone2);cm.Parameters.AddWithValue("@GetStartedDone3", _GetStartedDone3);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@GetStartedDone3", GetStartedDone3);cm.Parameters.AddWithValue("@GetStartedDone4", _GetStartedDone4);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@GetStartedDone4", GetStartedDone4);
                    // The new row timestamp comes back through an output parameter. Storing it in
                    // _Timestamp means the next save and UpdateFromCopy's comparison both use the
                    // current value.
                    cm.Parameters.Add
                        (new SqlParameter("@newTimestamp",
                                          SqlDbType.Timestamp));
                    cm.Parameters["@newTimestamp"].Direction =
                        ParameterDirection.Output;
                    cm.ExecuteNonQuery();
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }

            //Update home currency
            if (_UpdateHomeCurrency != null)
            {
                // Runs after the preference update, so it receives the timestamp that update just
                // returned. The field is cleared afterwards so a second save does not repeat the
                // change. If the call throws, the change stays pending.
                DataPortal_UpdateHomeCurrency(cn, _UpdateHomeCurrency);
                _UpdateHomeCurrency = null;
            }
        }

        /// <summary>
        /// Sends the current timestamp, the new currency id, the exchange rate, the four update
        /// flags and the logged-in user id. It then stores the returned timestamp in _Timestamp.
        /// The old currency id in parms is not sent.
        /// </summary>
        private void DataPortal_UpdateHomeCurrency(SqlConnection cn, UpdateHomeCurrencyParams parms)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "_GLOBAL_CompanyPreferences_ChangeHomeCurrency";

                cm.Parameters.AddWithValue("@OldTimestamp", _Timestamp);
                cm.Parameters.AddWithValue("@NewCurrencyId", parms.NewCurrencyId);
                cm.Parameters.AddWithValue("@ExchangeRate", parms.ExchangeRate);
                cm.Parameters.AddWithValue("@UpdatePricingSchemes", parms.UpdatePricingSchemes);
                cm.Parameters.AddWithValue("@UpdateVendorPrices", parms.UpdateVendorPrices);
                cm.Parameters.AddWithValue("@UpdateSalesOrders", parms.UpdateSalesOrders);
                cm.Parameters.AddWithValue("@UpdatePurchaseOrders", parms.UpdatePurchaseOrders);
                cm.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);

                cm.Parameters.Add(new SqlParameter("@NewTimestamp", SqlDbType.Timestamp));
                cm.Parameters["@NewTimestamp"].Direction = ParameterDirection.Output;

                cm.ExecuteNonQuery();
                _Timestamp = (byte[])cm.Parameters["@NewTimestamp"].Value;
            }
        }
        #endregion
    }
}
