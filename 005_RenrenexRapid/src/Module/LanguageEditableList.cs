/*
 * Editable list of languages with factories for an empty list, a full fetch, and a list holding
 * only the custom languages.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	using System.Resources;
	
	[Serializable]
	public class LanguageEditableList: GenLanguageEditableList
	{
		#region Factory Methods
		
		public static LanguageEditableList NewLanguageEditableList()
		{
			return new LanguageEditableList();
		}
		
		public static LanguageEditableList GetLanguageEditableList()
		{
			return DataPortal.Fetch<LanguageEditableList>(new Criteria());
		}

		#endregion
		
		#region Constructors
		
		protected LanguageEditableList(): base()
		{
		}
		#endregion

		/// <summary>
		/// Fetches every language, then adds only those with IsCustom set to a new list, so the
		/// same Language objects sit in both lists. With no custom languages the result is empty.
		/// </summary>
		public static LanguageEditableList GetCustomLanguageEditableList() 
		{
			LanguageEditableList list = GetLanguageEditableList();
			LanguageEditableList newList = new LanguageEditableList();
			foreach (Language ll in list)
			{
				if (ll.IsCustom) 
				{
					newList.Add(ll);
				}
			}
			return newList;
		}

	}
}
