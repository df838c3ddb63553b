/*
 * Represents one row of a product at a location, with a product id, a location id and an optional
 * quantity, as a CSLA child object. Each instance takes a distinct negative id from a shared
 * static counter at construction, and GetIdValue reports that id. A database row comes in through
 * the NullableDataReader constructor, which loads the fields and marks the object old. Item name
 * and description are not stored but looked up from ItemCacheListManager by ProdId, which is why
 * changing ProdId also raises changes for them.
 */
using Csla;
using System.Data;
using System.Data.SqlClient;
using System;
using Csla.Data;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla.Validation;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// ItemLocation (editable child object).<br/>
	/// This is a generated base class of <see cref="ItemLocation"/> business object.
	/// </summary>
	/// <remarks>
	/// This class is an item of <see cref="ItemLocationList"/> collection.
	/// </remarks>
	[Serializable()]
	public class GenItemLocation : RenrenexBusinessBase<ItemLocation>, IRenrenexBusinessBase, IObjectWithItem {

		#region Property Declaration

		protected int _ProdId = default(int);
		protected int _LocationId = default(int);
		protected decimal? _Quantity = default(decimal?);

		#endregion

		#region Constructor, Method and Destructor

        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ItemLocation));

        /// <summary>
        /// Shared by all instances, this is the next id to hand out, counting down from -1, so ids
        /// from this counter are never positive.
        /// </summary>
        static int _lastId = -1;
        static object _lastLockObject = new Object();
        int _myId = -1;
        int SetNewId() {
            int returnValue;
            // The read, the decrement and any wrap all happen inside the TimedLock scope on the
            // one shared _lastLockObject.
            using (TimedLock.Lock(_lastLockObject)) {
                returnValue = _lastId--;
                // When returnValue is int.MinValue, the post-decrement has wrapped _lastId to
                // int.MaxValue. Resetting both to -1 keeps the ids negative; for example,
                // int.MinValue is handed out as -1 instead.
                if (returnValue == int.MinValue) {
                    returnValue = -1;
                    _lastId = -1;
                }
                _myId = returnValue;
                return _myId;
        	}
		}
		
		protected GenItemLocation() {
            int newId = SetNewId();
			MarkAsChild();
            SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

        /// <summary>
        /// Order matters here. The id and child flag are set first, static defaults next, then
        /// Fetch overwrites the fields from the row, and the rules run last against the loaded
        /// values.
        /// </summary>
        protected GenItemLocation(NullableDataReader dr) {
            int newId = SetNewId();
			MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }

        protected virtual void SetStaticDefaultValues() { }
		

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }

        /// <summary>
        /// RunLocal keeps this create on the calling side rather than the data portal server.
        /// Defaults are applied before the rules run, so the first check sees them.
        /// </summary>
        [RunLocal]
		protected override void DataPortal_Create() {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
		}
		
		public virtual void DoSetDefaultValues() { }
		
		/// <summary>
		/// Fields are written directly, so no change is raised. MarkOld then flags the object as
		/// existing and not dirty, so a freshly loaded row does not look like a new insert.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr) {
        	this._ProdId = dr.GetInt32("ProdId");
        	this._LocationId = dr.GetInt32("LocationId");
        	this._Quantity = dr.GetNullableDecimal("Quantity");
			
        	MarkOld();
            ValidationRules.CheckRules();
		}
		#endregion

		#region Property Value Getting and Setting

		/// <summary>
		/// Gets and sets the value.
		/// </summary>
        public virtual int ProdId {
            get { return _ProdId; }
            // ItemName and ItemDescription are computed from ProdId, so the change is announced
            // for them as well.
            set {
                if (_ProdId != value) {
                    _ProdId = value;
                    PropertyHasChanged("ProdId");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        }

		/// <summary>
		/// Gets and sets the value.
		/// </summary>
        public virtual int LocationId {
            get { return _LocationId; }
            set {
                if (_LocationId != value) {
                    _LocationId = value;
                    PropertyHasChanged("LocationId");
                }
            }
        }

		/// <summary>
		/// Gets and sets the value.
		/// </summary>
        public virtual decimal? Quantity {
            get { return _Quantity; }
            set {
                if (_Quantity != value) {
                    _Quantity = value;
                    PropertyHasChanged("Quantity");
                }
            }
        }

        public string ItemName { get { return ItemCacheListManager.Instance.GetItemName(ProdId); } }

        public virtual string ItemDescription {
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }
		
		#endregion
		
		#region Other Logics

        public virtual List<BrokenRule> GetFullBrokenRules() {
            List<BrokenRule> returnValue = new List<BrokenRule>();
            foreach (BrokenRule br in base.BrokenRulesCollection) { returnValue.Add(br); }
            return returnValue;
        }

		protected override void AddBusinessRules() {
			// Quantity is checked with precision 38 and scale 4. ProdId carries both an
			// item-required and a prod-id-required rule, and derived types add their own rules
			// through DoAddCustomBusinessRules.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 38, 4));
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
			ValidationRules.AddRule(CommonValidationRules.LocationRequired, "LocationId");
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");
			DoAddCustomBusinessRules();
		}
		
		protected virtual void DoAddCustomBusinessRules() { }
		
        public bool NoNeedForSaving() {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
		
		protected override void AddAuthorizationRules() { }
		
		#endregion

        #region Authorization Rules

        /// <summary>
        /// Each of these returns true here; a derived type can override one to deny that action.
        /// </summary>
        public virtual bool CanAddObject() {
            bool result = true;
            return result;
        }

        public virtual bool CanGetObject() {
            bool result = true;
            return result;
        }

        public virtual bool CanDeleteObject() {
			bool result = true;
            return result;
        }

        public virtual bool CanEditObject() {
			bool result = true;
            return result;
        }

        #endregion

        #region IEditableBusinessObject Members

        protected override object GetIdValue() {
            return _myId;
        }

		/// <summary>
		/// Copies the three fields straight across without PropertyHasChanged, so rules are not
		/// rechecked here. This object keeps its own _myId, and MarkDirty makes the copy count as
		/// changed.
		/// </summary>
		public void CloneFrom(ItemLocation source) {
        	this._ProdId = source._ProdId;
        	this._LocationId = source._LocationId;
        	this._Quantity = source._Quantity;
			
            MarkDirty();
        }

		#endregion
	}
}
