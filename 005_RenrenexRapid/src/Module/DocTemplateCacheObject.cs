/*
 * Describes one cached document template, made up of an id and a display name. It is built either
 * from a data reader row or by copying a DocTemplate. Equality and hashing use DocTemplateId only,
 * so the list's Contains check and its dictionary treat two entries with the same id as one and
 * the same, even when their names differ. The IDisplayObject members and ToString expose the name
 * and id for display.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data;
	using Csla;
	using Csla.Data;
	using Renrenex.Rapid.Base;

	[Serializable]
	public class DocTemplateCacheObject : Csla.ReadOnlyBase<DocTemplateCacheObject>, IDisplayObject
	{
		#region Properties
		protected int _DocTemplateId;
		public int DocTemplateId
		{
			get { return _DocTemplateId; }
			set { _DocTemplateId = value; }
		}
		public string DocTemplateName
		{
			get { return _DocTemplateName; }
			set { _DocTemplateName = value; }
		}
		
		protected override object GetIdValue()
		{
			return _DocTemplateId;
		}

		/// <summary>
		/// Uses the id as the hash, which matches Equals, so equal entries always share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return _DocTemplateId;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			DocTemplateCacheObject objToCompare = obj as DocTemplateCacheObject;

			if (objToCompare == null)
			{
				return false;
			}
			// Name is ignored, so a renamed template still matches its older cached entry.
			return this._DocTemplateId == objToCompare._DocTemplateId;
		}

		public bool Equals(DocTemplateCacheObject p)
		{
			// If parameter is null, return false.
			if ((object)p == null)
			{
				return false;
			}
			return (_DocTemplateId == p._DocTemplateId);
		}

		#endregion

		#region Data Access

		protected string _DocTemplateName = string.Empty;

		#endregion

		#region Constructors

		public DocTemplateCacheObject()
		{
		}

		#endregion

		#region Factory Methods

		
		/// <summary>
		/// Copies only the id and name from the full DocTemplate.
		/// </summary>
		public static DocTemplateCacheObject GetDocTemplateCacheObject(DocTemplate o)
		{
			return new DocTemplateCacheObject
			{
				_DocTemplateId = o.DocTemplateId,
_DocTemplateName = o.DocTemplateName
			};
		}
		

		/// <summary>
		/// Expects the columns DocTemplateId and DocTemplateName in the current row.
		/// </summary>
		internal DocTemplateCacheObject(NullableDataReader dr)
		{
			_DocTemplateId = dr.GetInt32("DocTemplateId");
			_DocTemplateName = dr.GetString("DocTemplateName");
		}

		#endregion

		#region Data Interface implementation

		#region IDisplayObject Members

		string IDisplayObject.Name
		{
			get { return this.DocTemplateName; }
		}

		#endregion

		#endregion

		#region ToString
		public override string ToString()
		{
			return this.DocTemplateName;
		}
		#endregion

		#region IObject Members

		int IDisplayObject.IdObject
		{
			get { return this.DocTemplateId; }
		}

		#endregion
	}
}
