// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Csla.Validation;

namespace Csla.Core
{
	/// <summary>
	/// The state and behaviour of an editable business object: new/dirty/deleted/child state,
	/// validation rules, property change notification, n-level undo as data binding uses it
	/// (IEditableObject), and the error texts an ErrorProvider shows (IDataErrorInfo).
	/// </summary>
	[Serializable]
	public abstract class BusinessBase : UndoableBase, IEditableBusinessObject, IEditableObject, INotifyPropertyChanged, IDataErrorInfo
	{
		private static readonly HashSet<Type> _authorizationRulesAdded = new HashSet<Type>();

		private bool _isNew = true;
		private bool _isDeleted;
		private bool _isDirty = true;
		private bool _isChild;
		private ValidationRules _validationRules;
		[NotUndoable]
		private bool _disableIEditableObject;
		[NotUndoable]
		private bool _bindingEdit;
		[NotUndoable]
		private bool _neverCommitted = true;
		[NotUndoable]
		private int _editLevelAdded;
		[NonSerialized]
		[NotUndoable]
		private IParent _parent;
		[NonSerialized]
		[NotUndoable]
		private PropertyChangedEventHandler _propertyChanged;

		protected BusinessBase()
		{
			_validationRules = new ValidationRules(this);
			InitializeRules();
		}

		private void InitializeRules()
		{
			_validationRules.AttachRules(AddBusinessRules);
			lock (_authorizationRulesAdded)
			{
				if (_authorizationRulesAdded.Add(GetType()))
					AddAuthorizationRules();
			}
		}

		#region State

		public bool IsNew
		{
			get { return _isNew; }
		}

		public bool IsDeleted
		{
			get { return _isDeleted; }
		}

		/// <summary>
		/// Whether the object itself has changes to save; a parent with children overrides this.
		/// </summary>
		public virtual bool IsDirty
		{
			get { return _isDirty; }
		}

		public virtual bool IsSelfDirty
		{
			get { return _isDirty; }
		}

		public virtual bool IsValid
		{
			get { return _validationRules.IsValid; }
		}

		protected bool IsChild
		{
			get { return _isChild; }
		}

		protected void MarkAsChild()
		{
			_isChild = true;
		}

		protected virtual void MarkNew()
		{
			_isNew = true;
			_isDeleted = false;
			MarkDirty();
		}

		protected virtual void MarkOld()
		{
			_isNew = false;
			MarkClean();
		}

		protected void MarkDeleted()
		{
			_isDeleted = true;
			MarkDirty();
		}

		protected void MarkDirty()
		{
			MarkDirty(false);
		}

		protected void MarkDirty(bool suppressEvent)
		{
			_isDirty = true;
			if (!suppressEvent)
				OnUnknownPropertyChanged();
		}

		protected void MarkClean()
		{
			_isDirty = false;
			OnUnknownPropertyChanged();
		}

		/// <summary>
		/// Marks a root object for deletion; the next Save deletes it.
		/// </summary>
		public void Delete()
		{
			if (IsChild)
				throw new NotSupportedException("Can not directly mark a child object for deletion - use its parent collection");
			MarkDeleted();
		}

		internal void DeleteChild()
		{
			MarkDeleted();
		}

		internal void DataPortalMarkNew()
		{
			MarkNew();
		}

		internal void DataPortalMarkOld()
		{
			MarkOld();
		}

		/// <summary>
		/// The list this child object is in.
		/// </summary>
		protected IParent Parent
		{
			get { return _parent; }
		}

		internal void SetParent(IParent parent)
		{
			_parent = parent;
		}

		internal int EditLevelAdded
		{
			get { return _editLevelAdded; }
			set { _editLevelAdded = value; }
		}

		#endregion

		#region Rules

		protected ValidationRules ValidationRules
		{
			get { return _validationRules; }
		}

		public virtual BrokenRulesCollection BrokenRulesCollection
		{
			get { return _validationRules.GetBrokenRules(); }
		}

		/// <summary>
		/// Adds the validation rules of the type; called once, for the first object of the type.
		/// </summary>
		protected virtual void AddBusinessRules()
		{
		}

		/// <summary>
		/// Adds the authorization rules of the type; called once, for the first object of the type.
		/// </summary>
		protected virtual void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// A property may be read unless an authorization rule denies it; this program adds none.
		/// </summary>
		public virtual bool CanReadProperty(string propertyName)
		{
			return true;
		}

		/// <summary>
		/// A property may be written unless an authorization rule denies it; this program adds none.
		/// </summary>
		public virtual bool CanWriteProperty(string propertyName)
		{
			return true;
		}

		#endregion

		#region Property change notification

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
			remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
		}

		/// <summary>
		/// Checks the rules of the property, marks the object dirty and raises PropertyChanged.
		/// </summary>
		protected virtual void PropertyHasChanged(string propertyName)
		{
			ValidationRules.CheckRules(propertyName);
			MarkDirty(true);
			OnPropertyChanged(propertyName);
		}

		/// <summary>
		/// As <see cref="PropertyHasChanged(string)"/> for the property whose setter calls it. When
		/// the setter cannot be told (it was inlined), all rules are checked and every property is
		/// reported changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void PropertyHasChanged()
		{
			System.Reflection.MethodBase caller = new StackFrame(1).GetMethod();
			if (caller != null && caller.Name.StartsWith("set_") && caller.DeclaringType.IsInstanceOfType(this))
				PropertyHasChanged(caller.Name.Substring(4));
			else
			{
				ValidationRules.CheckRules();
				MarkDirty(true);
				OnUnknownPropertyChanged();
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = _propertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Tells data binding that any property may have changed.
		/// </summary>
		protected virtual void OnUnknownPropertyChanged()
		{
			OnPropertyChanged(string.Empty);
		}

		#endregion

		#region Undo

		/// <summary>
		/// When set, data binding's BeginEdit/EndEdit/CancelEdit are ignored and only explicit
		/// calls take snapshots.
		/// </summary>
		protected bool DisableIEditableObject
		{
			get { return _disableIEditableObject; }
			set { _disableIEditableObject = value; }
		}

		/// <summary>
		/// Takes a snapshot of the object and of its child objects.
		/// </summary>
		public void BeginEdit()
		{
			CopyState(EditLevel + 1, true);
		}

		/// <summary>
		/// Goes back to the last snapshot.
		/// </summary>
		public void CancelEdit()
		{
			UndoChanges(EditLevel - 1);
		}

		/// <summary>
		/// Keeps the changes made since the last snapshot.
		/// </summary>
		public void ApplyEdit()
		{
			_neverCommitted = false;
			AcceptChanges(EditLevel - 1);
		}

		protected override void UndoChangesComplete()
		{
			_bindingEdit = false;
			_validationRules.SetTarget(this);
			_validationRules.AttachRules(AddBusinessRules);
			OnUnknownPropertyChanged();
			base.UndoChangesComplete();
		}

		protected override void AcceptChangesComplete()
		{
			_bindingEdit = false;
			base.AcceptChangesComplete();
		}

		void IEditableObject.BeginEdit()
		{
			if (!_disableIEditableObject && !_bindingEdit)
			{
				// A binding edit covers this object only; child lists are edited by their own rows.
				CopyState(EditLevel + 1, false);
				_bindingEdit = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (!_disableIEditableObject && _bindingEdit)
			{
				CancelEdit();
				// A row added by data binding and cancelled before it was ever committed leaves
				// its list again.
				if (IsNew && _neverCommitted && EditLevel <= EditLevelAdded && _parent != null)
					_parent.RemoveChild(this);
			}
		}

		void IEditableObject.EndEdit()
		{
			if (!_disableIEditableObject && _bindingEdit)
				ApplyEdit();
		}

		#endregion

		#region IDataErrorInfo

		string IDataErrorInfo.Error
		{
			get
			{
				if (IsValid)
					return string.Empty;
				List<string> descriptions = new List<string>();
				foreach (BrokenRule rule in BrokenRulesCollection)
					descriptions.Add(rule.Description);
				return string.Join(Environment.NewLine, descriptions.ToArray());
			}
		}

		string IDataErrorInfo.this[string columnName]
		{
			get { return _validationRules.GetBrokenRules().GetFirstDescription(columnName) ?? string.Empty; }
		}

		#endregion

		#region Serialization

		[OnDeserialized]
		private void OnDeserializedHandler(StreamingContext context)
		{
			_validationRules.SetTarget(this);
			InitializeRules();
			OnDeserialized(context);
		}

		/// <summary>
		/// Called after the object has been deserialized (by Clone, for example); event handlers
		/// are not carried over and can be attached again here.
		/// </summary>
		protected virtual void OnDeserialized(StreamingContext context)
		{
		}

		#endregion
	}
}
