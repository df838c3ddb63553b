// Stand-in for the CSLA .NET framework, written from this program's calls.
namespace Csla.Core
{
	/// <summary>
	/// An editable business object, as a child list or a caller sees it.
	/// </summary>
	public interface IEditableBusinessObject
	{
		bool IsValid { get; }
		bool IsDirty { get; }
		bool IsNew { get; }
	}

	/// <summary>
	/// The parent of child objects, as <see cref="BusinessBase.Parent"/> returns it.
	/// </summary>
	public interface IParent
	{
		/// <summary>
		/// Removes a child, as when data binding cancels the edit of a newly added row.
		/// </summary>
		void RemoveChild(IEditableBusinessObject child);
	}

	/// <summary>
	/// Takes part in n-level undo: each level is one BeginEdit.
	/// </summary>
	internal interface IUndoableObject
	{
		/// <summary>Takes snapshots until the edit level is <paramref name="toLevel"/>.</summary>
		void CopyState(int toLevel, bool cascade);

		/// <summary>Restores snapshots until the edit level is <paramref name="toLevel"/>.</summary>
		void UndoChanges(int toLevel);

		/// <summary>Drops snapshots until the edit level is <paramref name="toLevel"/>.</summary>
		void AcceptChanges(int toLevel);
	}
}
