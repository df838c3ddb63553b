// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// Base of criteria objects; it names the business object type the data portal creates.
	/// </summary>
	[Serializable]
	public abstract class CriteriaBase
	{
		private readonly Type _objectType;

		protected CriteriaBase(Type type)
		{
			_objectType = type;
		}

		public Type ObjectType
		{
			get { return _objectType; }
		}
	}
}
