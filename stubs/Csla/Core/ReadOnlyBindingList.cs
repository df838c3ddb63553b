// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.ComponentModel;

namespace Csla.Core
{
	/// <summary>
	/// A binding list that refuses changes while <see cref="IsReadOnly"/> is set, which it is
	/// from the start; the owner lifts it to fill the list.
	/// </summary>
	[Serializable]
	public abstract class ReadOnlyBindingList<C> : BindingList<C>
	{
		private bool _isReadOnly = true;

		protected ReadOnlyBindingList()
		{
			AllowEdit = false;
			AllowRemove = false;
			AllowNew = false;
		}

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			protected set { _isReadOnly = value; }
		}

		protected override void InsertItem(int index, C item)
		{
			CheckNotReadOnly();
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, C item)
		{
			CheckNotReadOnly();
			base.SetItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			CheckNotReadOnly();
			bool allowRemove = AllowRemove;
			AllowRemove = true;
			try
			{
				base.RemoveItem(index);
			}
			finally
			{
				AllowRemove = allowRemove;
			}
		}

		protected override void ClearItems()
		{
			CheckNotReadOnly();
			base.ClearItems();
		}

		private void CheckNotReadOnly()
		{
			if (_isReadOnly)
				throw new NotSupportedException("The list is read only");
		}
	}
}
