// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// Base of a read-only business object, loaded by the data portal (DataPortal_Fetch), with
	/// identity from <see cref="GetIdValue"/>.
	/// </summary>
	[Serializable]
	public abstract class ReadOnlyBase<T>
	{
		/// <summary>
		/// The object's identity, used by Equals, GetHashCode and ToString.
		/// </summary>
		protected virtual object GetIdValue()
		{
			return null;
		}

		/// <summary>
		/// Two objects of the same type are equal when their ids are; an object without an id is
		/// equal only to itself.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;
			ReadOnlyBase<T> other = obj as ReadOnlyBase<T>;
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
	}
}
