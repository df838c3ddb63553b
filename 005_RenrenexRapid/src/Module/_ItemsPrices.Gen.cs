using System;
using System.Collections.Generic;
using System.Linq;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is a generated base class of <see cref="ItemsPrices"/> business object.
	/// </summary>
	/// <remarks>
	/// This class is an item of <see cref="ItemsPricesList"/> collection.
	/// </remarks>
[Serializable]
	public class GenItemsPrices : RenrenexBusinessBase<ItemsPrices>, Base.IRenrenexBusinessBase, IObjectWithItem
	{
		#region Business Properties and Methods

		protected int _ProdId;
		/// <summary>
		/// Gets or sets the Prod Id.
		/// </summary>
		/// <value>The Prod Id.</value>
		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				// The change events fire only on a real change, which keeps the object from being
				// marked dirty by an unchanged assignment.
				if(_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
                    // ItemName and ItemDescription are read from ProdId, so bound views are told
                    // to refresh them as well.
                    PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

		protected int _PricingSchemeId;
		/// <summary>
		/// Gets or sets the Pricing Scheme Id.
		/// </summary>
		/// <value>The Pricing Scheme Id.</value>
		public virtual int PricingSchemeId
		{
			get { return _PricingSchemeId; }
			set
			{
				if(_PricingSchemeId != value)
				{
					_PricingSchemeId = value;
					PropertyHasChanged("PricingSchemeId");
				}
			}
		}
		
		
		protected int? _CurrencyId;
		/// <summary>
		/// Gets or sets the Currency Id.
		/// </summary>
		/// <value>The Currency Id.</value>
        public virtual int? CurrencyId
		{
			get { return _CurrencyId; }
			set
			{
				if(_CurrencyId != value)
				{
					_CurrencyId = value;
					PropertyHasChanged("CurrencyId");
				}
			}
		}
		

		/// <summary>
		/// Null means that no price is set for this item and scheme.
		/// </summary>
		protected decimal? _UnitPrice = null;
		/// <summary>
		/// Gets or sets the Unit Price.
		/// </summary>
		/// <value>The Unit Price.</value>
        public virtual decimal? UnitPrice
		{
			get { return _UnitPrice; }
			set
			{
				if(_UnitPrice != value)
				{
					_UnitPrice = value;
					PropertyHasChanged("UnitPrice");
				}
			}
		}

		public string ItemName
        {
            // This is looked up in the cache on every read and is not stored in the object.
            get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
        }

        public virtual string ItemDescription
        {
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }

		/// <summary>
		/// Gets a collection of unsuppressed rules. Each rule might include a 
		/// rule's broken rules if the rule has supressed its own broken rules.
		/// </summary>
		/// <returns>A collection of rules.</returns>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> fullRules = new List<BrokenRule>();
			foreach(var rule in BrokenRulesCollection)
				fullRules.Add(rule);
			return fullRules;
		}

		protected override void AddBusinessRules()
		{
			// UnitPrice must fit a decimal with 18 digits and 5 decimal places.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// This always throws when it is called on a child row.
		/// </summary>
		public bool NoNeedForSaving() { ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object."); return true; }

		protected override void AddAuthorizationRules()
		{
		}
		#endregion

		#region Factory Methods

		/// <summary>
		/// Factory method. Determines whether the current user can create a new ItemsPrices object.
		/// </summary>
		/// <returns><see langword="true"/> if the current user can create a new ItemsPrices object; otherwise, <see langword="false"/>.</returns>
		public virtual bool CanAddObject()
		{
            return true;
        }

		/// <summary>
		/// Factory method. Determines whether the current user can retrieve 
		/// the requested ItemsPrices object.
		/// </summary>
		/// <returns><see langword="true"/> if the current user can get a ItemsPrices object; otherwise, <see langword="false"/>.</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}

		/// <summary>
		/// Factory method. Determines whether the current user can delete a ItemsPrices object.
		/// </summary>
		/// <returns><see langword="true"/> if the current user can delete a ItemsPrices object; otherwise, <see langword="false"/>.</returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Factory method. Determines whether the current
		/// user can edit a ItemsPrices.
		/// </summary>
		/// <returns><see langword="true"/> if the current user can retrieve a ItemsPrices object; otherwise, <see langword="false"/>.</returns>
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}

		#endregion

		#region Reference Methods

		protected override object GetIdValue()
		{
			return _myId;
		}

		/// <summary>
		/// Local ids count down from -1, so they never clash with positive ids that come from the
		/// database.
		/// </summary>
		static int _lastId = -1;
		static object _lastLockObject = new object();

		private int SetNewId()
		{
			int ret_id;
			// The lock keeps two threads from taking the same id.
			using (Rapid.Base.TimedLock.Lock(_lastLockObject))
			{
				ret_id = _lastId--;
				// When the counter reaches int.MinValue it goes back to -1, so ids can repeat
				// after about two billion objects.
				if (ret_id == int.MinValue)
				{
					ret_id = -1;
					_lastId = -1;
				}
				_myId = ret_id;

				ret_id = _myId;
			}
			return ret_id;
		}
		private int _myId;

        /// <summary>
        /// Copies the values of the specified source business object into this object.
        /// </summary>
        /// <param name="source">Source business object to be cloned.</param>
        public void CloneFrom(ItemsPrices source)
        {
            //body of non-editable fields copy
			_ProdId = source._ProdId;
            _PricingSchemeId = source._PricingSchemeId;

            //body of editable fields copy
            _CurrencyId = source._CurrencyId;
            _UnitPrice = source._UnitPrice;

            // The copy writes the fields directly and raises no property events, so MarkDirty is
            // what flags the object for saving.
            MarkDirty();
            ValidationRules.CheckRules();
		}

		
		#endregion

		#region Common Factory Methods

		protected GenItemsPrices()
		{
			// Prevent direct creation
			SetNewId();
			// MarkAsChild means the object is saved through its parent list, not on its own.
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		protected GenItemsPrices(NullableDataReader dr)
		{
			// Prevent direct creation
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch runs after the defaults are set, so the loaded values replace them.
			Fetch(dr);
			ValidationRules.CheckRules();
		}

        protected virtual void SetStaticDefaultValues()
        {
        }
		#endregion

        #region Reflection Methods
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ItemsPrices));

        protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
            return SqlErrorParser.PublicInstance;
		}

		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues() { }

        /// <summary>
        /// Loads a <see cref="ItemsPrices"/> object from the given SafeDataReader.
        /// </summary>
        /// <param name="dr">The SafeDataReader to use.</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // value properties
			_ProdId = dr.GetInt32("ProdId");
            _PricingSchemeId = dr.GetInt32("PricingSchemeId");
			_CurrencyId = dr.GetNullableInt32("CurrencyId");
			_UnitPrice = dr.GetNullableDecimal("UnitPrice");

            // MarkOld makes a loaded row count as existing and unchanged.
            MarkOld();
            ValidationRules.CheckRules();
        }

		#endregion
	}
}
