/*
 * Runs an inventory import as one command through the Csla data portal, passing the mapping's
 * import method as an extra SQL parameter, then fills the import result from the input records.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ImpExpCmdImportInventory : GenImpExpCmdImportInventory
    {
        public ImpExpCmdImportInventory(ImpExpImportDataInventory[] records, ImpExpMappingInventory mapping)
            : base(records)
        {
            Mapping = mapping;
        }

        private ImpExpMappingInventory Mapping { get; set; }

        // declaration="virtual" result="void"
        public virtual void Execute()
        {
            Csla.DataPortal.Execute<ImpExpCmdImportInventory>(this);
        }

        protected override void AddExtraParameters(System.Data.SqlClient.SqlCommand cm)
        {
            // This is added before the base call, so it precedes any parameter the base class
            // adds; the enum is sent as its integer value.
            cm.Parameters.AddWithValue("@UpdateImportMethod", (int)Mapping.ImportMethod);
            base.AddExtraParameters(cm);
        }

        public static void ImportInventory(ImpExpManager.IImportResult result, ImpExpImportDataInventory[] records, ImpExpMappingInventory mapping)
        {
            var cmd = new ImpExpCmdImportInventory(records, mapping);
            cmd.Execute();

            // The counts are derived from the input records, not from the command. Example: with
            // 10 records, 2 of them in the picked or work-order picked location, NumUnchanged is
            // 2, NumUpdated is 8, and the warning is set. The counters are assigned, overwriting
            // any earlier values.
            var ignoredCount = records.Where(x => x.LocationId == Constants.PickedLocationId || x.LocationId == Constants.WorkOrderPickedLocationId).Count();
            result.NumUnchanged = ignoredCount;
            result.NumUpdated = records.Length - ignoredCount;
            if (ignoredCount > 0)
            {
                result.ErrorMessage = LanguageHelper.GetMessage("You can't import inventory into the PICKED or WORK ORDER locations; these are automatically updated.  Your other items have been imported.");
            }
        }
    }
}
