using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The column mapping step of the import wizard for sales orders.
	/// </summary>
	public class CtrlImportWizardMapSalesOrder : CtrlImportWizardMapBase
	{
		public CtrlImportWizardMapSalesOrder()
			: base("Import Data - Sales Order")
		{
		}

		protected override IImpExpMapping FetchMapping(CSVParseResult parseResult)
		{
			ImpExpMappingSalesOrder mapping = new ImpExpMappingSalesOrder();
			mapping.FetchMappings(parseResult);
			return mapping;
		}
	}
}
