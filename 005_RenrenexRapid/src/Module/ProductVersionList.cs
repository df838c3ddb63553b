using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Product version information (<see cref="GenProductVersion"/>).<br />
	/// This is a generated <see cref="ProductVersionList"/> business object. This class is BusinessListBase.
	/// </summary>
    [Serializable()]
	public class ProductVersionList : GenProductVersionList
	{		    
		#region Constructors and Factories
		/// <summary>
		/// Creates an empty version list.
		/// </summary>
		internal static ProductVersionList NewProductVersionList()
		{
			return new ProductVersionList();
		}
		
		/// <summary>
		/// Reads all remaining rows of the reader as version entries.
		/// </summary>
		internal static ProductVersionList GetProductVersionList(NullableDataReader dr)
		{
			ProductVersionList returnObject = new ProductVersionList();
			returnObject.Fetch(dr);
			return returnObject;
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductVersionList"/> class from being created.
		/// </summary>
		public ProductVersionList()
		{
			/* Use factory methods and do not use direct creation. */
		}

        #endregion

        #region Overloaded Factory Methods

        /// <summary>
        /// Initiates a Generated List Datasource server call which is used to get to use a stored procedure.
        /// </summary>
        /// <param name="ProdId">The Product ProdID to be passed into the stored procedure.</param>
        /// <returns>The ProductVersionList  returned by the stored procedure</returns>
        public static ProductVersionList GetFromStoredProcedure(int? ProdId)
        {
            // The command runs through the data portal and comes back as a new instance, so the
            // result must be read from the returned command, not from the one sent.
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(ProdId);
            cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }

        /// <summary>
        /// This class wraps the call to the GenProduct_GetProductVersion stored procedurer
        /// It is a public nested class inside the ProductVersionList list.
        /// </summary>
        [Serializable()]
        public new class GetFromStoredProcedureCommand  : GenGetFromStoredProcedureCommand
        {            
            /// <summary>
            /// Creates a new GetFromStoredProcedureCommand.
            /// </summary>
            /// <param name="ProdId">The Product ProdID to be passed into the stored procedure.</param>
            public GetFromStoredProcedureCommand(int? ProdId)
                : base(ProdId)
            {
            }
        }
        #endregion
    }
}
