// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla.Validation
{
	/// <summary>
	/// Thrown when an object that is not valid (or still being edited) is saved.
	/// </summary>
	[Serializable]
	public class ValidationException : Exception
	{
		public ValidationException(string message)
			: base(message)
		{
		}
	}
}
