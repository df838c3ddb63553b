// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// Base of a command object; DataPortal.Execute runs its DataPortal_Execute.
	/// </summary>
	[Serializable]
	public abstract class CommandBase
	{
		protected virtual void DataPortal_Execute()
		{
			throw new NotSupportedException("DataPortal_Execute is not implemented");
		}
	}
}
