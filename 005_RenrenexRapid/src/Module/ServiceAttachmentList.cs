/*
 * Builds a Service's attachment list, either empty or from a data reader, where the base Fetch
 * clears the list and adds one attachment per row.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module
{
	//place any customizations you would like in this file
	[Serializable()]
	public class ServiceAttachmentList : GenServiceAttachmentList
	{
		/// <summary>
		/// Left out of serialization and undo snapshots, so it is null after deserialization until
		/// set again.
		/// </summary>
		[NonSerialized]
		[NotUndoable]
		private Service _ParentService;

		#region Factory Methods


		internal static ServiceAttachmentList NewServiceAttachmentList()
		{
			return new ServiceAttachmentList();
		}

		internal static ServiceAttachmentList GetServiceAttachmentList(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			ServiceAttachmentList list = new ServiceAttachmentList();
			list.Fetch(dr);
			return list;
		}

		#endregion

		public Service ParentService
		{
			get { return _ParentService; }
			internal set { _ParentService = value; }
		}

		public ServiceAttachmentList()
		{
		}

	}
}
