/*
 * Gives each imported BOM row a default component quantity of 1.
 */
namespace Renrenex.Rapid.Module
{
	public class ImpExpImportDataBom : GenImpExpImportDataBom
	{
		protected override void SetDefaultValues()
		{
			base.SetDefaultValues();
			_ComponentQuantity = 1;
		}
	}
}
