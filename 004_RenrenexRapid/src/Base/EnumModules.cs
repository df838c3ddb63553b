/*
 * Names four module kinds as a nested enum inside EnumModules.
 */
namespace Renrenex.Rapid.Base
{
    public class EnumModules
    {
        public enum Enums
        {
            Sales, Purchasing, Inventory, Settings
        }
    }
}
