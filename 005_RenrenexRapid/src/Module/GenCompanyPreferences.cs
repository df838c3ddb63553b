/*
 * Holds one row of company-wide preferences as a CSLA editable business object and moves it
 * between memory and SQL Server through stored procedures. Property setters record only real
 * changes, so IsDirty reflects actual edits. The data portal methods fetch by id, insert, update
 * or delete, and each one turns failures into a ServerReturnedException or a parsed SQL error.
 * Save first checks the overridable Can* methods, then runs the client-side before hook, calls the
 * base save and runs the after hook on the instance that comes back. The server-side insert and
 * update paths call DoBeforeSaveServer and DoAfterSaveServer around their commands. Many virtual
 * members have empty bodies and act as hooks that a subclass can fill in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Design;

using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generated base for CompanyPreferences. CloneFrom and UpdateAllDataFrom read protected fields
	/// through a CompanyPreferences reference, and C# allows that only because CompanyPreferences
	/// derives from this class. The constructor is protected, so instances come from subclasses and
	/// the data portal.
	/// </summary>
	[Serializable]
	public class GenCompanyPreferences : RenrenexBusinessBase<CompanyPreferences>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
	
		#region CompanyPreferencesId
		protected int _CompanyPreferencesId = 0;


		/// <summary>
		/// Marks the property as primary key and as database-generated for data-binding designers.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int CompanyPreferencesId
		{
			get
			{
				return _CompanyPreferencesId;
			}
		}
		#endregion
		
		#region Timestamp
		protected byte[] _Timestamp = new Byte[8];

		/// <summary>
		/// Returns the live array, not a copy. A caller that writes into it changes the value the
		/// next update sends.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}
		#endregion

		#region AllowNegativeInventory
		protected bool _AllowNegativeInventory = false;

		public virtual bool AllowNegativeInventory
		{
			get
			{
				return _AllowNegativeInventory;
			}
			// The equality check means that assigning the current value neither marks the object
			// dirty nor raises a notification. Only a real change reaches PropertyHasChanged,
			// which in CSLA marks the object dirty, reruns that property's validation rules and
			// raises PropertyChanged. Every other setter in this class follows the same pattern.
			set
			{
			    if (_AllowNegativeInventory != value)
                {
					_AllowNegativeInventory = value;
					PropertyHasChanged("AllowNegativeInventory");
                }
			}
		}
		#endregion
		
		#region ShowSublocation
		protected bool _ShowSublocation = false;

		public virtual bool ShowSublocation
		{
			get
			{
				return _ShowSublocation;
			}
			set
			{
			    if (_ShowSublocation != value)
                {
					_ShowSublocation = value;
					PropertyHasChanged("ShowSublocation");
                }
			}
		}
		#endregion
		
		#region ShowUom
		protected bool _ShowUom = false;

		public virtual bool ShowUom
		{
			get
			{
				return _ShowUom;
			}
			set
			{
			    if (_ShowUom != value)
                {
					_ShowUom = value;
					PropertyHasChanged("ShowUom");
                }
			}
		}
		#endregion
		
		#region ShowVendorProductsOnly
		protected bool _ShowVendorProductsOnly = false;

		public virtual bool ShowVendorProductsOnly
		{
			get
			{
				return _ShowVendorProductsOnly;
			}
			set
			{
			    if (_ShowVendorProductsOnly != value)
                {
					_ShowVendorProductsOnly = value;
					PropertyHasChanged("ShowVendorProductsOnly");
                }
			}
		}
		#endregion
		
		#region ChargeTaxes
		protected bool _ChargeTaxes = false;

		public virtual bool ChargeTaxes
		{
			get
			{
				return _ChargeTaxes;
			}
			set
			{
			    if (_ChargeTaxes != value)
                {
					_ChargeTaxes = value;
					PropertyHasChanged("ChargeTaxes");
                }
			}
		}
		#endregion
		
		#region ShowSecondaryTax
		protected bool _ShowSecondaryTax = false;

		public virtual bool ShowSecondaryTax
		{
			get
			{
				return _ShowSecondaryTax;
			}
			set
			{
			    if (_ShowSecondaryTax != value)
                {
					_ShowSecondaryTax = value;
					PropertyHasChanged("ShowSecondaryTax");
                }
			}
		}
		#endregion
		
		#region ShowItemTax
		protected bool _ShowItemTax = false;

		public virtual bool ShowItemTax
		{
			get
			{
				return _ShowItemTax;
			}
			set
			{
			    if (_ShowItemTax != value)
                {
					_ShowItemTax = value;
					PropertyHasChanged("ShowItemTax");
                }
			}
		}
		#endregion
		
		#region CurrencyId
		protected int _CurrencyId = 0;

		/// <summary>
		/// No range check is made here or in the other int properties. Any int, including 0 or a
		/// negative number, is stored and sent to the stored procedures as given.
		/// </summary>
		public virtual int CurrencyId
		{
			get
			{
				return _CurrencyId;
			}
			set
			{
			    if (_CurrencyId != value)
                {
					_CurrencyId = value;
					PropertyHasChanged("CurrencyId");
                }
			}
		}
		#endregion
		
		#region LengthUomType
		protected int _LengthUomType = 0;

		public virtual int LengthUomType
		{
			get
			{
				return _LengthUomType;
			}
			set
			{
			    if (_LengthUomType != value)
                {
					_LengthUomType = value;
					PropertyHasChanged("LengthUomType");
                }
			}
		}
		#endregion
		
		#region WeightUomType
		protected int _WeightUomType = 0;

		public virtual int WeightUomType
		{
			get
			{
				return _WeightUomType;
			}
			set
			{
			    if (_WeightUomType != value)
                {
					_WeightUomType = value;
					PropertyHasChanged("WeightUomType");
                }
			}
		}
		#endregion
		
		#region HasShownStartupQuestionnaire
		protected bool _HasShownStartupQuestionnaire = false;

		public virtual bool HasShownStartupQuestionnaire
		{
			get
			{
				return _HasShownStartupQuestionnaire;
			}
			set
			{
			    if (_HasShownStartupQuestionnaire != value)
                {
					_HasShownStartupQuestionnaire = value;
					PropertyHasChanged("HasShownStartupQuestionnaire");
                }
			}
		}
		#endregion
		
		#region RequireLoginForOneUser
		protected bool _RequireLoginForOneUser = false;

		public virtual bool RequireLoginForOneUser
		{
			get
			{
				return _RequireLoginForOneUser;
			}
			set
			{
			    if (_RequireLoginForOneUser != value)
                {
					_RequireLoginForOneUser = value;
					PropertyHasChanged("RequireLoginForOneUser");
                }
			}
		}
		#endregion
		
		#region PrintSalesPerPageFooter
		protected string _PrintSalesPerPageFooter = String.Empty;

		public virtual string PrintSalesPerPageFooter
		{
			get
			{
				return _PrintSalesPerPageFooter;
			}
			set
			{
				// Null becomes String.Empty before the comparison, so this setter never stores
				// null. For example, setting null while the footer is already "" counts as no
				// change and leaves the object clean. The other string setters do the same.
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_PrintSalesPerPageFooter != value)
                {
					_PrintSalesPerPageFooter = value;
					PropertyHasChanged("PrintSalesPerPageFooter");
                }
			}
		}
		#endregion
		
		#region PrintSalesEndOfDocFooter
		protected string _PrintSalesEndOfDocFooter = String.Empty;

		public virtual string PrintSalesEndOfDocFooter
		{
			get
			{
				return _PrintSalesEndOfDocFooter;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_PrintSalesEndOfDocFooter != value)
                {
					_PrintSalesEndOfDocFooter = value;
					PropertyHasChanged("PrintSalesEndOfDocFooter");
                }
			}
		}
		#endregion
		
		#region AutoBackupEveryXDays
		/// <summary>
		/// The initializer gives 0, but the constructor calls SetStaticDefaultValues, which sets it
		/// to 1 unless a subclass overrides that method.
		/// </summary>
		protected int _AutoBackupEveryXDays = 0;

		public virtual int AutoBackupEveryXDays
		{
			get
			{
				return _AutoBackupEveryXDays;
			}
			set
			{
			    if (_AutoBackupEveryXDays != value)
                {
					_AutoBackupEveryXDays = value;
					PropertyHasChanged("AutoBackupEveryXDays");
                }
			}
		}
		#endregion
		
		#region AutoBackupKeepUpToXDays
		/// <summary>
		/// Starts at 0 here, but SetStaticDefaultValues sets it to 30 during construction.
		/// </summary>
		protected int _AutoBackupKeepUpToXDays = 0;

		public virtual int AutoBackupKeepUpToXDays
		{
			get
			{
				return _AutoBackupKeepUpToXDays;
			}
			set
			{
			    if (_AutoBackupKeepUpToXDays != value)
                {
					_AutoBackupKeepUpToXDays = value;
					PropertyHasChanged("AutoBackupKeepUpToXDays");
                }
			}
		}
		#endregion
		
		#region ShowDescription
		/// <summary>
		/// Starts false here, but SetStaticDefaultValues sets it to true during construction.
		/// </summary>
		protected bool _ShowDescription = false;

		public virtual bool ShowDescription
		{
			get
			{
				return _ShowDescription;
			}
			set
			{
			    if (_ShowDescription != value)
                {
					_ShowDescription = value;
					PropertyHasChanged("ShowDescription");
                }
			}
		}
		#endregion
		
		#region PrintPurchasingPerPageFooter
		protected string _PrintPurchasingPerPageFooter = String.Empty;

		public virtual string PrintPurchasingPerPageFooter
		{
			get
			{
				return _PrintPurchasingPerPageFooter;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_PrintPurchasingPerPageFooter != value)
                {
					_PrintPurchasingPerPageFooter = value;
					PropertyHasChanged("PrintPurchasingPerPageFooter");
                }
			}
		}
		#endregion
		
		#region PrintPurchasingEndOfDocFooter
		protected string _PrintPurchasingEndOfDocFooter = String.Empty;

		public virtual string PrintPurchasingEndOfDocFooter
		{
			get
			{
				return _PrintPurchasingEndOfDocFooter;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_PrintPurchasingEndOfDocFooter != value)
                {
					_PrintPurchasingEndOfDocFooter = value;
					PropertyHasChanged("PrintPurchasingEndOfDocFooter");
                }
			}
		}
		#endregion
		
		#region PrintInventoryPerPageFooter
		protected string _PrintInventoryPerPageFooter = String.Empty;

		public virtual string PrintInventoryPerPageFooter
		{
			get
			{
				return _PrintInventoryPerPageFooter;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_PrintInventoryPerPageFooter != value)
                {
					_PrintInventoryPerPageFooter = value;
					PropertyHasChanged("PrintInventoryPerPageFooter");
                }
			}
		}
		#endregion
		
		#region PrintInventoryEndOfDocFooter
		protected string _PrintInventoryEndOfDocFooter = String.Empty;

		public virtual string PrintInventoryEndOfDocFooter
		{
			get
			{
				return _PrintInventoryEndOfDocFooter;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_PrintInventoryEndOfDocFooter != value)
                {
					_PrintInventoryEndOfDocFooter = value;
					PropertyHasChanged("PrintInventoryEndOfDocFooter");
                }
			}
		}
		#endregion
		
		#region AutoBackupDirectory
		protected string _AutoBackupDirectory = String.Empty;

		public virtual string AutoBackupDirectory
		{
			get
			{
				return _AutoBackupDirectory;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

			    if (_AutoBackupDirectory != value)
                {
					_AutoBackupDirectory = value;
					PropertyHasChanged("AutoBackupDirectory");
                }
			}
		}
		#endregion
		
		#region PrintTemplateId
		/// <summary>
		/// Starts at 0 here, but SetStaticDefaultValues sets it to 1 during construction.
		/// </summary>
		protected int _PrintTemplateId = 0;

		public virtual int PrintTemplateId
		{
			get
			{
				return _PrintTemplateId;
			}
			set
			{
			    if (_PrintTemplateId != value)
                {
					_PrintTemplateId = value;
					PropertyHasChanged("PrintTemplateId");
                }
			}
		}
		#endregion
		
		#region GetStartedDone2
		protected bool _GetStartedDone2 = false;

		public virtual bool GetStartedDone2
		{
			get
			{
				return _GetStartedDone2;
			}
			set
			{
			    if (_GetStartedDone2 != value)
                {
					_GetStartedDone2 = value;
					PropertyHasChanged("GetStartedDone2");
                }
			}
		}
		#endregion
		
		#region GetStartedDone3
		protected bool _GetStartedDone3 = false;

		public virtual bool GetStartedDone3
		{
			get
			{
				return _GetStartedDone3;
			}
			set
			{
			    if (_GetStartedDone3 != value)
                {
					_GetStartedDone3 = value;
					PropertyHasChanged("GetStartedDone3");
                }
			}
		}
		#endregion
		
		#region GetStartedDone4
		protected bool _GetStartedDone4 = false;

		public virtual bool GetStartedDone4
		{
			get
			{
				return _GetStartedDone4;
			}
			set
			{
			    if (_GetStartedDone4 != value)
                {
					_GetStartedDone4 = value;
					PropertyHasChanged("GetStartedDone4");
                }
			}
		}
		#endregion

		#region System.Object overrides

		/// <summary>
		/// Copies each broken rule into a fresh list, so the caller can keep or change the list
		/// without touching BrokenRulesCollection. With no broken rules the result is an empty
		/// list, not null.
		/// </summary>
		public virtual List<global::Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
            List<global::Csla.Validation.BrokenRule> l = new List<global::Csla.Validation.BrokenRule>();

            foreach (global::Csla.Validation.BrokenRule rule in BrokenRulesCollection)
            {
                l.Add(rule);
            }

            return l;
		}

		#endregion
		
		#region Business Rules
		
		/// <summary>
		/// Only forwards to DoAddCustomBusinessRules, so this class registers no rules of its own.
		/// Every validation rule checked by CheckRules comes from a subclass override.
		/// </summary>
		protected override void AddBusinessRules()
		{
		    DoAddCustomBusinessRules();
		}

        protected virtual void DoAddCustomBusinessRules()
        {
        }


        /// <summary>
        /// Verifies if the object has not been modified. So no need to save it.
        /// </summary>
        /// <returns>true if no need to save</returns>
        public bool NoNeedForSaving()
        {
            // The object becomes dirty through setters, CloneFrom and MarkAsDirty, and becomes
            // clean again through MarkAsClean.
            return (base.IsDirty == false);
        }


		#endregion

        #region Authorization Rules

        
        /// <summary>
        /// Empty, so no per-property authorization rules are registered. Access is decided only by
        /// the Can* methods below.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }


        /// <summary>
        /// Each Can* method returns true here. Save and DeleteCompanyPreferences consult them, so
        /// overriding one in a subclass is the way to make a save or delete fail with a
        /// SecurityException.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return true;
        }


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
        
        #region Id Value
        
        /// <summary>
        /// Gives CSLA the database id as this object's identity value. Every new object returns 0
        /// until the insert assigns the generated id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _CompanyPreferencesId;
        }

        #endregion

        #region Static Factory Methods


        /// <summary>
        /// Deletes by id without loading the object. The permission check goes through
        /// CompanyPreferences.SecurityInstance instead of an instance, and the data portal routes
        /// the Criteria to DataPortal_Delete.
        /// </summary>
        public static void DeleteCompanyPreferences(int id)
        {
            if (!CompanyPreferences.SecurityInstance.CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove CompanyPreferences");
            DataPortal.Delete(new Criteria(id));
        }

        #endregion

        #region Save Overrides



        /// <summary>
        /// Checks run in the order delete, add, edit. CanEditObject is checked on every save, so
        /// even a new or deleted object needs edit permission. Any refusal throws before
        /// GenDoBeforeSave, so the hooks never see a refused save.
        /// </summary>
        public override CompanyPreferences Save()
        {
        
            if (IsDeleted &&  ! CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            }

            if(IsNew && ! CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add a resource");
            }

            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource");
            }

            // Runs on the calling side, against this instance, before the data portal is involved.
            this.GenDoBeforeSave();

            try
            {
                // The base save may return a different instance from this one. That is why the
                // after hook runs on retVal, and why callers must keep using the returned object.
                CompanyPreferences retVal = base.Save(); //because this is after
                retVal.GenDoAfterSave();
                return retVal;
            }
            catch (ValidationException ex)
            {
                // CSLA's base save throws ValidationException when the object is invalid. Storing
                // this object in ex.Data lets a handler find the object that failed. The bare
                // throw keeps the original stack trace, and GenDoAfterSave is skipped.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }


        /// <summary>
        /// The Gen* wrappers are what Save calls. They forward to DoBeforeSave and DoAfterSave,
        /// which are empty here so that subclasses can add client-side steps.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
        }

        internal virtual void DoAfterSave()
        {
        }

        #endregion
    
		#region CloneFrom

        /// <summary>
        /// This public overload always runs DoCustomCloneFrom.
        /// </summary>
        public virtual void CloneFrom(CompanyPreferences source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Clone from another  CompanyPreferences.
        /// Overridable, to be able to add custom functionality
        /// </summary>
        /// <param name="source">the other CompanyPreferences</param>
        /// <param name="doCustomCloneFrom">whether or not to call the DoCustomCloneFrom method at the end</param>
        protected virtual void CloneFrom(CompanyPreferences source, bool doCustomCloneFrom)
		{

			// Writes the backing fields directly and skips the setters, so no PropertyChanged
			// events or per-property rule checks fire. CompanyPreferencesId and Timestamp are not
			// copied, so this object keeps its own database identity and row version.
			_AllowNegativeInventory = source._AllowNegativeInventory;
			_ShowSublocation = source._ShowSublocation;
			_ShowUom = source._ShowUom;
			_ShowVendorProductsOnly = source._ShowVendorProductsOnly;
			_ChargeTaxes = source._ChargeTaxes;
			_ShowSecondaryTax = source._ShowSecondaryTax;
			_ShowItemTax = source._ShowItemTax;
			_CurrencyId = source._CurrencyId;
			_LengthUomType = source._LengthUomType;
			_WeightUomType = source._WeightUomType;
			_HasShownStartupQuestionnaire = source._HasShownStartupQuestionnaire;
			_RequireLoginForOneUser = source._RequireLoginForOneUser;
			_PrintSalesPerPageFooter = source._PrintSalesPerPageFooter;
			_PrintSalesEndOfDocFooter = source._PrintSalesEndOfDocFooter;
			_AutoBackupEveryXDays = source._AutoBackupEveryXDays;
			_AutoBackupKeepUpToXDays = source._AutoBackupKeepUpToXDays;
			_ShowDescription = source._ShowDescription;
			_PrintPurchasingPerPageFooter = source._PrintPurchasingPerPageFooter;
			_PrintPurchasingEndOfDocFooter = source._PrintPurchasingEndOfDocFooter;
			_PrintInventoryPerPageFooter = source._PrintInventoryPerPageFooter;
			_PrintInventoryEndOfDocFooter = source._PrintInventoryEndOfDocFooter;
			_AutoBackupDirectory = source._AutoBackupDirectory;
			_PrintTemplateId = source._PrintTemplateId;
			_GetStartedDone2 = source._GetStartedDone2;
			_GetStartedDone3 = source._GetStartedDone3;
			_GetStartedDone4 = source._GetStartedDone4;

			// Marks the object dirty unconditionally, even when every copied value already
			// matched. This makes the update path send its command on the next save.
			MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            // Validation runs last so that the rules also see any values set by DoCustomCloneFrom.
            ValidationRules.CheckRules();
		}

        /// <summary>
        /// Update own data with values from other red CompanyPreferences
        /// </summary>
        /// <param name="other">Object to get the data from</param>
        protected void UpdateAllDataFrom(CompanyPreferences other)
        {
            // Unlike CloneFrom, this also takes the id and timestamp, which turns this object into
            // a copy of the same row. It neither marks the object dirty nor rechecks rules, so the
            // dirty and valid state stay as they were.
            _CompanyPreferencesId = other._CompanyPreferencesId;
            // The timestamp array is cloned so the two objects do not share one buffer, which
            // ReadOwnData would otherwise fill for both. A null timestamp stays null.
            _Timestamp = (byte[])((other._Timestamp == null) ? null : other._Timestamp.Clone());
            
			// Strings are copied by reference, which is enough because .NET strings are immutable.
			_AllowNegativeInventory = other._AllowNegativeInventory;
			_ShowSublocation = other._ShowSublocation;
			_ShowUom = other._ShowUom;
			_ShowVendorProductsOnly = other._ShowVendorProductsOnly;
			_ChargeTaxes = other._ChargeTaxes;
			_ShowSecondaryTax = other._ShowSecondaryTax;
			_ShowItemTax = other._ShowItemTax;
			_CurrencyId = other._CurrencyId;
			_LengthUomType = other._LengthUomType;
			_WeightUomType = other._WeightUomType;
			_HasShownStartupQuestionnaire = other._HasShownStartupQuestionnaire;
			_RequireLoginForOneUser = other._RequireLoginForOneUser;
			_PrintSalesPerPageFooter = other._PrintSalesPerPageFooter;
			_PrintSalesEndOfDocFooter = other._PrintSalesEndOfDocFooter;
			_AutoBackupEveryXDays = other._AutoBackupEveryXDays;
			_AutoBackupKeepUpToXDays = other._AutoBackupKeepUpToXDays;
			_ShowDescription = other._ShowDescription;
			_PrintPurchasingPerPageFooter = other._PrintPurchasingPerPageFooter;
			_PrintPurchasingEndOfDocFooter = other._PrintPurchasingEndOfDocFooter;
			_PrintInventoryPerPageFooter = other._PrintInventoryPerPageFooter;
			_PrintInventoryEndOfDocFooter = other._PrintInventoryEndOfDocFooter;
			_AutoBackupDirectory = other._AutoBackupDirectory;
			_PrintTemplateId = other._PrintTemplateId;
			_GetStartedDone2 = other._GetStartedDone2;
			_GetStartedDone3 = other._GetStartedDone3;
			_GetStartedDone4 = other._GetStartedDone4;
        }


        /// <summary>
        /// Placeholder for custom CloneFrom implementation
        /// </summary>
        /// <param name="source"></param>
        internal virtual void DoCustomCloneFrom(CompanyPreferences source)
        {
        }
		#endregion
		
		#region AddPropertyChangedHandler
		/// <summary>
		/// Attaches whatever handler DoGetPropertyChangedEventHandler returns; with the default
		/// null, nothing is attached. It runs from the constructor and again from OnDeserialized.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				PropertyChanged += handler;
			}
		}



		/// <summary>
		/// Secret trick to have a place to add the PropertyChanged event handler
		/// </summary>
		/// <returns>Returns PropertyChangedEventHandler</returns>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
		    // Returning null means no handler. A subclass returns its handler here to have it
		    // attached at construction and after deserialization.
		    return null;
		}



		#endregion
	
		#region Constructors
		
		
		/// <summary>
		/// The order matters: defaults are set first, then the handler is attached, then rules run,
		/// so validation sees the default values. SetStaticDefaultValues writes fields directly, so
		/// it raises no PropertyChanged and calls no MarkDirty.
		/// </summary>
		protected GenCompanyPreferences() : base()
		{
		    SetStaticDefaultValues();
		    AddPropertyChangedHandler();
		    ValidationRules.CheckRules();
		}

		/// <summary>
		/// Called after deserialisation.
		/// </summary>
		/// <param name="context"></param>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization does not run the constructor, so the handler has to be attached
			// again here.
			AddPropertyChangedHandler();
		}

		/// <summary>
		/// Sets database default values to all members
		/// </summary>
        protected virtual void SetStaticDefaultValues() 
        {
            // Only four values differ from the field initializers: 1 day between backups, 30 days
            // kept, descriptions shown, and print template 1. The other assignments restate the
            // initializers.
            _PrintSalesPerPageFooter = "";
            _PrintSalesEndOfDocFooter = "";
            _AutoBackupEveryXDays = 1;
            _AutoBackupKeepUpToXDays = 30;
            _ShowDescription = true;
            _PrintPurchasingPerPageFooter = "";
            _PrintPurchasingEndOfDocFooter = "";
            _PrintInventoryPerPageFooter = "";
            _PrintInventoryEndOfDocFooter = "";
            _AutoBackupDirectory = "";
            _PrintTemplateId = 1;
            _GetStartedDone2 = false;
            _GetStartedDone3 = false;
            _GetStartedDone4 = false;
        }


        /// <summary>
        /// Intended for external classes to be able to mark a BO as dirty
        /// </summary>
        public void MarkAsDirty()
        {
            // Lets outside code force the update command to run for unchanged data, because
            // DataPortal_UpdateBody skips the command when the object is not dirty.
            MarkDirty();
        }

        /// <summary>
        /// Intended for external classes to be able to mark a BO as clean
        /// </summary>
        public void MarkAsClean()
        {
            // Setting the flag around MarkClean makes the override below skip
            // OnUnknownPropertyChanged while MarkClean runs, so bound controls are not told that
            // every property changed. The flag is reset afterwards.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        /// <summary>
        /// Instance flag read only by OnUnknownPropertyChanged. It is true only while MarkAsClean
        /// is running.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;
        /// <summary>
        /// Supresses the unknown property changed.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }
		#endregion
		
		
		#region Old data portal calls

        /// <summary>
        /// Returns the SqlErrorParser for this class.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Fetch, insert, update and delete each call this to turn a SqlException into the
            // exception they throw. Overriding it changes error translation for all four.
            return SqlErrorParser.PublicInstance;
        }



        /// <summary>
        /// Performs server-side code before the save operation (insert or update)
        /// </summary>
        /// <param name="cn">Database connection</param>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }



        /// <summary>
        /// Performs server-side code after the save operation (insert or update)
        /// </summary>
        /// <param name="cn">Database connection</param>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }


		
		/// <summary>
		/// RunLocal makes CSLA run this on the calling machine instead of an application server.
		/// The constructor has already applied the static defaults, so DoSetDefaultValues adds
		/// further defaults before rules are checked.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{

		        DoSetDefaultValues();
            
            ValidationRules.CheckRules();
		}

        /// <summary>
        /// Public and empty. A subclass override runs only during create, after the constructor's
        /// static defaults.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {

        }
		
				
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
		    try
		    {
		        DataPortal_FetchBody(criteria);
		    }
		    catch (Exception ex)
		    {
                // A ServerReturnedException from inner code passes through unchanged, so it is not
                // wrapped twice. A SqlException goes to the parser, which returns the exception to
                // throw. Anything else is wrapped, keeping its message and the original exception
                // as the inner exception.
                if (ex is ServerReturnedException) throw;

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
		    }

            // Reached only when the read succeeded, so broken rules are rechecked against the
            // values just loaded.
            ValidationRules.CheckRules();
		}
		
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
		    // The manager supplies the connection and is disposed when the block ends. The
		    // two-argument overload takes the connection as a parameter, so it can also be called
		    // with a connection obtained elsewhere.
		    using (ConnectionManager mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
		}

        /// <summary>
        /// Column names must match the result set of the retrieve procedure. Each field is written
        /// directly, skipping the setters, so loading raises no PropertyChanged and marks nothing
        /// dirty.
        /// </summary>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _CompanyPreferencesId = dr.GetInt32("CompanyPreferencesId");
            // Copies up to 8 bytes from offset 0 of the Timestamp column into the existing buffer
            // instead of allocating a new one, so the buffer must hold at least 8 bytes.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _AllowNegativeInventory = dr.GetBoolean("AllowNegativeInventory");
            _ShowSublocation = dr.GetBoolean("ShowSublocation");
            _ShowUom = dr.GetBoolean("ShowUom");
            _ShowVendorProductsOnly = dr.GetBoolean("ShowVendorProductsOnly");
            _ChargeTaxes = dr.GetBoolean("ChargeTaxes");
            _ShowSecondaryTax = dr.GetBoolean("ShowSecondaryTax");
            _ShowItemTax = dr.GetBoolean("ShowItemTax");
            _CurrencyId = dr.GetInt32("CurrencyId");
            _LengthUomType = dr.GetInt32("LengthUomType");
            _WeightUomType = dr.GetInt32("WeightUomType");
            _HasShownStartupQuestionnaire = dr.GetBoolean("HasShownStartupQuestionnaire");
            _RequireLoginForOneUser = dr.GetBoolean("RequireLoginForOneUser");
            _PrintSalesPerPageFooter = dr.GetString("PrintSalesPerPageFooter");
            _PrintSalesEndOfDocFooter = dr.GetString("PrintSalesEndOfDocFooter");
            _AutoBackupEveryXDays = dr.GetInt32("AutoBackupEveryXDays");
            _AutoBackupKeepUpToXDays = dr.GetInt32("AutoBackupKeepUpToXDays");
            _ShowDescription = dr.GetBoolean("ShowDescription");
            _PrintPurchasingPerPageFooter = dr.GetString("PrintPurchasingPerPageFooter");
            _PrintPurchasingEndOfDocFooter = dr.GetString("PrintPurchasingEndOfDocFooter");
            _PrintInventoryPerPageFooter = dr.GetString("PrintInventoryPerPageFooter");
            _PrintInventoryEndOfDocFooter = dr.GetString("PrintInventoryEndOfDocFooter");
            _AutoBackupDirectory = dr.GetString("AutoBackupDirectory");
            _PrintTemplateId = dr.GetInt32("PrintTemplateId");
            _GetStartedDone2 = dr.GetBoolean("GetStartedDone2");
            _GetStartedDone3 = dr.GetBoolean("GetStartedDone3");
            _GetStartedDone4 = dr.GetBoolean("GetStartedDone4");
        }

		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
		    using (SqlCommand cm = cn.CreateCommand())
		    {
		        cm.CommandType = CommandType.StoredProcedure;
		        cm.CommandText = "GLOBAL_CompanyPreferences_Retrieve";

		        // The id comes from the criteria, not from a field, because the data portal
		        // fetches into a freshly created object whose id is still 0.
		        cm.Parameters.AddWithValue("@CompanyPreferencesId", criteria.Id);
		        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
		        {
		            // A single Read call positions the reader on the first row, and ReadOwnData
		            // takes its columns from that row.
		            dr.Read();
                    ReadOwnData(dr);
		        }
		    }
		}
		
		/// <summary>
		/// CSLA runs this method inside a System.Transactions TransactionScope. An exception
		/// anywhere in the insert, including in the server hooks, leaves the scope uncompleted and
		/// rolls back the enlisted work.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
		    try
		    {
		        DataPortal_InsertBody();
		    }
            catch (Exception ex)
            {
                // Same translation as in DataPortal_Fetch: pass ServerReturnedException through,
                // parse a SqlException, and wrap anything else.
                if (ex is ServerReturnedException) throw;

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
		}
		
		protected virtual void DataPortal_InsertBody()
		{
		    using (ConnectionManager mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
                DataPortal_InsertBody(cn);
            }

		}
		
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{

            // Runs before the command is built, so any field values the hook sets are the ones
            // sent.
            DoBeforeSaveServer(cn); // Calls back the DoBeforeSaveServer method

            using (SqlCommand cm = cn.CreateCommand())
            {
		        //Parameters handled here
		        //

		        cm.CommandType = CommandType.StoredProcedure;
		        // Each input parameter is paired with a UsageTracker.QueueUpField call under the
		        // procedure's name. The parameter gets the field and the tracker gets the
		        // property, which hold the same value because the getters return the fields.
		        cm.CommandText = "GLOBAL_CompanyPreferences_Create";
		        
		        cm.Parameters.AddWithValue("@AllowNegativeInventory", _AllowNegativeInventory);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@AllowNegativeInventory", AllowNegativeInventory);
		        cm.Parameters.AddWithValue("@ShowSublocation", _ShowSublocation);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ShowSublocation", ShowSublocation);
		        cm.Parameters.AddWithValue("@ShowUom", _ShowUom);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ShowUom", ShowUom);
		        cm.Parameters.AddWithValue("@ShowVendorProductsOnly", _ShowVendorProductsOnly);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ShowVendorProductsOnly", ShowVendorProductsOnly);
		        cm.Parameters.AddWithValue("@ChargeTaxes", _ChargeTaxes);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ChargeTaxes", ChargeTaxes);
		        cm.Parameters.AddWithValue("@ShowSecondaryTax", _ShowSecondaryTax);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ShowSecondaryTax", ShowSecondaryTax);
		        cm.Parameters.AddWithValue("@ShowItemTax", _ShowItemTax);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ShowItemTax", ShowItemTax);
		        cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@CurrencyId", CurrencyId);
		        cm.Parameters.AddWithValue("@LengthUomType", _LengthUomType);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@LengthUomType", LengthUomType);
		        cm.Parameters.AddWithValue("@WeightUomType", _WeightUomType);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@WeightUomType", WeightUomType);
		        cm.Parameters.AddWithValue("@HasShownStartupQuestionnaire", _HasShownStartupQuestionnaire);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@HasShownStartupQuestionnaire", HasShownStartupQuestionnaire);
		        cm.Parameters.AddWithValue("@RequireLoginForOneUser", _RequireLoginForOneUser);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@RequireLoginForOneUser", RequireLoginForOneUser);
		        cm.Parameters.AddWithValue("@PrintSalesPerPageFooter", _PrintSalesPerPageFooter);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintSalesPerPageFooter", PrintSalesPerPageFooter);
		        cm.Parameters.AddWithValue("@PrintSalesEndOfDocFooter", _PrintSalesEndOfDocFooter);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintSalesEndOfDocFooter", PrintSalesEndOfDocFooter);
		        cm.Parameters.AddWithValue("@AutoBackupEveryXDays", _AutoBackupEveryXDays);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@AutoBackupEveryXDays", AutoBackupEveryXDays);
		        cm.Parameters.AddWithValue("@AutoBackupKeepUpToXDays", _AutoBackupKeepUpToXDays);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@AutoBackupKeepUpToXDays", AutoBackupKeepUpToXDays);
		        cm.Parameters.AddWithValue("@ShowDescription", _ShowDescription);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@ShowDescription", ShowDescription);
		        cm.Parameters.AddWithValue("@PrintPurchasingPerPageFooter", _PrintPurchasingPerPageFooter);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintPurchasingPerPageFooter", PrintPurchasingPerPageFooter);
		        cm.Parameters.AddWithValue("@PrintPurchasingEndOfDocFooter", _PrintPurchasingEndOfDocFooter);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintPurchasingEndOfDocFooter", PrintPurchasingEndOfDocFooter);
		        cm.Parameters.AddWithValue("@PrintInventoryPerPageFooter", _PrintInventoryPerPageFooter);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintInventoryPerPageFooter", PrintInventoryPerPageFooter);
		        cm.Parameters.AddWithValue("@PrintInventoryEndOfDocFooter", _PrintInventoryEndOfDocFooter);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintInventoryEndOfDocFooter", PrintInventoryEndOfDocFooter);
		        cm.Parameters.AddWithValue("@AutoBackupDirectory", _AutoBackupDirectory);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@AutoBackupDirectory", AutoBackupDirectory);
		        cm.Parameters.AddWithValue("@PrintTemplateId", _PrintTemplateId);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@PrintTemplateId", PrintTemplateId);
		        cm.Parameters.AddWithValue("@GetStartedDone2", _GetStartedDone2);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@GetStartedDone2", GetStartedDone2);
		        cm.Parameters.AddWithValue("@GetStartedDone3", _GetStartedDone3);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@GetStartedDone3", GetStartedDone3);
		        cm.Parameters.AddWithValue("@GetStartedDone4", _GetStartedDone4);
                UsageTracker.Instance.QueueUpField("GLOBAL_CompanyPreferences_Create", "@GetStartedDone4", GetStartedDone4);

		        
                
		        // Two output parameters come after all the inputs: @newId as int and @newTimestamp
		        // as a SQL timestamp. Their values are read only after ExecuteNonQuery returns.
		        SqlParameter param;
		        
		        // Output Parameters
		        //
		        param = new SqlParameter("@newId", SqlDbType.Int);
		        param.Direction = ParameterDirection.Output;
		        cm.Parameters.Add(param);
		        
		        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
		        param.Direction = ParameterDirection.Output;
		        cm.Parameters.Add(param);

                cm.ExecuteNonQuery();

                // The generated id and row version replace the fields. After the insert, the
                // object identifies the new row, and a later update sends the matching timestamp.
                _CompanyPreferencesId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = ((byte[])cm.Parameters["@newTimestamp"].Value);
            }

            // Runs only after the insert succeeded, on the same connection and inside the same
            // transaction scope.
            DoAfterSaveServer(cn); // Calls back the DoAfterSaveServer method

		}
		
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
		    try
		    {
                DataPortal_UpdateBody();
		    }
            catch (Exception ex)
            {
                // Unlike fetch, insert and delete, update also lets DataPortalException pass
                // through unchanged, along with ServerReturnedException.
                if (ex is ServerReturnedException || ex is DataPortalException) throw;

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
		}
		
		protected virtual void DataPortal_UpdateBody()
		{
		    using (ConnectionManager mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
                DataPortal_UpdateBody(cn);
            }

		}
		
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
            // The before hook runs even when nothing changed, and it runs before the IsDirty
            // check. A hook that marks the object dirty, for example through a setter or
            // MarkAsDirty, therefore causes the update command to run.
            DoBeforeSaveServer(cn); // Calls back the DoBeforeSaveServer method

            // A clean object sends no command and keeps its timestamp, but DoAfterSaveServer still
            // runs.
            if (base.IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
		        	//Parameters handled here
		        	//
		        	cm.CommandType = CommandType.StoredProcedure;
		        	// This procedure name starts with an underscore, unlike the create, retrieve
		        	// and delete procedures, and must match the database exactly.
		        	cm.CommandText = "_GLOBAL_CompanyPreferences_Update";
		        	
		        		        	
		        	// The id and the current timestamp go first, followed by the same preference
		        	// parameters as the create call.
		        	cm.Parameters.AddWithValue("@CompanyPreferencesId", _CompanyPreferencesId);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@CompanyPreferencesId", CompanyPreferencesId);
		        	cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@Timestamp", Timestamp);
		        	cm.Parameters.AddWithValue("@AllowNegativeInventory", _AllowNegativeInventory);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AllowNegativeInventory", AllowNegativeInventory);
		        	cm.Parameters.AddWithValue("@ShowSublocation", _ShowSublocation);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowSublocation", ShowSublocation);
		        	cm.Parameters.AddWithValue("@ShowUom", _ShowUom);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowUom", ShowUom);
		        	cm.Parameters.AddWithValue("@ShowVendorProductsOnly", _ShowVendorProductsOnly);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowVendorProductsOnly", ShowVendorProductsOnly);
		        	cm.Parameters.AddWithValue("@ChargeTaxes", _ChargeTaxes);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ChargeTaxes", ChargeTaxes);
		        	cm.Parameters.AddWithValue("@ShowSecondaryTax", _ShowSecondaryTax);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowSecondaryTax", ShowSecondaryTax);
		        	cm.Parameters.AddWithValue("@ShowItemTax", _ShowItemTax);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowItemTax", ShowItemTax);
		        	cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@CurrencyId", CurrencyId);
		        	cm.Parameters.AddWithValue("@LengthUomType", _LengthUomType);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@LengthUomType", LengthUomType);
		        	cm.Parameters.AddWithValue("@WeightUomType", _WeightUomType);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@WeightUomType", WeightUomType);
		        	cm.Parameters.AddWithValue("@HasShownStartupQuestionnaire", _HasShownStartupQuestionnaire);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@HasShownStartupQuestionnaire", HasShownStartupQuestionnaire);
		        	cm.Parameters.AddWithValue("@RequireLoginForOneUser", _RequireLoginForOneUser);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@RequireLoginForOneUser", RequireLoginForOneUser);
		        	cm.Parameters.AddWithValue("@PrintSalesPerPageFooter", _PrintSalesPerPageFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintSalesPerPageFooter", PrintSalesPerPageFooter);
		        	cm.Parameters.AddWithValue("@PrintSalesEndOfDocFooter", _PrintSalesEndOfDocFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintSalesEndOfDocFooter", PrintSalesEndOfDocFooter);
		        	cm.Parameters.AddWithValue("@AutoBackupEveryXDays", _AutoBackupEveryXDays);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AutoBackupEveryXDays", AutoBackupEveryXDays);
		        	cm.Parameters.AddWithValue("@AutoBackupKeepUpToXDays", _AutoBackupKeepUpToXDays);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AutoBackupKeepUpToXDays", AutoBackupKeepUpToXDays);
		        	cm.Parameters.AddWithValue("@ShowDescription", _ShowDescription);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@ShowDescription", ShowDescription);
		        	cm.Parameters.AddWithValue("@PrintPurchasingPerPageFooter", _PrintPurchasingPerPageFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintPurchasingPerPageFooter", PrintPurchasingPerPageFooter);
		        	cm.Parameters.AddWithValue("@PrintPurchasingEndOfDocFooter", _PrintPurchasingEndOfDocFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintPurchasingEndOfDocFooter", PrintPurchasingEndOfDocFooter);
		        	cm.Parameters.AddWithValue("@PrintInventoryPerPageFooter", _PrintInventoryPerPageFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintInventoryPerPageFooter", PrintInventoryPerPageFooter);
		        	cm.Parameters.AddWithValue("@PrintInventoryEndOfDocFooter", _PrintInventoryEndOfDocFooter);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintInventoryEndOfDocFooter", PrintInventoryEndOfDocFooter);
		        	cm.Parameters.AddWithValue("@AutoBackupDirectory", _AutoBackupDirectory);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@AutoBackupDirectory", AutoBackupDirectory);
		        	cm.Parameters.AddWithValue("@PrintTemplateId", _PrintTemplateId);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@PrintTemplateId", PrintTemplateId);
		        	cm.Parameters.AddWithValue("@GetStartedDone2", _GetStartedDone2);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@GetStartedDone2", GetStartedDone2);
		        	cm.Parameters.AddWithValue("@GetStartedDone3", _GetStartedDone3);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@GetStartedDone3", GetStartedDone3);
		        	cm.Parameters.AddWithValue("@GetStartedDone4", _GetStartedDone4);
                    UsageTracker.Instance.QueueUpField("_GLOBAL_CompanyPreferences_Update", "@GetStartedDone4", GetStartedDone4);

		        	
		        	
		        	SqlParameter param;
		        	
		        	// Output Parameters
		        	//
		        	param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
		        	param.Direction = ParameterDirection.Output;
		        	cm.Parameters.Add(param);
                    
		            cm.ExecuteNonQuery();

                    // Replacing the timestamp with the returned value means the next update sends
                    // the row version the database produced for this write.
                    _Timestamp = ((byte[])cm.Parameters["@newTimestamp"].Value);
                }
            }

            DoAfterSaveServer(cn); // Calls back the DoAfterSaveServer method
		}
		
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deleting a loaded object reuses the criteria-based delete with the object's own id.
			DataPortal_Delete(new Criteria(_CompanyPreferencesId));
		}
		
		/// <summary>
		/// Both delete entry points carry the TransactionScope attribute, so a direct delete and a
		/// self delete each run in a transaction scope.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
		    try
		    {
		        DataPortal_DeleteBody(criteria);
		    }
            catch (Exception ex)
            {
                // Same translation as in the other portal methods: pass ServerReturnedException
                // through, parse a SqlException, and wrap anything else.
                if (ex is ServerReturnedException) throw;

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
		}
		
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
		    using (ConnectionManager mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
		}
		
		/// <summary>
		/// No server hooks run for delete, unlike insert and update. The row is removed by id
		/// through the delete procedure.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_CompanyPreferences_Delete";
                
                cm.Parameters
                  .AddWithValue("@CompanyPreferencesId", criteria.Id);
                  
                cm.ExecuteNonQuery();
            }
		}
		
		#endregion

		#region Logger

		/// <summary>
		/// Static log4net logger named after the CompanyPreferences type and shared by all
		/// instances.
		/// </summary>
		[NonSerialized()]
		protected static readonly log4net.ILog log
			= log4net.LogManager.GetLogger(typeof(CompanyPreferences));
		#endregion
		
		
		#region Criteria
		
		/// <summary>
		/// Carries the id for fetch and delete through the data portal. It is serializable so it
		/// can be sent to an application server.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{                    
		    protected int _id;
            public int Id
            {
                get
                {
                    return _id;
                }
            }
		    
			/// <summary>
			/// Passing typeof(CompanyPreferences) to CriteriaBase tells the data portal which type
			/// to create and dispatch to, so a fetch yields a CompanyPreferences rather than this
			/// base class.
			/// </summary>
			public Criteria(int id) : base(typeof(CompanyPreferences))
			{     
				_id = id;
			}
		}
		
		#endregion
	}


}
