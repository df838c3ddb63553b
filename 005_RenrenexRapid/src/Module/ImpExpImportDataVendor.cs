/*
 * Vendor import record whose default values include the company's currency.
 */
namespace Renrenex.Rapid.Module
{
    public class ImpExpImportDataVendor : GenImpExpImportDataVendor
    {
        public ImpExpImportDataVendor()
        {
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            // This runs after the base defaults, so the company currency replaces any base default
            // for CurrencyId.
            CurrencyId = CompanyPreferences.Instance.CurrencyId;
        }
    }
}
