/*
 * Imports inventory quantities in one call to the _IMPORT_Inventory stored procedure, following
 * the same pattern as the customer import. Records given to the protected constructor are pivoted
 * into four parallel lists for product, location, sublocation and quantity. These lists are passed
 * along with the logged-in user id, AddExtraParameters can extend them, and the procedure executes
 * once.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenImpExpCmdImportInventory : RenrenexCommandBase
    {
        protected ImpExpImportDataInventory[] records;

        public virtual bool CanExecuteCommand()
        {
            return true;
        }

        protected virtual void BeforeServer()
        {
        }

        protected virtual void AfterServer()
        {
        }

        protected virtual int? CommandTimeout
        {
            get
            {
                return commandTimeout;
            }
            set
            {
                commandTimeout = value;
            }
        }

        /// <summary>
        /// Defaults to 0, which SqlCommand treats as no time limit; returning null from
        /// CommandTimeout keeps the command's default instead.
        /// </summary>
        protected int? commandTimeout = 0;

        protected GenImpExpCmdImportInventory(ImpExpImportDataInventory[] records)
        {
            this.records = records;
        }

        #region DataPortal methods

        // System will execute this method. Usually, call a stored procedure
        protected override void DataPortal_ExecuteBody()
        {
            using (var mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
            
                using (var cm = cn.CreateCommand())
                {
                    if (CommandTimeout != null)
                        cm.CommandTimeout = CommandTimeout.Value;
                
                    // Each list creator's type matches its record field and parameter, and the bN
                    // index pairs each creator with one AddValue line and one parameter line.
                    SQLIntListCreator b0 = new SQLIntListCreator();
SQLIntListCreator b1 = new SQLIntListCreator();
SQLNvarcharListCreator b2 = new SQLNvarcharListCreator();
SQLDecimalListCreator b3 = new SQLDecimalListCreator(4);
// Record i supplies entry i of all four lists, so the lists stay aligned by position. A null array
// throws here, and an empty one adds nothing.
foreach (var r in records)
                    {
                        b0.AddValue(r.ProdId);
b1.AddValue(r.LocationId);
b2.AddValue(r.Sublocation);
b3.AddValue(r.Quantity);
   
                    }
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    cm.CommandText = "_IMPORT_Inventory";
                    cm.Parameters.AddWithValue("@LastModUserId", Renrenex.Rapid.Base.CurrentSession.LoggedInUserId);
        cm.Parameters.AddWithValue("@ProdId", b0.GetList());
cm.Parameters.AddWithValue("@LocationId", b1.GetList());
cm.Parameters.AddWithValue("@Sublocation", b2.GetList());
cm.Parameters.AddWithValue("@Quantity", b3.GetList());
                    
                    AddExtraParameters(cm);
                
                    cm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Empty hook called just before execution, so a subclass can append parameters.
        /// </summary>
        protected virtual void AddExtraParameters(SqlCommand cm)
        {
        }

        #endregion
    }
}
