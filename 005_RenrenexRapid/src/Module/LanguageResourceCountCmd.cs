/*
 * Counts the language resources that match a LanguageResourceListingCriteria by running a Csla
 * command. GetTotalCount stores the criteria, runs the command through DataPortal and reads
 * TotalCount from the object it returns. DataPortal_ExecuteBody passes six criteria values to a
 * stored procedure and takes the count from the first column of the first row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    internal class LanguageResourceCountCmd
        : RenrenexCommandBase
    {
        private int _totalCount;
        /// <summary>
        /// Set by GetTotalCount before execution; DataPortal_ExecuteBody reads it.
        /// </summary>
        private LanguageResourceListingCriteria criteria;

        public static bool CanExecuteCommand()
        {
            return true;
        }

        public int TotalCount
        {
            get
            {
                return this._totalCount;
            }
        }

        public static int GetTotalCount(LanguageResourceListingCriteria criteria)
        {
            var cmd = new LanguageResourceCountCmd();
            cmd.criteria = criteria;
            // DataPortal.Execute returns the executed command, which need not be the same
            // instance, so cmd is reassigned before TotalCount is read.
            cmd = DataPortal.Execute<LanguageResourceCountCmd>(cmd);
            return cmd.TotalCount;
        }

        /// <summary>
        /// Private, so commands are only made through GetTotalCount.
        /// </summary>
        private LanguageResourceCountCmd()
        { 
            /* require use of factory methods */ 
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (var cm = ConnectionManager.GetManager())
            {
                var cn = cm.Connection;
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "GLOBAL_LanguageResource_ListGetTotalCount";
                    cmd.Parameters.AddWithValue("@ResourceKey", criteria.ResourceKey);
                    cmd.Parameters.AddWithValue("@DefaultValue", criteria.DefaultValue);
                    cmd.Parameters.AddWithValue("@CustomValue", criteria.CustomValue);
                    cmd.Parameters.AddWithValue("@Module", criteria.Module);
                    cmd.Parameters.AddWithValue("@Type", criteria.Type);
                    cmd.Parameters.AddWithValue("@LanguageId", criteria.LanguageId);
                    using (var dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        // The result of Read is not checked, so the procedure must return at least
                        // one row with an integer in its first column.
                        dr.Read();
                        this._totalCount = dr.GetInt32(0);
                    }
                }
            }
        }
    }
}
