using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// ServiceVersionList (editable child list).<br/>
	/// </summary>
	/// <remarks>This list is a list of Versions.</remarks>
	[Serializable]
	public class ServiceVersionList : GenServiceVersionList
	{
		#region Contructors and Factory methods

		public ServiceVersionList()
		{ }

		internal static ServiceVersionList GetServiceVersionList(NullableDataReader dr)
		{
			ServiceVersionList list = new ServiceVersionList();
			list.Fetch(dr);
			return list;
		}
		#endregion
	}
}
