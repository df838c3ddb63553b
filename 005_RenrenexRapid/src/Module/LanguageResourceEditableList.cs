/*
 * Editable list of language resources with two factories: one returns an empty list, the other
 * passes the caller's criteria straight to the data portal.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	
	[Serializable]
	public class LanguageResourceEditableList: GenLanguageResourceEditableList
	{
		#region Factory Methods
		
		public static LanguageResourceEditableList NewLanguageResourceEditableList()
		{
			// No database access; returns an empty list.
			return new LanguageResourceEditableList();
		}
		
		public static LanguageResourceEditableList GetLanguageResourceEditableList(GenLanguageResourceEditableList.Criteria criteria)
		{
			return DataPortal.Fetch<LanguageResourceEditableList>(criteria);
		}
		#endregion
		
		#region Constructors
		
		protected LanguageResourceEditableList(): base()
		{
		}
		#endregion
	}
}
