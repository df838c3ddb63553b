/*
 * Fetches the next purchase order number from the database: GetPurchaseOrderNumber builds an empty
 * command and sends it through the Csla DataPortal. DataPortal_ExecuteBody then runs a stored
 * procedure whose output parameter fills PurchaseOrderNumber on the returned command.
 */
namespace Renrenex.Rapid.Module
{
	#region Using Directives
	
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Renrenex.Rapid.Base;
	using Csla;
	
	#endregion

	[Serializable]
	public class CmdGetPurchaseOrderNumber : RenrenexCommandBase
	{
		#region Attributes

		private string _PurchaseOrderNumber = string.Empty;

		#endregion

		#region Properties

		public string PurchaseOrderNumber
		{
			get { return _PurchaseOrderNumber; }
			set { _PurchaseOrderNumber = value; }
		}

		#endregion

		#region Constructor

		public static string GetPurchaseOrderNumber()
		{
			CmdGetPurchaseOrderNumber command = new CmdGetPurchaseOrderNumber();
			// The data portal may return a different instance than the one it was given, so the
			// result is read from the returned object.
			command = DataPortal.Execute<CmdGetPurchaseOrderNumber>(command);
			return command.PurchaseOrderNumber;
		}

		private CmdGetPurchaseOrderNumber() 
		{

		}

		#endregion

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager manager = ConnectionManager.GetManager())
			{
				SqlConnection cnn = manager.Connection;
				using (SqlCommand cmd = cnn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "_PO_PurchaseOrder_GetOrderNo";

					SqlParameter outputDocNo = new SqlParameter("@DocNo", SqlDbType.NVarChar);
					outputDocNo.Direction = ParameterDirection.Output;
					// ADO.NET needs a Size on a variable-length output parameter, and the number
					// passed back is cut to 20 characters.
					outputDocNo.Size = 20;
					cmd.Parameters.Add(outputDocNo);

					cmd.ExecuteNonQuery();

					// If the output comes back as DBNull, this cast throws InvalidCastException.
					_PurchaseOrderNumber = (string)cmd.Parameters["@DocNo"].Value;
				}
			}
		}
	}
}
