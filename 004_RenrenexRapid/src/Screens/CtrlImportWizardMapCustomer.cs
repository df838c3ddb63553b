using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The column mapping step of the import wizard for customers.
	/// </summary>
	public class CtrlImportWizardMapCustomer : CtrlImportWizardMapBase
	{
		public CtrlImportWizardMapCustomer()
			: base("Import Data - Customer")
		{
		}

		protected override IImpExpMapping FetchMapping(CSVParseResult parseResult)
		{
			ImpExpMappingCustomer mapping = new ImpExpMappingCustomer();
			mapping.FetchMappings(parseResult);
			return mapping;
		}
	}
}
