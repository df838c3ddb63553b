/*
 * Inventory import record passed to ImpExpCmdImportInventory; its fields come from its base class.
 */
namespace Renrenex.Rapid.Module
{
    public class ImpExpImportDataInventory : GenImpExpImportDataInventory
    {
        public ImpExpImportDataInventory()
        {
        }
    }
}
