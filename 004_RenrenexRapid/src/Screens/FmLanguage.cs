using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Makes and edits the user's own languages, which the translations of the language settings
	/// are kept for. The built-in languages are not listed here.
	/// </summary>
	public class FmLanguage : FmReferenceList
	{
		public FmLanguage()
			: base("Languages")
		{
			AddTextColumn("Name", "Name", 260);
			AddTextColumn("ShortName", "Short Name", 110);
			AddCheckColumn("IsActive", "Active", 70);
			listBindingSource.ListChanged += listBindingSource_ListChanged;
		}

		/// <summary>
		/// A row added here is always one of the user's own languages.
		/// </summary>
		private void listBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				Language language = listBindingSource[e.NewIndex] as Language;
				if (language != null && !language.IsCustom)
				{
					language.IsCustom = true;
				}
			}
		}

		protected override object LoadList()
		{
			return LanguageEditableList.GetCustomLanguageEditableList();
		}

		protected override object NewList()
		{
			return LanguageEditableList.NewLanguageEditableList();
		}

		protected override object SaveList(object list)
		{
			LanguageEditableList saved = ((LanguageEditableList)list).Clone().Save();
			LanguageCacheListManager.Instance.UpdateCache();
			return saved;
		}
	}
}
