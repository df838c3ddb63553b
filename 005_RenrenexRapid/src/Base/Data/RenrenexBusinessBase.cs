using System;

using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Base of the program's editable business objects.
	/// </summary>
	[Serializable]
	public abstract class RenrenexBusinessBase<T> : BusinessBase<T>
		where T : RenrenexBusinessBase<T>
	{
		[NotUndoable]
		private bool _HasDataConflict;

		protected RenrenexBusinessBase()
		{
		}

		public virtual bool HasDataConflict
		{
			get { return _HasDataConflict; }
			set { _HasDataConflict = value; }
		}

		public virtual string GetHumanReadableName()
		{
			return Util.CodeToHumanReadable(typeof(T).Name);
		}

		/// <summary>
		/// For properties that are not saved with the object (filters, display values): the
		/// rules of the property are checked and PropertyChanged is raised, but the object does
		/// not become dirty.
		/// </summary>
		protected void NonPersistentPropertyHasChanged(string propertyName)
		{
			ValidationRules.CheckRules(propertyName);
			OnPropertyChanged(propertyName);
		}
	}
}
