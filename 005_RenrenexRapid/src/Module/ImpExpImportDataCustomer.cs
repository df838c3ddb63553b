/*
 * Customer import record passed to ImpExpCmdImportCustomer; its fields come from its base class.
 */
namespace Renrenex.Rapid.Module
{
    public class ImpExpImportDataCustomer : GenImpExpImportDataCustomer
    {
        public ImpExpImportDataCustomer()
        {
        }
    }
}
