/*
 * Adds to CSLA's editable list a data-conflict flag and a display name built from the concrete
 * list type's name. The flag is marked NotUndoable, so undo does not roll it back.
 */
using System;

using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Base of the program's editable lists of child objects.
	/// </summary>
	[Serializable]
	public abstract class RenrenexBusinessListBase<T, C> : BusinessListBase<T, C>
		where T : RenrenexBusinessListBase<T, C>
		where C : Csla.Core.IEditableBusinessObject
	{
		[NotUndoable]
		private bool _HasDataConflict;

		public virtual bool HasDataConflict
		{
			get { return _HasDataConflict; }
			set { _HasDataConflict = value; }
		}

		public virtual string GetHumanReadableName()
		{
			return Util.CodeToHumanReadable(typeof(T).Name);
		}
	}
}
