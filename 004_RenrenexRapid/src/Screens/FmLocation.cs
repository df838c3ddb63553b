using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Makes and edits the locations that stock is kept in; the location lists of the other screens open it to add one.
	/// </summary>
	public class FmLocation : FmReferenceList
	{
		public FmLocation()
			: base("Locations")
		{
			AddTextColumn("Name", "Name", 330);
			AddCheckColumn("IsActive", "Active", 70);
		}

		protected override object LoadList()
		{
			return LocationEditableList.GetLocationEditableList();
		}

		protected override object NewList()
		{
			return LocationEditableList.NewLocationEditableList();
		}

		protected override object SaveList(object list)
		{
			LocationEditableList saved = ((LocationEditableList)list).Clone().Save();
			LocationCacheListManager.Instance.UpdateCache();
			return saved;
		}
	}
}
