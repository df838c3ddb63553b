// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using Csla.Validation;

namespace Csla
{
	/// <summary>
	/// Base of an editable business object of type <typeparamref name="T"/>: saving through the
	/// data portal, cloning, and identity from <see cref="GetIdValue"/>.
	/// </summary>
	[Serializable]
	public abstract class BusinessBase<T> : Core.BusinessBase, ICloneable
	{
		/// <summary>
		/// The object's identity, used by Equals, GetHashCode and ToString.
		/// </summary>
		protected virtual object GetIdValue()
		{
			return null;
		}

		/// <summary>
		/// Saves a root object through the data portal (insert, update or delete after its state)
		/// and returns the saved object. An object that is not dirty is returned as it is.
		/// </summary>
		public virtual T Save()
		{
			if (IsChild)
				throw new NotSupportedException("Can not directly save a child object");
			if (EditLevel > 0)
				throw new ValidationException("Object is still being edited and can not be saved");
			if (!IsValid && !IsDeleted)
				throw new ValidationException("Object is not valid and can not be saved");
			if (IsDirty)
				return DataPortal.Update((T)(object)this);
			return (T)(object)this;
		}

		/// <summary>
		/// With <paramref name="forceUpdate"/>, a new object is saved as an update of an existing
		/// row instead of an insert.
		/// </summary>
		public T Save(bool forceUpdate)
		{
			if (forceUpdate && IsNew)
			{
				MarkOld();
				MarkDirty(true);
			}
			return Save();
		}

		/// <summary>
		/// A deep copy made by serialization; it has no parent and no event handlers.
		/// </summary>
		public virtual T Clone()
		{
			return (T)Core.ObjectCloner.Clone(this);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Two objects of the same type are equal when their ids are; an object without an id is
		/// equal only to itself.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;
			BusinessBase<T> other = obj as BusinessBase<T>;
			if (other == null || !(obj is T))
				return false;
			object id = GetIdValue();
			return id != null && id.Equals(other.GetIdValue());
		}

		public override int GetHashCode()
		{
			object id = GetIdValue();
			return id == null ? base.GetHashCode() : id.GetHashCode();
		}

		public override string ToString()
		{
			object id = GetIdValue();
			return id == null ? base.ToString() : id.ToString();
		}

		protected virtual void DataPortal_Create()
		{
			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_Insert()
		{
			throw new NotSupportedException("DataPortal_Insert is not implemented");
		}

		protected virtual void DataPortal_Update()
		{
			throw new NotSupportedException("DataPortal_Update is not implemented");
		}

		protected virtual void DataPortal_DeleteSelf()
		{
			throw new NotSupportedException("DataPortal_DeleteSelf is not implemented");
		}
	}
}
