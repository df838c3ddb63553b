using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The column mapping step of the import wizard for purchase orders.
	/// </summary>
	public class CtrlImportWizardMapPurchaseOrder : CtrlImportWizardMapBase
	{
		public CtrlImportWizardMapPurchaseOrder()
			: base("Import Data - Purchase Order")
		{
		}

		protected override IImpExpMapping FetchMapping(CSVParseResult parseResult)
		{
			ImpExpMappingPurchaseOrder mapping = new ImpExpMappingPurchaseOrder();
			mapping.FetchMappings(parseResult);
			return mapping;
		}
	}
}
