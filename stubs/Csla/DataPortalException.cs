// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// Thrown by the data portal when a DataPortal_XYZ method (or creating the object) fails; the
	/// original exception is the inner exception.
	/// </summary>
	[Serializable]
	public class DataPortalException : Exception
	{
		public DataPortalException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// The original exception, looking through the data portal exceptions of nested calls.
		/// </summary>
		public Exception BusinessException
		{
			get
			{
				Exception result = InnerException;
				while (result is DataPortalException)
					result = result.InnerException;
				return result;
			}
		}
	}
}
