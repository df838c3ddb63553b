/*
 * Holds one line of a stock transfer as a CSLA child object: a product, a quantity, and the from
 * and to locations with optional sublocation text. A line is built either new, with a temporary
 * negative id, or from a data reader row. Setters raise change notifications only for real
 * changes, and rules are re-checked after every bulk load or copy. The parent transfer drives
 * saving by calling the before-save hook and then Insert, Update or DeleteSelf on its own
 * connection, and each of these skips lines that are not dirty. Insert and Update send the fields
 * as stored-procedure parameters and read back the new id and row version.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Validation;
using log4net;
using System.Data.SqlClient;
using System.Transactions;
using System.ComponentModel;
using Renrenex.Rapid.Base;
// This is a generated base class of Renrenex.Rapid.Module.StockTransferLine
namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenStockTransferLine : RenrenexBusinessBase<StockTransferLine>, IRenrenexBusinessBase , IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(StockTransferLine));
		protected byte[] _Timestamp = new byte[8];

		protected int _StockTransferLineId;
		[DataObjectField(true, true)]
		public virtual int StockTransferLineId { get { return _StockTransferLineId; } }

		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		protected int _StockTransferId;
		public virtual int StockTransferId
		{
			get { return _StockTransferId; }
			set
			{
				// Like the other setters, PropertyHasChanged is raised only when the value
				// actually differs, so assigning the same value neither marks the line dirty nor
				// re-runs its rules.
				if (_StockTransferId != value)
				{
					_StockTransferId = value;
					PropertyHasChanged("StockTransferId");
				}
			}
		}

		protected int _FromLocationId;
		public virtual int FromLocationId
		{
			get { return _FromLocationId; }
			set
			{
				if (_FromLocationId != value)
				{
					_FromLocationId = value;
					PropertyHasChanged("FromLocationId");
				}
			}
		}

		protected string _FromSublocation = string.Empty;
		public virtual string FromSublocation
		{
			get { return _FromSublocation; }
			set
			{
				// Null is stored as an empty string, so the field is never null and assigning null
				// to an empty sublocation counts as no change.
				if (value == null) value = string.Empty;
				if (_FromSublocation != value)
				{
					_FromSublocation = value;
					PropertyHasChanged("FromSublocation");
				}
			}
		}

		protected int _ToLocationId;
		public virtual int ToLocationId
		{
			get { return _ToLocationId; }
			set
			{
				if (_ToLocationId != value)
				{
					_ToLocationId = value;
					PropertyHasChanged("ToLocationId");
				}
			}
		}

		protected string _ToSublocation = string.Empty;
		public virtual string ToSublocation
		{
			get { return _ToSublocation; }
			set
			{
				if (value == null) value = string.Empty;
				if (_ToSublocation != value)
				{
					_ToSublocation = value;
					PropertyHasChanged("ToSublocation");
				}
			}
		}

		protected decimal _Quantity;
		public virtual decimal Quantity
		{
			get { return _Quantity; }
			set
			{
				if (_Quantity != value)
				{
					_Quantity = value;
					PropertyHasChanged("Quantity");
				}
			}
		}

		protected int _ProdId;
		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;
					// ItemName and ItemDescription are looked up from ProdId in the item cache on
					// every read, so their notifications are raised too and bound displays refresh
					// when the product changes.
					PropertyHasChanged("ProdId");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

		public string ItemName
		{
			get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
		}
		public virtual string ItemDescription
		{
			get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
		}


		#region  Broken Rules

		/// <summary>
		/// Copies the broken rules into a new list, so a caller can change it without touching the
		/// object's own collection; the list is empty when the line is valid.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> fullBrokenRules = new List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule rule in this.BrokenRulesCollection)
			{
				fullBrokenRules.Add(rule);
			}
			return fullBrokenRules;
		}

		/// <summary>
		/// Sublocations are limited to 100 characters, Quantity is held to precision 18 with scale
		/// 4, and ProdId is checked by two separate rules; subclass rules are added last through
		/// DoAddCustomBusinessRules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("FromSublocation", 100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ToSublocation", 100));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));

			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{

		}

		#endregion

		/// <summary>
		/// A line cannot answer this on its own, so it raises an application-flow error with the
		/// message shown; the return statement only satisfies the method's signature.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true; //this line will never executed
		}

		#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Every permission check here returns true; DeleteStockTransferLine consults
		/// CanDeleteObject on StockTransferLine.SecurityInstance before deleting.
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

		#region Factory Methods

		/// <summary>
		/// The temporary id is taken first. Running all rules at the end means a blank line starts
		/// out with its broken rules, such as a missing product, already listed.
		/// </summary>
		protected GenStockTransferLine()
		{
			SetNewId();

			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Static defaults are applied before Fetch so the row's values replace them; no temporary
		/// id is taken because Fetch reads the stored one.
		/// </summary>
		protected GenStockTransferLine(NullableDataReader dr)
		{
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{

		}

		protected override object GetIdValue()
		{
			return _StockTransferLineId;
		}

		/// <summary>
		/// The Criteria carries only the id and names StockTransferLine as the type the data portal
		/// acts on.
		/// </summary>
		public static void DeleteStockTransferLine(int id)
		{
			if (!StockTransferLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove StockTransferLine");
			DataPortal.Delete(new Criteria(id));
		}

		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{
			protected int _id;
			public int Id { get { return _id; } }

			public Criteria(int id) : base(typeof(StockTransferLine))
			{
				_id = id;
			}
		}

		#endregion

		#region Pseudo Events

		internal virtual void GenDoBeforeSave(GenStockTransfer parent)
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenStockTransfer parent)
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

		public virtual void CloneFrom(StockTransferLine source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Copies the stored fields but not the id or timestamp, so the copy keeps its own identity
		/// and is saved as a separate row. Because the fields are written directly and no change
		/// events fire, MarkDirty flags the line for saving and CheckRules re-evaluates it.
		/// </summary>
		protected virtual void CloneFrom(StockTransferLine source, bool doCustomCloneFrom)
		{
			this._StockTransferId = source._StockTransferId;
			this._FromLocationId = source._FromLocationId;
			this._FromSublocation = source._FromSublocation;
			this._ToLocationId = source._ToLocationId;
			this._ToSublocation = source._ToSublocation;
			this._Quantity = source._Quantity;
			this._ProdId = source._ProdId;

			MarkDirty();

			if (doCustomCloneFrom)
			{
				DoCustomCloneFrom(source);
			}
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(StockTransferLine source)
		{

		}

		#endregion

		#region AddPropertyChangedHandler

		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (null != handler) PropertyChanged += handler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		#endregion


		#region IndexPerTable

		/// <summary>
		/// Shared by every line in the process and guarded by _lastLockObject, so two threads
		/// cannot read and decrement it at once.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		/// <summary>
		/// Post-decrements the counter: the first call yields -1 and leaves -2, and the next yields
		/// -2. When the value taken reaches Int32.MinValue, -1 is used instead and the counter
		/// restarts at -1, so Int32.MinValue is never handed out.
		/// </summary>
		private int SetNewId()
		{
			int result;
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;
				if (result == Int32.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				this._StockTransferLineId = result;

				result = this._StockTransferLineId;
			}
			return result;
		}
		#endregion

		#region OnDeserialized

		/// <summary>
		/// Re-attaches the subclass handler so a deserialized copy listens for changes like a
		/// freshly built line.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}
		#endregion

		#region Object State Value Change Used By Root

		internal void MarkAsDirty()
		{
			MarkDirty();
		}
		/// <summary>
		/// While the flag is set, any unknown-property notification raised during MarkClean is
		/// dropped; the flag is reset right after.
		/// </summary>
		internal void MarkAsClean()
		{
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		bool suppressUnknowPropertyChanged;
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged) base.OnUnknownPropertyChanged();
		}
		#endregion

		#region SqlErrorParser

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
		#endregion

		#region DataPortal_Create - Defaults

		/// <summary>
		/// RunLocal keeps this on the calling side instead of the server, and CheckRules
		/// re-evaluates the rules against the defaults just set.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{

		}

		#endregion

		#region Fetch

		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}


		/// <summary>
		/// Fields are read directly, bypassing the setters and their notifications. MarkOld records
		/// that the line exists in the database, so the next save updates it rather than inserting
		/// it.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_StockTransferLineId = dr.GetInt32("StockTransferLineId");
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_StockTransferId = dr.GetInt32("StockTransferId");
			_FromLocationId = dr.GetInt32("FromLocationId");
			_FromSublocation = dr.GetString("FromSublocation");
			_ToLocationId = dr.GetInt32("ToLocationId");
			_ToSublocation = dr.GetString("ToSublocation");
			_Quantity = dr.GetDecimal("Quantity");
			_ProdId = dr.GetInt32("ProdId");

			MarkOld();
			ValidationRules.CheckRules();
		}

		#endregion

		#region Insert

		/// <summary>
		/// The transfer id comes from the parent passed in rather than from _StockTransferId, so
		/// the line is stored under that transfer. Each value is also queued with UsageTracker next
		/// to its parameter.
		/// </summary>
		internal virtual void Insert(GenStockTransfer parent, SqlConnection cn)
		{
			if (!IsDirty) return;

			using (var cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "";
				cm.Parameters.AddWithValue("@StockTransferId", parent.StockTransferId);
				cm.Parameters.AddWithValue("@FromLocationId", _FromLocationId);
				UsageTracker.Instance.QueueUpField("", "@FromLocationId", FromLocationId);
				cm.Parameters.AddWithValue("@FromSublocation", _FromSublocation);
				UsageTracker.Instance.QueueUpField("", "@FromSublocation", FromSublocation);
				cm.Parameters.AddWithValue("@ToLocationId", _ToLocationId);
				UsageTracker.Instance.QueueUpField("", "@ToLocationId", ToLocationId);
				cm.Parameters.AddWithValue("@ToSublocation", _ToSublocation);
				UsageTracker.Instance.QueueUpField("", "@ToSublocation", ToSublocation);
				cm.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("", "@Quantity", Quantity);
				cm.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("", "@ProdId", ProdId);

				// After ExecuteNonQuery these outputs replace the temporary negative id and the
				// timestamp, and MarkOld makes the next save an update.
				SqlParameter param = new SqlParameter("@newId", System.Data.SqlDbType.Int);
				param.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(param);
				param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				param.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(param);
				cm.ExecuteNonQuery();
				_StockTransferLineId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			}

			MarkOld();
		}
		#endregion

		#region Update

		/// <summary>
		/// Sends the same values as Insert plus the line's id and its last known row version; the
		/// returned row version replaces it, so the next update sends the current one.
		/// </summary>
		internal virtual void Update(GenStockTransfer parent, SqlConnection cn)
		{
			if (!IsDirty) return;

			using (var cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "";
				cm.Parameters.AddWithValue("@StockTransferLineId", _StockTransferLineId);
				UsageTracker.Instance.QueueUpField("", "@StockTransferLineId", StockTransferLineId);
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("", "@Timestamp", Timestamp);
				cm.Parameters.AddWithValue("@StockTransferId", parent.StockTransferId);
				cm.Parameters.AddWithValue("@FromLocationId", _FromLocationId);
				UsageTracker.Instance.QueueUpField("", "@FromLocationId", FromLocationId);
				cm.Parameters.AddWithValue("@FromSublocation", _FromSublocation);
				UsageTracker.Instance.QueueUpField("", "@FromSublocation", FromSublocation);
				cm.Parameters.AddWithValue("@ToLocationId", _ToLocationId);
				UsageTracker.Instance.QueueUpField("", "@ToLocationId", ToLocationId);
				cm.Parameters.AddWithValue("@ToSublocation", _ToSublocation);
				UsageTracker.Instance.QueueUpField("", "@ToSublocation", ToSublocation);
				cm.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("", "@Quantity", Quantity);
				cm.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("", "@ProdId", ProdId);

				SqlParameter param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				param.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(param);
				cm.ExecuteNonQuery();
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			}

			MarkOld();
		}

		#endregion

		#region DeleteSelf

		/// <summary>
		/// Returns without deleting when the line is unchanged. After the row is deleted, MarkNew
		/// means a later save would insert the line again.
		/// </summary>
		internal virtual void DeleteSelf(GenStockTransfer parent, SqlConnection cn)
		{
			if (!IsDirty) return;

			// if we're new then don't update.
			if (this.IsNew) return;
			
			using (var cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "";
				cm.Parameters.AddWithValue("@StockTransferLineId", _StockTransferLineId);
				cm.ExecuteNonQuery();
			}

			// flag ourselves as new
			this.MarkNew();
		}

		#endregion
	}
}
