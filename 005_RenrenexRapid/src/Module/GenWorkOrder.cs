/*
 * Holds one work order's header fields and five child lists, and maps them to SQL Server stored
 * procedures through the CSLA data portal. Client code edits properties, and each setter raises
 * change notifications only when the value really changes. Save checks access rights, runs
 * before-save hooks down the tree and hands off to the data portal. The data portal's insert,
 * update and delete methods run inside a transaction scope: they call the INV_WorkOrder
 * procedures, then update the children. Fetch reads a header row and then one result set per child
 * list. Version and MaxVersion let an older snapshot be loaded without allowing edits, and during
 * save a desired set of attachments is reconciled against the stored links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// <strong>Generated&nbsp;class</strong> from <em>WorkOrder</em> table, represents **editable root** business object.
	/// All your changes on this class will be automatically overwritten!!
	/// </summary>
	[Serializable]
	public class GenWorkOrder : RenrenexBusinessBase<WorkOrder>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp
	{
		#region Constants

		#endregion

		#region Type Definition

		/// <summary>
		/// Criteria class has been defined temporarily, because it'll be used in this file only.
		/// In the future, it may be extended or moved to another file if required.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// Key of the work order to load or delete; it is set only through the constructors.
			/// </summary>
			protected int _id;
			public int Id
			{
				get { return _id; }
			}

			protected int _version = -1;

			/// <summary>
			/// Criteria for one work order with no version; the base class receives the WorkOrder
			/// type.
			/// </summary>
			public Criteria(int id) : base(typeof(WorkOrder))
			{
				_id = id;
			}

			public int Version
			{
				get { return _version; }
			}

			public Criteria(int id, int version) : base(typeof(WorkOrder))
			{
				_id = id;
				_version = version;
			}
		}

		#endregion

		#region Fields

		protected int _WorkOrderId;
		/// <summary>
		/// An 8-byte buffer, the size of a SQL Server timestamp value; ReadOwnData copies into it,
		/// and insert or update replace it with the procedure's output.
		/// </summary>
		protected byte[] _Timestamp = new Byte[8];
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected int _CreatedUserId;
		protected SmartDate _CreatedDttm;
		protected string _WorkOrderNumber = string.Empty;
		protected string _Remarks = string.Empty;
		protected string _PickRemarks = string.Empty;
		protected string _PutAwayRemarks = string.Empty;
		protected string _AssembledBy = string.Empty;
		protected SmartDate _OrderDate;
		protected SmartDate? _CompletedDate;
		protected int? _LocationId;
		protected int _Status;
		protected string _Custom1 = string.Empty;
		protected string _Custom2 = string.Empty;
		protected string _Custom3 = string.Empty;
		protected decimal? _ExtraCosts;
		protected int? _CurrencyId;
		/// <summary>
		/// -1 means the object is not bound to a version history; CanEditObject and CanDeleteObject
		/// allow changes only when this is -1 or equals _Version.
		/// </summary>
		protected int _MaxVersion = -1;
		protected int _Version;
		/// <summary>
		/// Child lists are created empty here, so the object never has null collections; the
		/// constructor and OnDeserialized then point each list back at this parent.
		/// </summary>
		protected WorkOrderLineList _WorkOrderLineList = WorkOrderLineList.NewWorkOrderLineList();
		protected WorkOrderStickyList _WorkOrderStickyList = WorkOrderStickyList.NewWorkOrderStickyList();
		protected WorkOrderAttachmentList _WorkOrderAttachmentList = WorkOrderAttachmentList.NewWorkOrderAttachmentList();
		protected WorkOrderPickLineList _WorkOrderPickLineList = WorkOrderPickLineList.NewWorkOrderPickLineList();
		protected WorkOrderPutLineList _WorkOrderPutLineList = WorkOrderPutLineList.NewWorkOrderPutLineList();

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(WorkOrder));
	
		#endregion

		#region Public Properties

		/// <summary>
		/// Marks the key for data binding; only ReadOwnData and DataPortal_InsertBody assign it, so
		/// a new unsaved object reports 0.
		/// </summary>
		[DataObjectField(true, true)]
		virtual public int WorkOrderId
		{
			get { return _WorkOrderId; }
		}
	
		virtual public byte[] Timestamp
		{
			get { return _Timestamp; }
		}
	
		virtual public int LastModUserId
		{
			get { return _LastModUserId; }
			// Setters in this region follow one pattern: compare, store, then PropertyHasChanged,
			// so assigning the same value neither marks the object dirty nor raises change
			// notifications.
			set
			{
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}
	
		virtual public SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set
			{
				if (_LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}
	
		virtual public int CreatedUserId
		{
			get { return _CreatedUserId; }
			set
			{
				if (_CreatedUserId != value)
				{
					_CreatedUserId = value;
					PropertyHasChanged("CreatedUserId");
				}
			}
		}
	
		virtual public SmartDate CreatedDttm
		{
			get { return _CreatedDttm; }
			set
			{
				if (_CreatedDttm != value)
				{
					_CreatedDttm = value;
					PropertyHasChanged("CreatedDttm");
				}
			}
		}

		virtual public int Version
		{
			get { return _Version; }
		}
	
		virtual public string WorkOrderNumber
		{
			get { return _WorkOrderNumber; }
			set
			{
				// Null is stored as an empty string, so the field never holds null, and setting
				// null over an empty value is not a change.
				if (value == null)
					value = string.Empty;
				if (_WorkOrderNumber != value)
				{
					_WorkOrderNumber = value;
					PropertyHasChanged("WorkOrderNumber");
				}
			}
		}
	
		virtual public string Remarks
		{
			get { return _Remarks; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_Remarks != value)
				{
					_Remarks = value;
					PropertyHasChanged("Remarks");
				}
			}
		}
	
		virtual public string PickRemarks
		{
			get { return _PickRemarks; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_PickRemarks != value)
				{
					_PickRemarks = value;
					PropertyHasChanged("PickRemarks");
				}
			}
		}
	
		virtual public string PutAwayRemarks
		{
			get { return _PutAwayRemarks; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_PutAwayRemarks != value)
				{
					_PutAwayRemarks = value;
					PropertyHasChanged("PutAwayRemarks");
				}
			}
		}
	
		virtual public string AssembledBy
		{
			get { return _AssembledBy; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_AssembledBy != value)
				{
					_AssembledBy = value;
					PropertyHasChanged("AssembledBy");
				}
			}
		}
	
		virtual public SmartDate OrderDate
		{
			get { return _OrderDate; }
			set
			{
				if (_OrderDate != value)
				{
					_OrderDate = value;
					PropertyHasChanged("OrderDate");
				}
			}
		}
	
		/// <summary>
		/// Nullable SmartDate; the empty case is sent to the database as null on insert and update.
		/// </summary>
		virtual public SmartDate? CompletedDate
		{
			get { return _CompletedDate; }
			set
			{
				if (_CompletedDate != value)
				{
					_CompletedDate = value;
					PropertyHasChanged("CompletedDate");
				}
			}
		}
	
		virtual public int? LocationId
		{
			get { return _LocationId; }
			set
			{
				if (_LocationId != value)
				{
					_LocationId = value;
					PropertyHasChanged("LocationId");
				}
			}
		}
	
		virtual public int Status
		{
			get { return _Status; }
			set
			{
				if (_Status != value)
				{
					_Status = value;
					PropertyHasChanged("Status");
				}
			}
		}
	
		virtual public string Custom1
		{
			get { return _Custom1; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_Custom1 != value)
				{
					_Custom1 = value;
					PropertyHasChanged("Custom1");
				}
			}
		}
	
		virtual public string Custom2
		{
			get { return _Custom2; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_Custom2 != value)
				{
					_Custom2 = value;
					PropertyHasChanged("Custom2");
				}
			}
		}
	
		virtual public string Custom3
		{
			get { return _Custom3; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_Custom3 != value)
				{
					_Custom3 = value;
					PropertyHasChanged("Custom3");
				}
			}
		}
	
		virtual public decimal? ExtraCosts
		{
			get { return _ExtraCosts; }
			set
			{
				if (_ExtraCosts != value)
				{
					_ExtraCosts = value;
					PropertyHasChanged("ExtraCosts");
				}
			}
		}
	
		virtual public int? CurrencyId
		{
			get { return _CurrencyId; }
			set
			{
				if (_CurrencyId != value)
				{
					_CurrencyId = value;
					PropertyHasChanged("CurrencyId");
				}
			}
		}

        /// <summary>
        /// Assigned without PropertyHasChanged, so moving between versions does not by itself make
        /// the object dirty.
        /// </summary>
        virtual public int MaxVersion
        {
            get { return _MaxVersion; }
            set { _MaxVersion = value; }
        }

        #endregion

        #region Other implementations of IRenrenexBusiness

        /// <summary>
        /// Adding is not restricted by any access right here.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_WorkOrder_View);
        }

        /// <summary>
        /// Example: Version 3 with MaxVersion 5 is an older snapshot and returns false even for a
        /// user with edit rights; MaxVersion -1, or MaxVersion 5 with Version 5, falls through to
        /// the INV_WorkOrder_Edit check.
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            bool belongsToLatest = true;
            belongsToLatest = belongsToLatest && (this._MaxVersion == -1 || this._MaxVersion == this._Version);
            return belongsToLatest && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_WorkOrder_Edit);
        }

        /// <summary>
        /// Same version rule as CanDeleteObject; Save calls this on every save, so new and deleted
        /// objects must also pass it.
        /// </summary>
        public virtual bool CanEditObject()
        {
            bool belongsToLatest = true;
            belongsToLatest = belongsToLatest && (this._MaxVersion == -1 || this._MaxVersion == this._Version);
            return belongsToLatest && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_WorkOrder_Edit);
        }

        /// <summary>
        /// Identity value the base class reads for this object; every new object reports 0 until
        /// insert assigns the key.
        /// </summary>
        protected override object GetIdValue()
        {
            return this._WorkOrderId;
        }

        #endregion

        #region Custom "Write Your Code Here" Region
        #region Version <-> MaxVersion & Timestamp (keep it non-virtual!)

        /// <summary>
        /// Replaces this object's data fields and child lists with those of the stored version
        /// while keeping the same key; passing false skips DoCustomCloneFrom. Afterwards the object
        /// is dirty, because CloneFrom marks it so.
        /// </summary>
        public void SetToVersion(int version, int maxVersion)
        {
            WorkOrder clone = WorkOrder.GetWorkOrder(this._WorkOrderId, version, maxVersion);
            CloneFrom(clone, false);
        }

        /// <summary>
        /// Sets Version to 0 and MaxVersion to -1 so CanEditObject allows edits again, and resets
        /// the version on the line, sticky, pick and put lists.
        /// </summary>
        public void ResetVersion()
        {
            //When user want to restart working on the logs.
            this._Version = 0;
            this._MaxVersion = -1;
            _WorkOrderLineList.ResetVersion();
            _WorkOrderStickyList.ResetVersion();
            this._WorkOrderPickLineList.ResetVersion();
            this._WorkOrderPutLineList.ResetVersion();
        }

        #endregion

        #region MarkAsDirty/Clean, OnUnknownPropertyChanged & SuppressUnknownPropertyChanged (keep it non-virtual!)

        /// <summary>
        /// Each child is marked dirty before the root, so every child and the root all report
        /// dirty.
        /// </summary>
        public void MarkAsDirty()
        {
            //When user want to work on dirty object
            foreach(WorkOrderLine line in WorkOrderLineList)
                line.MarkAsDirty();
            foreach(WorkOrderSticky line in WorkOrderStickyList)
                line.MarkAsDirty();
            foreach(WorkOrderAttachment line in WorkOrderAttachmentList)
                line.MarkAsDirty();
            foreach(WorkOrderPickLine line in WorkOrderPickLineList)
                line.MarkAsDirty();
            foreach(WorkOrderPutLine line in WorkOrderPutLineList)
                line.MarkAsDirty();
            base.MarkDirty();
        }

        /// <summary>
        /// Children are cleaned first, then the root, so IsDirty, which ORs the root with every
        /// list, becomes false.
        /// </summary>
        public void MarkAsClean()
        {
            //When user want to reload from the database
            foreach(WorkOrderLine line in WorkOrderLineList)
                line.MarkAsClean();
            foreach(WorkOrderSticky line in WorkOrderStickyList)
                line.MarkAsClean();
            foreach(WorkOrderAttachment line in WorkOrderAttachmentList)
                line.MarkAsClean();
			foreach(WorkOrderPickLine line in WorkOrderPickLineList)
                line.MarkAsClean();
            foreach(WorkOrderPutLine line in WorkOrderPutLineList)
                line.MarkAsClean();
            this.suppressUnknowPropertyChanged = true; //because the above code will fire the unknown property changed event
            base.MarkClean();
            this.suppressUnknowPropertyChanged = false;
        }
        
        /// <summary>
        /// True only while base.MarkClean runs inside MarkAsClean; while it is set,
        /// OnUnknownPropertyChanged raises nothing.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;

        protected override void OnUnknownPropertyChanged()
        {
            if (suppressUnknowPropertyChanged)
                return;
            base.OnUnknownPropertyChanged();
        }

        #endregion

        #region Other properties/fields to implement IRenrenexBusinessBase

        /// <summary>
        /// Supplies the parser that turns a SqlException into the exception thrown from every data
        /// portal method; a subclass can return another parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
           return SqlErrorParser.PublicInstance;
        }
    
        #endregion
    
		#endregion

        #region DoSaveEvent (overridable only)

        /// <summary>
        /// File attachment ids that UpdateAttachmentsBeforeSave queues and
        /// UpdateAttachmentsAfterSave deletes, within the same insert or update call.
        /// </summary>
        private List<int> serverToDeleteAttachmentIds = new List<int>();

        /// <summary>
        /// Runs on the data portal before the header procedure, so attachment links are reconciled
        /// before the child lists are written.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
            this.UpdateAttachmentsBeforeSave(cn);
        }

        /// <summary>
        /// Runs after the header and all child lists have been written.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
            this.UpdateAttachmentsAfterSave(cn);
        }

        #endregion

		#region Constructor

		/// <summary>
		/// Order matters: defaults and the optional PropertyChanged handler come first, then each
		/// child list gets its parent and an optional ListChanged handler, and rules are checked
		/// last so a fresh object already knows its broken rules.
		/// </summary>
		protected GenWorkOrder()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();

			WorkOrderLineList.ParentWorkOrder = (WorkOrder)this;
			// The Do...ChangedHandler hooks return null by default, so nothing is subscribed
			// unless a subclass supplies a handler.
			System.ComponentModel.ListChangedEventHandler eventWorkOrderLineListListChanged = DoWorkOrderLineListChangedHandler();
			if (eventWorkOrderLineListListChanged != null)
				this.WorkOrderLineList.ListChanged += eventWorkOrderLineListListChanged;
		
			WorkOrderStickyList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderStickyListListChanged = DoWorkOrderStickyListChangedHandler();
			if (eventWorkOrderStickyListListChanged != null)
				this.WorkOrderStickyList.ListChanged += eventWorkOrderStickyListListChanged;
		
			WorkOrderAttachmentList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderAttachmentListListChanged = DoWorkOrderAttachmentListChangedHandler();
			if (eventWorkOrderAttachmentListListChanged != null)
				this.WorkOrderAttachmentList.ListChanged += eventWorkOrderAttachmentListListChanged;
		
			WorkOrderPickLineList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderPickLineListListChanged = DoWorkOrderPickLineListChangedHandler();
			if (eventWorkOrderPickLineListListChanged != null)
				this.WorkOrderPickLineList.ListChanged += eventWorkOrderPickLineListListChanged;
		
			WorkOrderPutLineList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderPutLineListListChanged = DoWorkOrderPutLineListChangedHandler();
			if (eventWorkOrderPutLineListListChanged != null)
				this.WorkOrderPutLineList.ListChanged += eventWorkOrderPutLineListListChanged;
		
			
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Deserialization does not run the constructor, so the handlers and parent links it sets
		/// up are attached again here; field values come from the stream, so defaults and rule
		/// checks are not repeated.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			AddPropertyChangedHandler();
			
			WorkOrderLineList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderLineListListChanged = DoWorkOrderLineListChangedHandler();
			if (eventWorkOrderLineListListChanged != null)
				this.WorkOrderLineList.ListChanged += eventWorkOrderLineListListChanged;
		
			WorkOrderStickyList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderStickyListListChanged = DoWorkOrderStickyListChangedHandler();
			if (eventWorkOrderStickyListListChanged != null)
				this.WorkOrderStickyList.ListChanged += eventWorkOrderStickyListListChanged;
		
			WorkOrderAttachmentList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderAttachmentListListChanged = DoWorkOrderAttachmentListChangedHandler();
			if (eventWorkOrderAttachmentListListChanged != null)
				this.WorkOrderAttachmentList.ListChanged += eventWorkOrderAttachmentListListChanged;
		
			WorkOrderPickLineList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderPickLineListListChanged = DoWorkOrderPickLineListChangedHandler();
			if (eventWorkOrderPickLineListListChanged != null)
				this.WorkOrderPickLineList.ListChanged += eventWorkOrderPickLineListListChanged;
		
			WorkOrderPutLineList.ParentWorkOrder = (WorkOrder)this;
			System.ComponentModel.ListChangedEventHandler eventWorkOrderPutLineListListChanged = DoWorkOrderPutLineListChangedHandler();
			if (eventWorkOrderPutLineListListChanged != null)
				this.WorkOrderPutLineList.ListChanged += eventWorkOrderPutLineListListChanged;
		
			
		}

		#region Set Data in Constructor

		/// <summary>
		/// Overridable starting values; the Custom fields already default to empty in their
		/// initializers, so this base version only repeats them.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			_Custom1 = "";
			_Custom2 = "";
			_Custom3 = "";
		}

		#endregion
		
		#region PropertyChangedHandler Methods

		/// <summary>
		/// Returns the PropertyChanged handler that AddPropertyChangedHandler attaches; null means
		/// none.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		
		protected virtual ListChangedEventHandler DoWorkOrderLineListChangedHandler()
		{
			return null;
		}
		protected virtual ListChangedEventHandler DoWorkOrderStickyListChangedHandler()
		{
			return null;
		}
		protected virtual ListChangedEventHandler DoWorkOrderAttachmentListChangedHandler()
		{
			return null;
		}
		protected virtual ListChangedEventHandler DoWorkOrderPickLineListChangedHandler()
		{
			return null;
		}
		protected virtual ListChangedEventHandler DoWorkOrderPutLineListChangedHandler()
		{
			return null;
		}
		

		/// <summary>
		/// Called from the constructor and from OnDeserialized; a null handler from the hook is
		/// skipped.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
				this.PropertyChanged += handler;
		
		}
		
		#endregion
		#endregion
    
		#region Child Property
		
		/// <summary>
		/// Getters only: each list is created once and changed in place through its own Fetch and
		/// CloneFrom, never reassigned.
		/// </summary>
		public WorkOrderLineList WorkOrderLineList
        {
            get { return _WorkOrderLineList; }
        }
        public WorkOrderStickyList WorkOrderStickyList
        {
            get { return _WorkOrderStickyList; }
        }
        public WorkOrderAttachmentList WorkOrderAttachmentList
        {
            get { return _WorkOrderAttachmentList; }
        }
        public WorkOrderPickLineList WorkOrderPickLineList
        {
            get { return _WorkOrderPickLineList; }
        }
        public WorkOrderPutLineList WorkOrderPutLineList
        {
            get { return _WorkOrderPutLineList; }
        }

		#endregion
		
		#region Validation
		
        /// <summary>
        /// Valid only when the root's own rules and every child list pass, so one broken line makes
        /// the whole work order invalid.
        /// </summary>
        [Browsable(true)]
		public override bool IsValid
		{
			get
			{
				return base.IsValid
					&& _WorkOrderLineList.IsValid
					&& _WorkOrderStickyList.IsValid
					&& _WorkOrderAttachmentList.IsValid
					&& _WorkOrderPickLineList.IsValid
					&& _WorkOrderPutLineList.IsValid;
			}
		}
		
		/// <summary>
		/// Dirty when the root or any child list is dirty, so editing a single line makes the work
		/// order need saving.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				return base.IsDirty
					|| _WorkOrderLineList.IsDirty
					|| _WorkOrderStickyList.IsDirty
					|| _WorkOrderAttachmentList.IsDirty
					|| _WorkOrderPickLineList.IsDirty
					|| _WorkOrderPutLineList.IsDirty;
			}
		}
		
		#endregion
		
		#region UpdateAttachments

		/// <summary>
		/// Desired set of attachments for the next save; null means attachment links are left
		/// unchanged.
		/// </summary>
		private List<FileAttachment> _UpdateAttachments;

		public List<FileAttachment> UpdateAttachments
		{
			get { return _UpdateAttachments; }
			set
			{
				// Compared by reference, so setting a new list with the same contents still counts
				// as a change.
				if (_UpdateAttachments != value)
				{
					_UpdateAttachments = value;
					PropertyHasChanged("UpdateAttachments");
				}
			}
		}

		/// <summary>
		/// Reconciles links with the desired set. Each FileAttachment is saved first and replaced
		/// by the object Save returns, so its FileAttachmentId is the stored one. Example: links
		/// {10, 11} and desired {11, 12} remove link 10 and queue 10 for deletion, keep 11, and add
		/// a link for 12.
		/// </summary>
		protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
		{
			if (_UpdateAttachments == null)
				return;

			for (int i = 0; i < _UpdateAttachments.Count; i++)
			{
				_UpdateAttachments[i] = _UpdateAttachments[i].Save();
			}

			// Cleared here so ids from an earlier save are never deleted twice.
			this.serverToDeleteAttachmentIds = new List<int>();

			// Walks backwards because Remove shifts later items; a forward loop would skip the
			// item after each removal.
			for (int i = this.WorkOrderAttachmentList.Count - 1; i >= 0; i--)
			{
				WorkOrderAttachment woa = this.WorkOrderAttachmentList[i];
				bool exist = false;
				foreach (FileAttachment fa in _UpdateAttachments)
				{
					if (fa.FileAttachmentId == woa.FileAttachmentId)
					{
						exist = true;
						break;
					}
				}
				if (!exist)
				{
					this.WorkOrderAttachmentList.Remove(woa);
					this.serverToDeleteAttachmentIds.Add(woa.FileAttachmentId);
				}
			}

			// Second pass over the list as it stands after removals; only ids with no matching
			// link get a new child, so an id repeated in the desired set adds just one link.
			foreach (FileAttachment fa in _UpdateAttachments)
			{
				bool exist = false;
				foreach (WorkOrderAttachment woa in this.WorkOrderAttachmentList)
				{
					if (fa.FileAttachmentId == woa.FileAttachmentId)
					{
						exist = true;
						break;
					}
				}
				if (!exist)
				{
					WorkOrderAttachment newWoa = this.WorkOrderAttachmentList.AddNew();
					newWoa.WorkOrderId = this.WorkOrderId;
					newWoa.FileAttachmentId = fa.FileAttachmentId;
				}
			}

			// Cleared after use so the same set is not applied again on the next save.
			_UpdateAttachments = null;
		}

		/// <summary>
		/// Deletes the file attachments whose links were removed; it runs after the child lists are
		/// written, so the links are gone before the attachment records.
		/// </summary>
		protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
		{
			foreach (int faId in this.serverToDeleteAttachmentIds)
			{
				GenFileAttachment.DeleteFileAttachment(faId);
			}
			this.serverToDeleteAttachmentIds = new List<int>();
		}


		#endregion

		#region BrokenRules

		/// <summary>
		/// Collects the root's broken rules, then each child's full list in this order: lines,
		/// stickies, attachments, pick lines, put lines; a tree with no broken rules yields an
		/// empty list.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> list = new List<BrokenRule>();
			foreach (BrokenRule rule in BrokenRulesCollection)
			{
				list.Add(rule);
			}
		
			foreach (WorkOrderLine child in WorkOrderLineList)
			{
				foreach (BrokenRule grandchildRule in child.GetFullBrokenRules())
				{
					list.Add(grandchildRule);
				}
			}
		
			foreach (WorkOrderSticky child in WorkOrderStickyList)
			{
				foreach (BrokenRule grandchildRule in child.GetFullBrokenRules())
				{
					list.Add(grandchildRule);
				}
			}
		
			foreach (WorkOrderAttachment child in WorkOrderAttachmentList)
			{
				foreach (BrokenRule grandchildRule in child.GetFullBrokenRules())
				{
					list.Add(grandchildRule);
				}
			}
		
			foreach (WorkOrderPickLine child in WorkOrderPickLineList)
			{
				foreach (BrokenRule grandchildRule in child.GetFullBrokenRules())
				{
					list.Add(grandchildRule);
				}
			}
		
			foreach (WorkOrderPutLine child in WorkOrderPutLineList)
			{
				foreach (BrokenRule grandchildRule in child.GetFullBrokenRules())
				{
					list.Add(grandchildRule);
				}
			}
		
			return list;
		}

		#endregion
        
        #region Business Logic

		/// <summary>
		/// Sets a maximum length of 30 for WorkOrderNumber and 100 for AssembledBy, and checks
		/// ExtraCosts with the arguments 22 and 8; subclasses add more rules through
		/// DoAddCustomBusinessRules.
		/// </summary>
		protected override void AddBusinessRules()
		{		
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("WorkOrderNumber", 30));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("AssembledBy", 100));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ExtraCosts", 22, 8));

            DoAddCustomBusinessRules();
		}		
		
		protected virtual void DoAddCustomBusinessRules()
		{ }

        
        /// <summary>
        /// When there is no change in the object tree, no save operation shall be performed
        /// </summary>
        public bool NoNeedForSaving()
        {
            // True for an object, new or not, with no changes in the whole tree, or a known older
            // version. Example: MaxVersion 4 and Version 2 returns true; MaxVersion -1 or 0 never
            // blocks on version.
            return !IsDirty || (MaxVersion > 0 && !(this.Version == this.MaxVersion));
        }
    

		/// <summary>
		/// No per-property authorization rules; access is checked by the Can... methods instead.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}
		
		
		/// <summary>
		/// Checks delete rights on the shared security instance before any data access; the data
		/// portal then routes the Criteria to DataPortal_Delete.
		/// </summary>
		public static void DeleteWorkOrder(int id)
		{
            if (!WorkOrder.SecurityInstance.CanDeleteObject())
                throw new SecurityException("User not authorized to remove WorkOrder");
			
			DataPortal.Delete(new Criteria(id));
		}

		/// <summary>
		/// Checks run in order: delete rights for a deleted object, add rights for a new one, and
		/// edit rights for all. GenDoBeforeSave runs on this object, but GenDoAfterSave runs on the
		/// object base.Save returns, which callers should use from then on.
		/// </summary>
		public override WorkOrder Save()
		{
			if (IsDeleted && !CanDeleteObject())
				throw new SecurityException("User not authorized to remove a resource");
            if (IsNew && !CanAddObject())
                throw new SecurityException("User not authorized to add a resource");
			if (!CanEditObject())
				throw new SecurityException("User not authorized to update a resource");

            GenDoBeforeSave();
            try
            {
                WorkOrder rtn = base.Save();
	            rtn.GenDoAfterSave();
                return rtn;
            }
            catch (Csla.Validation.ValidationException valEx)
            {
                // Attaches this object to the exception so a caller can report its broken rules;
                // the bare throw keeps the original stack trace.
                valEx.Data["BusinessObject"] = this;
                throw;
            }
        }

		/// <summary>
		/// Stamps the current user on the root without PropertyHasChanged, then lets each child
		/// list prepare against this parent, and calls the DoBeforeSave hook last.
		/// </summary>
		internal virtual void GenDoBeforeSave()
        {
			this._LastModUserId = CurrentSession.LoggedInUserId;
			
			WorkOrderLineList.GenDoBeforeSave(this);
			WorkOrderStickyList.GenDoBeforeSave(this);
			WorkOrderAttachmentList.GenDoBeforeSave(this);
			WorkOrderPickLineList.GenDoBeforeSave(this);
			WorkOrderPutLineList.GenDoBeforeSave(this);
			DoBeforeSave();
        }
        
		/// <summary>
		/// Same order as GenDoBeforeSave: child lists first, then the hook.
		/// </summary>
		internal virtual void GenDoAfterSave()
        {
			WorkOrderLineList.GenDoAfterSave(this);
			WorkOrderStickyList.GenDoAfterSave(this);
			WorkOrderAttachmentList.GenDoAfterSave(this);
			WorkOrderPickLineList.GenDoAfterSave(this);
			WorkOrderPutLineList.GenDoAfterSave(this);
			DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        { }

        internal virtual void DoAfterSave()
        { }

	    public virtual void CloneFrom(WorkOrder source)
	    {
	        this.CloneFrom(source, true);
	    }

	    /// <summary>
	    /// Copies the data fields and version numbers but not the key, timestamp or audit fields,
	    /// so the object keeps its own identity and concurrency token. It is marked dirty before
	    /// the children are cloned, and rules are checked last against the copied values.
	    /// </summary>
	    protected virtual void CloneFrom(WorkOrder source, bool doCustomCloneFrom)
	    {
			this._WorkOrderNumber = source._WorkOrderNumber;
			this._Remarks = source._Remarks;
			this._PickRemarks = source._PickRemarks;
			this._PutAwayRemarks = source._PutAwayRemarks;
			this._AssembledBy = source._AssembledBy;
			this._OrderDate = source._OrderDate;
			this._CompletedDate = source._CompletedDate;
			this._LocationId = source._LocationId;
			this._Status = source._Status;
			this._Custom1 = source._Custom1;
			this._Custom2 = source._Custom2;
			this._Custom3 = source._Custom3;
			this._ExtraCosts = source._ExtraCosts;
			this._CurrencyId = source._CurrencyId;
			this._MaxVersion = source._MaxVersion;
			this._Version = source._Version;
            this.MarkDirty();

			_WorkOrderLineList.CloneFrom(source._WorkOrderLineList);
			_WorkOrderStickyList.CloneFrom(source._WorkOrderStickyList);
			_WorkOrderAttachmentList.CloneFrom(source._WorkOrderAttachmentList);
			_WorkOrderPickLineList.CloneFrom(source._WorkOrderPickLineList);
			_WorkOrderPutLineList.CloneFrom(source._WorkOrderPutLineList);
			if (doCustomCloneFrom)
            {
				DoCustomCloneFrom(source);
            }
			this.ValidationRules.CheckRules();
        }
        
        internal virtual void DoCustomCloneFrom(WorkOrder source)
        { }

		#endregion
		
		#region Server-Side Code
        
        #region DataPortal_Create
		
		[RunLocal]
		protected override void DataPortal_Create()
		{
			this._CreatedUserId = CurrentSession.LoggedInUserId;
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		#endregion
		
		#region DataPortal_Fetch

		/// <summary>
		/// A ServerReturnedException passes through, a SqlException becomes the parser's exception,
		/// and anything else is wrapped with its message and inner exception; rules are checked
		/// only after a successful load.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// The using block disposes the connection manager when the fetch body returns, whether or
		/// not it throws.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}
		
		/// <summary>
		/// Column names must match the procedure's first result set. CompletedDate is always
		/// wrapped in a SmartDate, so after a fetch _CompletedDate always has a value.
		/// </summary>
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			this._WorkOrderId = dr.GetInt32("WorkOrderId");
			// Copies 8 bytes into the existing buffer instead of allocating a new array.
			dr.GetBytes("Timestamp", 0 , _Timestamp, 0, 8);
			this._Version = dr.GetInt32("Version");
			this._LastModUserId = dr.GetInt32("LastModUserId");
			this._LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			this._CreatedUserId = dr.GetInt32("CreatedUserId");
			this._CreatedDttm = new SmartDate(dr.GetDateTime("CreatedDttm"));
			this._WorkOrderNumber = dr.GetString("WorkOrderNumber");
			this._Remarks = dr.GetString("Remarks");
			this._PickRemarks = dr.GetString("PickRemarks");
			this._PutAwayRemarks = dr.GetString("PutAwayRemarks");
			this._AssembledBy = dr.GetString("AssembledBy");
			this._OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			this._CompletedDate = new SmartDate(dr.GetDateTime("CompletedDate"));
			this._LocationId = dr.GetNullableInt32("LocationId");
			this._Status = dr.GetInt32("Status");
			this._Custom1 = dr.GetString("Custom1");
			this._Custom2 = dr.GetString("Custom2");
			this._Custom3 = dr.GetString("Custom3");
			this._ExtraCosts = dr.GetNullableDecimal("ExtraCosts");
			this._CurrencyId = dr.GetNullableInt32("CurrencyId");
		}

		/// <summary>
		/// The procedure must return six result sets in this order: header, lines, stickies,
		/// attachments, pick lines, put lines. Each NextResult advances one set, so reordering them
		/// here or in the procedure would feed rows to the wrong list.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_WorkOrder_Retrieve";
				cm.Parameters.AddWithValue("@WorkOrderId", criteria.Id);
				// With a version of 0 or -1 the call carries only @WorkOrderId.
				if(criteria.Version > 0)
				{
					cm.Parameters.AddWithValue("@Version", criteria.Version);
				}
                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    // Reads the single header row before moving on to the child result sets.
                    dr.Read();
					ReadOwnData(dr);
					dr.NextResult();
					_WorkOrderLineList.Fetch(dr);
					_WorkOrderLineList.ParentWorkOrder = (WorkOrder)this;
					dr.NextResult();
					_WorkOrderStickyList.Fetch(dr);
					_WorkOrderStickyList.ParentWorkOrder = (WorkOrder)this;
					dr.NextResult();
					_WorkOrderAttachmentList.Fetch(dr);
					_WorkOrderAttachmentList.ParentWorkOrder = (WorkOrder)this;
					dr.NextResult();
					_WorkOrderPickLineList.Fetch(dr);
					_WorkOrderPickLineList.ParentWorkOrder = (WorkOrder)this;
					dr.NextResult();
					_WorkOrderPutLineList.Fetch(dr);
					_WorkOrderPutLineList.ParentWorkOrder = (WorkOrder)this;
				}
			}
		}
		
        #endregion
        
        #region DataPortal_Insert Methods

		/// <summary>
		/// Runs inside a TransactionScope covering the work done in DataPortal_InsertBody.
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
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}
		
		protected virtual void DataPortal_InsertBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_InsertBody(cn);
			}
		}

		/// <summary>
		/// Order: attachment reconciliation, header insert, child lists once the new key is known,
		/// then the queued attachment deletions.
		/// </summary>
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_WorkOrder_Create";
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                // Each parameter value is also queued with UsageTracker under the procedure and
                // parameter name.
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@LastModUserId", LastModUserId);
				cm.Parameters.AddWithValue("@CreatedUserId", _CreatedUserId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@CreatedUserId", CreatedUserId);
				cm.Parameters.AddWithValue("@WorkOrderNumber", _WorkOrderNumber);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@WorkOrderNumber", WorkOrderNumber);
				cm.Parameters.AddWithValue("@Remarks", _Remarks);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@Remarks", Remarks);
				cm.Parameters.AddWithValue("@PickRemarks", _PickRemarks);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@PickRemarks", PickRemarks);
				cm.Parameters.AddWithValue("@PutAwayRemarks", _PutAwayRemarks);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@PutAwayRemarks", PutAwayRemarks);
				cm.Parameters.AddWithValue("@AssembledBy", _AssembledBy);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@AssembledBy", AssembledBy);
				cm.Parameters.AddWithValue("@OrderDate", _OrderDate.DBValue);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@OrderDate", OrderDate);
				// An empty nullable boxes to null; otherwise the SmartDate's DBValue is sent.
				cm.Parameters.AddWithValue("@CompletedDate", (!_CompletedDate.HasValue ? (object)_CompletedDate : _CompletedDate.Value.DBValue));
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@CompletedDate", CompletedDate);
				cm.Parameters.AddWithValue("@LocationId", _LocationId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@LocationId", LocationId);
				cm.Parameters.AddWithValue("@Status", _Status);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@Status", Status);
				cm.Parameters.AddWithValue("@Custom1", _Custom1);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@Custom1", Custom1);
				cm.Parameters.AddWithValue("@Custom2", _Custom2);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@Custom2", Custom2);
				cm.Parameters.AddWithValue("@Custom3", _Custom3);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@Custom3", Custom3);
				cm.Parameters.AddWithValue("@ExtraCosts", _ExtraCosts);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@ExtraCosts", ExtraCosts);
				cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Create", "@CurrencyId", CurrencyId);
				
                // Output parameters return the generated key, row timestamp, modification time and
                // version.
                SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
                
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
                
				param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
                
				param = new SqlParameter("@newVersion", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				cm.ExecuteNonQuery();
				// From here on, WorkOrderId and GetIdValue return the stored key.
				this._WorkOrderId = (int)cm.Parameters["@newId"].Value;
				this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				this._LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
                // Creation time is taken from the same output as modification time, so the two are
                // equal after an insert.
                this._CreatedDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				this._Version = (int)cm.Parameters["@newVersion"].Value;
			}
			
			#region Add child objects

			// Children are written after the key is read back, and each list receives this parent.
			_WorkOrderLineList.Update(this, cn);
			_WorkOrderStickyList.Update(this, cn);
			_WorkOrderAttachmentList.Update(this, cn);
			_WorkOrderPickLineList.Update(this, cn);
			_WorkOrderPutLineList.Update(this, cn);

			#endregion
			
			// Runs last, so removed attachments are deleted only after every earlier write in this
			// call has succeeded.
			DoAfterSaveServer(cn);
		}
		
		#endregion
		
		#region DataPortal_Update Methods

		/// <summary>
		/// Unlike the other data portal methods, this one also rethrows a DataPortalException
		/// unchanged.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}
		
		protected virtual void DataPortal_UpdateBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_UpdateBody(cn);
			}
		}

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_WorkOrder_Update";
				cm.Parameters.AddWithValue("@WorkOrderId", _WorkOrderId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@WorkOrderId", WorkOrderId);
				// Sends the timestamp held since the last fetch, insert or update of this object.
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@Timestamp", Timestamp);
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@LastModUserId", LastModUserId);
				cm.Parameters.AddWithValue("@WorkOrderNumber", _WorkOrderNumber);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@WorkOrderNumber", WorkOrderNumber);
				cm.Parameters.AddWithValue("@Remarks", _Remarks);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@Remarks", Remarks);
				cm.Parameters.AddWithValue("@PickRemarks", _PickRemarks);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@PickRemarks", PickRemarks);
				cm.Parameters.AddWithValue("@PutAwayRemarks", _PutAwayRemarks);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@PutAwayRemarks", PutAwayRemarks);
				cm.Parameters.AddWithValue("@AssembledBy", _AssembledBy);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@AssembledBy", AssembledBy);
				cm.Parameters.AddWithValue("@OrderDate", _OrderDate.DBValue);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@OrderDate", OrderDate);
				cm.Parameters.AddWithValue("@CompletedDate", (!_CompletedDate.HasValue ? (object)_CompletedDate : _CompletedDate.Value.DBValue));
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@CompletedDate", CompletedDate);
				cm.Parameters.AddWithValue("@LocationId", _LocationId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@LocationId", LocationId);
				cm.Parameters.AddWithValue("@Status", _Status);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@Status", Status);
				cm.Parameters.AddWithValue("@Custom1", _Custom1);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@Custom1", Custom1);
				cm.Parameters.AddWithValue("@Custom2", _Custom2);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@Custom2", Custom2);
				cm.Parameters.AddWithValue("@Custom3", _Custom3);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@Custom3", Custom3);
				cm.Parameters.AddWithValue("@ExtraCosts", _ExtraCosts);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@ExtraCosts", ExtraCosts);
				cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
                UsageTracker.Instance.QueueUpField("INV_WorkOrder_Update", "@CurrencyId", CurrencyId);
				
				// No @newId here, because the key does not change; only the timestamp,
				// modification time and version come back.
				SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
                
				param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
                
				param = new SqlParameter("@newVersion", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				cm.ExecuteNonQuery();
				// The new timestamp replaces the old one, so the next update sends the value this
				// save produced.
				this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				this._LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				this._Version = (int)cm.Parameters["@newVersion"].Value;
			}
			
			#region Update child objects

			_WorkOrderLineList.Update(this, cn);
			_WorkOrderStickyList.Update(this, cn);
			_WorkOrderAttachmentList.Update(this, cn);
			_WorkOrderPickLineList.Update(this, cn);
			_WorkOrderPutLineList.Update(this, cn);

			#endregion
			
			DoAfterSaveServer(cn);
		}
		
		#endregion

		#region DataPortal_DeleteSelf & DataPortal_Delete Methods

		/// <summary>
		/// Deleting a root marked as deleted goes through the same criteria path as the static
		/// DeleteWorkOrder.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(this._WorkOrderId));
		}
        
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_DeleteBody(criteria, cn);
			}
		}
		
		/// <summary>
		/// Calls only the header procedure with the key; no child list is touched from here.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
            using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_WorkOrder_Delete";
				cm.Parameters.AddWithValue("@WorkOrderId", criteria.Id);
                
				cm.ExecuteNonQuery();
			}
		}
		
		#endregion

		#endregion

	}
}
