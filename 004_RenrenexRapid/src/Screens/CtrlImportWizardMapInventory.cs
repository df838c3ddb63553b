using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The column mapping step of the import wizard for stock levels of products at locations.
	/// </summary>
	public class CtrlImportWizardMapInventory : CtrlImportWizardMapBase
	{
		public CtrlImportWizardMapInventory()
			: base("Import Data - Inventory")
		{
		}

		protected override IImpExpMapping FetchMapping(CSVParseResult parseResult)
		{
			ImpExpMappingInventory mapping = new ImpExpMappingInventory();
			mapping.FetchMappings(parseResult);
			return mapping;
		}
	}
}
