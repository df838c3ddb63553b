using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: GenDashboardGraphCashOut

	/// <summary>
	///  This is a generated <see cref="GenDashboardGraphCashOut"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of the <see cref="GenDashboardGraphCashOut"/> collection are <see cref="DashboardGraphCashOut"/> objects.
	/// Instances of this class represent a single row from the database on the table/view named: DashboardGraphCashOut.
	/// </remarks>
	[Serializable()]
	public partial class GenDashboardGraphCashOut: RenrenexBusinessBase<DashboardGraphCashOut>, IRenrenexBusinessBase, IDashboardGraphListObject
	{
		#region Properties

		#region CashPercentage

		/// <summary>
		/// The logger is static, so it is never part of an instance's serialized state.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof (DashboardGraphCashOut));


		protected System.Nullable<int> _GroupNo;
		public virtual System.Nullable<int> GroupNo {
			get {
				return _GroupNo;
			}
			set {
			    // The inequality check keeps an assignment of the same value from marking the
			    // object dirty or raising a change notification.
			    if (_GroupNo != value)
				{
					_GroupNo = value;
					PropertyHasChanged("GroupNo");
				}
			}
		}


		protected System.Nullable<decimal> _Total;
		public virtual System.Nullable<decimal> Total {
			get {
				return _Total;
			}
			set {
			    // Same-value assignments are skipped, so rebinding an unchanged total leaves the
			    // object clean.
			    if (_Total != value)
				{
					_Total = value;
					PropertyHasChanged("Total");
				}
			}
		}

		
		/// <summary>
		/// Returns a new list, so callers can keep or change it without touching the live
		/// broken-rules collection.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> brokenRules = new List<Csla.Validation.BrokenRule>();
			foreach (var rule in BrokenRulesCollection)
			{
				brokenRules.Add(rule);
			}
            return brokenRules;
        }
		#endregion Custom Properties
			
		#endregion

		#region Validation Rules

		protected override void AddBusinessRules()
		{
			// Total is checked against 38 digits in all, 10 of them after the decimal point.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Total", 38, 10));
			DoAddCustomBusinessRules();
		}


		protected virtual void DoAddCustomBusinessRules()
		{
		}
		#endregion

		#region Methods

		#region NoNeedForSaving

		public bool NoNeedForSaving()
		{
			// A child row has no save of its own, so this always throws and the return is never
			// reached.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		#endregion

		#region OnDeserialized

		#endregion

		#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
			// No special Authorization Rules
		}
		
		public virtual bool CanAddObject()
		{
			bool result = true;
			               return result;    
		}
		
		public virtual bool CanGetObject()
		{
			bool result = true;
			               return result;    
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

		#region GetIdValue
		/// <summary>
		/// Zero until the constructor calls SetNewId, which always leaves a negative value here.
		/// </summary>
		int _myId;
		protected override object GetIdValue()
		{
			return _myId;
		}
		#endregion	
			
		#region CloneFrom
		
		/// <summary>
		/// Copies the fields directly, skipping the property setters, then marks the copy dirty as
		/// a whole.
		/// </summary>
		public void CloneFrom(DashboardGraphCashOut source)
		{
	       
			_GroupNo = source._GroupNo;			_Total = source._Total;

            MarkDirty();
		}
		#endregion

        #region SetNewId
        
        /// <summary>
        /// Shared by every instance of this type, so ids are unique within the process rather than
        /// within one list.
        /// </summary>
        static int _lastId = -1;
        static readonly object _lastLockObject = new object();
        private int SetNewId()
        {
			int newId;

            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: the first call hands out -1, the next -2, and so on.
                newId = _lastId--;

                // In case we wrap around, bounce us back up to -1
                if(newId == int.MinValue)
                {
                    // The wrap check only restarts the sequence once the counter has come down to
                    // int.MinValue, after about 2.1 billion objects.
                    newId = -1;
                    _lastId = -1;
                }

                _myId = newId;
                return _myId;
            }
        }
		#endregion
		
		#region Construction methods

		/// <summary>
		/// Factory method. Creates a new <see cref="GenDashboardGraphCashOut"/> object.
		/// </summary>
		/// <returns>A reference to the created <see cref="DashboardGraphCashOut"/> element.</returns>
		protected GenDashboardGraphCashOut()
		{
			/* Do not use this method directly, instead use the factory methods
                on the DashboardGraphCashOut class.
            */
			SetNewId();
			// Marking as child means the row is saved only through its parent list and never on
			// its own.
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Factory method. Loads a <see cref="GenDashboardGraphCashOut"/> object, based on the given parameters.
		/// </summary>
		/// <returns>A reference to the fetched <see cref="DashboardGraphCashOut"/> object.</returns>
		protected GenDashboardGraphCashOut(NullableDataReader dr)
		{
			/* Do not use this method directly, instead call the DataPortal.Fetch method of your collection and it will
                create the desired business object.
            */
            SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fields are loaded before the rules run, so the rules check the database values and
			// not the defaults.
			Fetch(dr);
			ValidationRules.CheckRules();
		}
		
        [RunLocal]
        protected override void DataPortal_Create() 
		{
			DoSetDefaultValues();
			
			ValidationRules.CheckRules();
		}
		#endregion
		
		#region Other methods

		protected virtual void SetStaticDefaultValues()
		{
		}

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			//General get the public instance
			//which normally a SqlErrorParser object that print
			// basic and understandable sql error 
			return SqlErrorParser.PublicInstance;
		}


		public virtual void DoSetDefaultValues()
		{
		}


		/// <summary>
		/// Loads a <see cref="GenDashboardGraphCashOut"/> object from the database, based on the given <see cref="Fetch"/>.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		protected virtual void Fetch(NullableDataReader dr)
		{

			// Value properties
			_GroupNo = dr.GetNullableInt32("GroupNo");_Total = dr.GetNullableDecimal("Total");
			// A fetched row counts as existing and unchanged, not as new.
			MarkOld();
			ValidationRules.CheckRules();
			// check all object rules and property rules
			
		}
		
		#endregion
		
		#endregion		
		
	}  // End of Class GenDashboardGraphCashOut

	#endregion // End of Class GenDashboardGraphCashOut
}  // End of namespace
