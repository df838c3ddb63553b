// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Csla.Validation;

namespace Csla
{
	/// <summary>
	/// Base of an editable list of child business objects. A removed child is marked deleted and
	/// kept in <see cref="DeletedList"/> until the list is saved; the list is dirty or invalid
	/// when a child is. It takes part in the undo of its parent object.
	/// </summary>
	[Serializable]
	public abstract class BusinessListBase<T, C> : BindingList<C>, Core.IParent, Core.IUndoableObject, ICloneable
		where C : Core.IEditableBusinessObject
	{
		private List<C> _deletedList = new List<C>();
		private bool _isChild;
		private int _editLevel;
		[NonSerialized]
		private bool _completelyRemoveChild;

		protected List<C> DeletedList
		{
			get { return _deletedList; }
		}

		protected bool IsChild
		{
			get { return _isChild; }
		}

		protected void MarkAsChild()
		{
			_isChild = true;
		}

		/// <summary>
		/// Dirty when a child is, or when a child that was saved before has been removed.
		/// </summary>
		public virtual bool IsDirty
		{
			get
			{
				foreach (C child in _deletedList)
				{
					if (!child.IsNew)
						return true;
				}
				foreach (C child in this)
				{
					if (child.IsDirty)
						return true;
				}
				return false;
			}
		}

		public virtual bool IsValid
		{
			get
			{
				foreach (C child in this)
				{
					if (!child.IsValid)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Saves a root list through the data portal (DataPortal_Update) and returns it.
		/// </summary>
		public virtual T Save()
		{
			if (IsChild)
				throw new NotSupportedException("Can not directly save a child list");
			if (_editLevel > 0)
				throw new ValidationException("Object is still being edited and can not be saved");
			if (!IsValid)
				throw new ValidationException("Object is not valid and can not be saved");
			if (IsDirty)
				return DataPortal.Update((T)(object)this);
			return (T)(object)this;
		}

		/// <summary>
		/// A deep copy made by serialization.
		/// </summary>
		public virtual T Clone()
		{
			return (T)Core.ObjectCloner.Clone(this);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		protected virtual void DataPortal_Update()
		{
			throw new NotSupportedException("DataPortal_Update is not implemented");
		}

		#region Children

		protected override void InsertItem(int index, C item)
		{
			Core.BusinessBase child = item as Core.BusinessBase;
			if (child != null)
			{
				child.SetParent(this);
				child.EditLevelAdded = _editLevel;
				child.CopyState(_editLevel, true);
			}
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, C item)
		{
			C old = this[index];
			Core.BusinessBase child = item as Core.BusinessBase;
			if (child != null)
			{
				child.SetParent(this);
				child.EditLevelAdded = _editLevel;
				child.CopyState(_editLevel, true);
			}
			base.SetItem(index, item);
			if (!ReferenceEquals(old, item))
				DeleteChild(old);
		}

		protected override void RemoveItem(int index)
		{
			C child = this[index];
			base.RemoveItem(index);
			if (!_completelyRemoveChild)
				DeleteChild(child);
		}

		/// <summary>
		/// Takes a child out of the list without marking it deleted, as when it moves to another
		/// list (called by the program's work order lines).
		/// </summary>
		protected void RemoveItemWithoutDeleting(C item)
		{
			int index = IndexOf(item);
			if (index < 0)
				return;
			_completelyRemoveChild = true;
			try
			{
				RemoveAt(index);
			}
			finally
			{
				_completelyRemoveChild = false;
			}
		}

		protected override void ClearItems()
		{
			while (Count > 0)
				RemoveItem(0);
		}

		private void DeleteChild(C item)
		{
			Core.BusinessBase child = item as Core.BusinessBase;
			if (child != null)
				child.DeleteChild();
			_deletedList.Add(item);
		}

		void Core.IParent.RemoveChild(Core.IEditableBusinessObject child)
		{
			Remove((C)child);
		}

		[OnDeserialized]
		private void OnDeserializedHandler(StreamingContext context)
		{
			foreach (C item in this)
				SetParent(item);
			foreach (C item in _deletedList)
				SetParent(item);
		}

		private void SetParent(C item)
		{
			Core.BusinessBase child = item as Core.BusinessBase;
			if (child != null)
				child.SetParent(this);
		}

		#endregion

		#region Undo

		void Core.IUndoableObject.CopyState(int toLevel, bool cascade)
		{
			if (_editLevel >= toLevel)
				return;
			_editLevel = toLevel;
			foreach (C item in this)
				CopyChild(item, toLevel);
			foreach (C item in _deletedList)
				CopyChild(item, toLevel);
		}

		/// <summary>
		/// Undoes the children; children added since the snapshot leave the list, and removed
		/// ones that the undo brings back from deletion return to it.
		/// </summary>
		void Core.IUndoableObject.UndoChanges(int toLevel)
		{
			if (_editLevel <= toLevel)
				return;
			_editLevel = toLevel;
			bool raiseListChangedEvents = RaiseListChangedEvents;
			RaiseListChangedEvents = false;
			_completelyRemoveChild = true;
			try
			{
				for (int i = Count - 1; i >= 0; i--)
				{
					Core.BusinessBase child = this[i] as Core.BusinessBase;
					if (child == null)
						continue;
					child.UndoChanges(toLevel);
					if (child.EditLevelAdded > toLevel)
						RemoveAt(i);
				}
				for (int i = _deletedList.Count - 1; i >= 0; i--)
				{
					C item = _deletedList[i];
					Core.BusinessBase child = item as Core.BusinessBase;
					if (child == null)
						continue;
					child.UndoChanges(toLevel);
					if (child.EditLevelAdded > toLevel)
						_deletedList.RemoveAt(i);
					else if (!child.IsDeleted)
					{
						_deletedList.RemoveAt(i);
						int editLevelAdded = child.EditLevelAdded;
						Add(item);
						child.EditLevelAdded = editLevelAdded;
					}
				}
			}
			finally
			{
				_completelyRemoveChild = false;
				RaiseListChangedEvents = raiseListChangedEvents;
			}
			if (raiseListChangedEvents)
				ResetBindings();
		}

		void Core.IUndoableObject.AcceptChanges(int toLevel)
		{
			if (_editLevel <= toLevel)
				return;
			_editLevel = toLevel;
			foreach (C item in this)
				AcceptChild(item, toLevel);
			foreach (C item in _deletedList)
				AcceptChild(item, toLevel);
		}

		private static void CopyChild(C item, int toLevel)
		{
			Core.BusinessBase child = item as Core.BusinessBase;
			if (child != null)
				child.CopyState(toLevel, true);
		}

		private static void AcceptChild(C item, int toLevel)
		{
			Core.BusinessBase child = item as Core.BusinessBase;
			if (child != null)
			{
				child.AcceptChanges(toLevel);
				if (child.EditLevelAdded > toLevel)
					child.EditLevelAdded = toLevel;
			}
		}

		#endregion
	}
}
