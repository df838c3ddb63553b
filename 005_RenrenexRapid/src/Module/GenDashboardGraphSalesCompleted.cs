/*
 * Holds one completed-sales graph point, made of a nullable GroupNo and a nullable decimal Total,
 * as a CSLA child business object. An object is built either empty or from the current row of a
 * NullableDataReader. Both paths take a fresh negative id, mark the object as a child, apply
 * static defaults and run the validation rules. The property setters raise change notification
 * only on a real change, CloneFrom copies both values from another instance, and every
 * authorization check returns true.
 */
using System;
using System.Collections.Generic;
using log4net;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenDashboardGraphSalesCompleted : RenrenexBusinessBase<DashboardGraphSalesCompleted>, IRenrenexBusinessBase, IDashboardGraphListObject
	{
		#region Static Fields
		 [NonSerialized()] protected static new readonly ILog log = LogManager.GetLogger(typeof(DashboardGraphSalesCompleted));
		#endregion Static Fields

		#region My Fields
		protected int? _GroupNo;
		protected decimal? _Total;
		#endregion My Fields
		#region Generated Business Properties
		public virtual int? GroupNo
		{
			get
			{
				return _GroupNo;
			}
			set
			{
				// The comparison is lifted over nullables: null against null counts as equal, so
				// assigning null twice raises nothing, while null against 5 counts as a change.
				if (_GroupNo != value)
				{
					_GroupNo = value;
					PropertyHasChanged("GroupNo");
				}
			}
		}
		public virtual decimal? Total
		{
			get
			{
				return _Total;
			}
			set
			{
				if (_Total != value)
				{
					_Total = value;
					PropertyHasChanged("Total");
				}
			}
		}
		#endregion Generated Business Properties

		#region Business Rules
		public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			System.Collections.Generic.List<Csla.Validation.BrokenRule> lResult = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule br in BrokenRulesCollection)
			{
				lResult.Add(br);
			}
			return lResult;
		}

		protected override void AddBusinessRules()
		{
			// The only built-in rule applies DecimalPrecision to Total with the arguments 38 and
			// 5, and derived classes add their own rules through DoAddCustomBusinessRules.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Total", 38, 5));
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{ }

		public bool NoNeedForSaving()
		{
			// This only passes a message to ThrowNewApplicationFlowException, and the return is
			// reached only if that call returns.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		#endregion Business Rules

		#region Authorization Rules
		protected override void AddAuthorizationRules()
		{
		}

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
			bool canDelete = true;
			return canDelete;
		}

		public virtual bool CanEditObject()
		{
			bool canEdit = true;
			return canEdit;
		}
		#endregion Authorization Rules

		#region Exposed Local Methods
		protected override object GetIdValue()
		{
			return _myId;
		}
		public void CloneFrom(DashboardGraphSalesCompleted source)
		{
			// The fields are written directly, so the setters' PropertyHasChanged calls are
			// skipped and MarkDirty flags the object once.
			this._GroupNo = source._GroupNo;
			this._Total = source._Total;

			this.MarkDirty();
		}
		#endregion Exposed Local Methods

		#region My Local methods
		/// <summary>
		/// Shared by every instance of this class, it holds the next id to hand out and starts at
		/// -1; the lock object below guards it across threads.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int _myId;
		private int SetNewId()
		{
			int ret;
			using (TimedLock.Lock(_lastLockObject))
			{
				// The post-decrement gives the first object -1, the second -2, and so on.
				ret = _lastId--;

				// When the counter has reached int.MinValue, the id handed out is -1 and the
				// counter is set back to -1.
				if (ret == int.MinValue)
				{
					ret = -1;
					_lastId = -1;
				}

				_myId = ret;
			}
			return ret;
		}
		#endregion My Local methods

		#region Constructors
		protected GenDashboardGraphSalesCompleted()
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		protected GenDashboardGraphSalesCompleted(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch is virtual, so an override in a derived class runs here before that class's
			// own constructor body.
			Fetch(dr);
			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{ }

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{ }

		#endregion Constructors

		#region Common Data Access
		protected virtual void Fetch(NullableDataReader dr)
        {
			// Reads the columns named GroupNo and Total from the current row, so the caller must
			// already have positioned the reader with Read.
			_GroupNo = dr.GetNullableInt32("GroupNo");
			_Total = dr.GetNullableDecimal("Total");
			MarkOld();
			ValidationRules.CheckRules();
		}
		#endregion

	}
}
