/*
 * Read-only snapshot of a count sheet for printing: the constructor that takes a CountSheet first
 * creates an empty PrintCountSheetLineList owned by this object. CopyFromCountSheet then copies
 * every header field and asks the line list to fill itself from the same source. Subclasses can
 * extend the copy through the virtual DoAfterCopyFromCountSheet hook, which runs after both the
 * header and the lines are in place. The Str properties turn the stored dates into display strings
 * through StringUtil.GetFormattedDate, and several nullable dates are public only in that string
 * form.
 */
using System;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenPrintCountSheet : ReadOnlyBase<PrintCountSheet>
	{
		#region Attributes

		protected int _CountSheetId = 0;
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId = 0;
		protected Csla.SmartDate _LastModDttm;
		protected int _CreatedUserId = 0;
		protected Csla.SmartDate _CreatedDttm;
		protected int _Version = 0;
		protected string _CountSheetNumber = string.Empty;
		protected Csla.SmartDate _StartedDate;
		protected Csla.SmartDate? _CompletedDate;
		protected string _CountedBy = string.Empty;
		protected string _Remarks = string.Empty;
		protected Csla.SmartDate? _SnapshotDttm;
		protected Csla.SmartDate? _AdjustmentDttm;
		protected int? _InventoryLogBatchId = null;
		protected int _Status = 0;
		protected PrintCountSheetLineList _PrintCountSheetLineList;
		#endregion

		#region Protected Methods

		/// <summary>
		/// Virtual hook that returns null here; a subclass can override it to supply a currency id.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return null;
		}

		#endregion
		#region Properties

		public virtual int CountSheetId
		{
			get { return _CountSheetId; }
			set
			{
				_CountSheetId = value;
			}
		}

		/// <summary>
		/// Csla reads this as the object's identity value, which here is the count sheet id.
		/// </summary>
		protected override object GetIdValue()
		{
			return _CountSheetId;
		}		

		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
			set { _Timestamp = value; }
		}

		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				_LastModUserId = value;
			}
		}

		public virtual Csla.SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set
			{
				_LastModDttm = value;
			}
		}

		public virtual string StrLastModDttm
		{
			get { return StringUtil.GetFormattedDate(_LastModDttm); }
		}

		public virtual int CreatedUserId
		{
			get { return _CreatedUserId; }
			set
			{
				_CreatedUserId = value;
			}
		}

		public virtual Csla.SmartDate CreatedDttm
		{
			get { return _CreatedDttm; }
			set
			{
				_CreatedDttm = value;
			}
		}

		public virtual string StrCreatedDttm
		{
			get { return StringUtil.GetFormattedDate(_CreatedDttm); }
		}

		public virtual int Version
		{
			get { return _Version; }
			set
			{
				_Version = value;
			}
		}

		public virtual string CountSheetNumber
		{
			get { return _CountSheetNumber; }
			set
			{
				_CountSheetNumber = value;
			}
		}

		public virtual Csla.SmartDate StartedDate
		{
			get { return _StartedDate; }
			set
			{
				_StartedDate = value;
			}
		}

		public virtual string StrStartedDate
		{
			get { return StringUtil.GetFormattedDate(_StartedDate); }
		}

		/// <summary>
		/// Protected, unlike StartedDate, so outside code sees the completion date only through
		/// StrCompletedDate.
		/// </summary>
		protected virtual Csla.SmartDate? CompletedDate
		{
			get { return _CompletedDate; }
			set
			{
				_CompletedDate = value;
			}
		}

		public virtual string StrCompletedDate
		{
			get { return StringUtil.GetFormattedDate(_CompletedDate); }
		}

		public virtual string CountedBy
		{
			get { return _CountedBy; }
			set
			{
				_CountedBy = value;
			}
		}

		public virtual string Remarks
		{
			get { return _Remarks; }
			set
			{
				_Remarks = value;
			}
		}

		protected virtual Csla.SmartDate? SnapshotDttm
		{
			get { return _SnapshotDttm; }
			set
			{
				_SnapshotDttm = value;
			}
		}

		public virtual string StrSnapshotDttm
		{
			get { return StringUtil.GetFormattedDate(_SnapshotDttm); }
		}

		protected virtual Csla.SmartDate? AdjustmentDttm
		{
			get { return _AdjustmentDttm; }
			set
			{
				_AdjustmentDttm = value;
			}
		}

		public virtual string StrAdjustmentDttm
		{
			get { return StringUtil.GetFormattedDate(_AdjustmentDttm); }
		}

		protected virtual int? InventoryLogBatchId
		{
			get { return _InventoryLogBatchId; }
			set
			{
				_InventoryLogBatchId = value;
			}
		}

		public virtual int Status
		{
			get { return _Status; }
			set
			{
				_Status = value;
			}
		}

		/// <summary>
		/// Read-only: the list is created once in the constructor and refilled in place by
		/// CopyFromCountSheet rather than replaced.
		/// </summary>
		public PrintCountSheetLineList PrintCountSheetLineList
		{
			get { return _PrintCountSheetLineList; }
		}

		#endregion

		#region Behaviors

		/// <summary>
		/// Overwrites every header field with the source's values and then refills the line list.
		/// _PrintCountSheetLineList must already exist, which both constructors ensure before any
		/// copy.
		/// </summary>
		public virtual void CopyFromCountSheet(CountSheet o)
		{
			_CountSheetId = o.CountSheetId;
			_Timestamp = o.Timestamp;
			_LastModUserId = o.LastModUserId;
			_LastModDttm = o.LastModDttm;
			_CreatedUserId = o.CreatedUserId;
			_CreatedDttm = o.CreatedDttm;
			_Version = o.Version;
			_CountSheetNumber = o.CountSheetNumber;
			_StartedDate = o.StartedDate;
			_CompletedDate = o.CompletedDate;
			_CountedBy = o.CountedBy;
			_Remarks = o.Remarks;
			_SnapshotDttm = o.SnapshotDttm;
			_AdjustmentDttm = o.AdjustmentDttm;
			_InventoryLogBatchId = o.InventoryLogBatchId;
			_Status = o.Status;
			
			// The header fields are set first, then the lines, then the hook, so an override of
			// DoAfterCopyFromCountSheet sees both filled.
			_PrintCountSheetLineList.CopyFrom(o);
			DoAfterCopyFromCountSheet(o);
		}

		public virtual void DoAfterCopyFromCountSheet(CountSheet o)
		{
			
		}

		#endregion

#region Constructors

		public GenPrintCountSheet(CountSheet o)
		{
			// The line list is created before CopyFromCountSheet because that method calls
			// CopyFrom on it. The cast requires this object to be a PrintCountSheet; for any other
			// type it throws InvalidCastException.
			_PrintCountSheetLineList = new PrintCountSheetLineList((PrintCountSheet)this);
			
			CopyFromCountSheet(o);
		}
		/// <summary>
		/// Leaves every field at its default and the line list empty; nothing is copied until
		/// CopyFromCountSheet is called.
		/// </summary>
		public GenPrintCountSheet()
		{
			_PrintCountSheetLineList = new PrintCountSheetLineList((PrintCountSheet)this);
		}

#endregion
	}
}
