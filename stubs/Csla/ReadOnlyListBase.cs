// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// Base of a read-only list, loaded by the data portal (DataPortal_Fetch).
	/// </summary>
	[Serializable]
	public abstract class ReadOnlyListBase<T, C> : Core.ReadOnlyBindingList<C>
	{
	}
}
