using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	///    Generated Base Class for GenCmdGetProductContextSalesOrder.
	///    This is the Base Class which provides the unchanging framework for GenCmdGetProductContextSalesOrder.
	///		Template  Base_Command.cst
	/// </summary>
	[Serializable()]
	public class GenCmdGetProductContextSalesOrder : RenrenexCommandBase
	{
		#region GenCmdGetProductContextSalesOrder variables
		protected int? _ProdId = null;
		protected int? _PricingSchemeId = null;
		protected int? _LocationId = null;
		protected int? _CustomerId = null;
		/// <summary>
		/// Outputs stay null until the command executes, and also when the procedure returns no
		/// value.
		/// </summary>
		protected decimal? _Price = null;
		protected decimal? _QuantityOnHand = null;
		protected decimal? _QuantityInLocation = null;
		#endregion GenCmdGetProductContextSalesOrder variables

		#region Constructors
		/// <summary>
		/// Inputs may be null; a null input is passed to the procedure as a database null.
		/// </summary>
		public GenCmdGetProductContextSalesOrder(int? ProdId, int? PricingSchemeId, int? LocationId, int? CustomerId)
		{
			this.ProdId = ProdId;
			this.PricingSchemeId = PricingSchemeId;
			this.LocationId = LocationId;
			this.CustomerId = CustomerId;
		}
		#endregion Constructors
		
		#region GenCmdGetProductContextSalesOrder Properties

		public int? ProdId
		{
			get { return _ProdId; }
			set { _ProdId = value; }
		}

		public int? PricingSchemeId
		{
			get { return _PricingSchemeId; }
			set { _PricingSchemeId = value; }
		}

		public int? LocationId
		{
			get { return _LocationId; }
			set { _LocationId = value; }
		}

		public int? CustomerId
		{
			get { return _CustomerId; }
			set { _CustomerId = value; }
		}
		public decimal? Price
		{
			get { return _Price; }
			set { _Price = value; }
		}

		public decimal? QuantityOnHand
		{
			get { return _QuantityOnHand; }
			set { _QuantityOnHand = value; }
		}

		public decimal? QuantityInLocation
		{
			get { return _QuantityInLocation; }
			set { _QuantityInLocation = value; }
		}
		#endregion GenCmdGetProductContextSalesOrder Properties

		#region Server side Methods
		/// <summary>
		/// Runs on the server side of the data portal. The outputs are only filled after
		/// ExecuteNonQuery returns, so they are read afterwards, before the command is disposed.
		/// </summary>
		protected override void DataPortal_ExecuteBody()
		{
			// call stored procedure 
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
		    	// Get the connection for this transaction
		   		SqlConnection cn = cm.Connection;
	   			using (SqlCommand cmd = cn.CreateCommand())
	   			{
		   			// Set the command options
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "_SO_GetProductContextInfo";
					// Add the Params
					AddParameters(cmd);
					// Call the SQL Server Stored Procedure
		  			cmd.ExecuteNonQuery();
					// Map Params back to properties
					ExtractOutputParameters(cmd);
				}
		 	}
		}

		/// <summary>
		/// Virtual so a subclass can add or change parameters; the output names here must stay in
		/// step with ExtractOutputParameters.
		/// </summary>
		protected virtual void AddParameters(SqlCommand cm)
		{
			// AddWithValue with a null int? sends no usable value, so a null key is sent as
			// DBNull; the parameter names must match the procedure's exactly.
			cm.Parameters.AddWithValue("@ProdId", (object)ProdId ?? DBNull.Value);
			cm.Parameters.AddWithValue("@PricingSchemeId", (object)PricingSchemeId ?? DBNull.Value);
			cm.Parameters.AddWithValue("@LocationId", (object)LocationId ?? DBNull.Value);
			cm.Parameters.AddWithValue("@CustomerId", (object)CustomerId ?? DBNull.Value);
			// Output decimals need explicit precision and scale or the returned value can be
			// truncated; Price keeps 5 decimal places, the quantities 4, all within 18 digits.
			SqlParameter p2 = new SqlParameter("@Price", SqlDbType.Decimal);
			p2.Scale = 	5;
			p2.Precision = 18;
			p2.Direction = ParameterDirection.Output;
			cm.Parameters.Add(p2);
			p2 = new SqlParameter("@QuantityOnHand", SqlDbType.Decimal);
			p2.Scale = 	4;
			p2.Precision = 18;
			p2.Direction = ParameterDirection.Output;
			cm.Parameters.Add(p2);
			p2 = new SqlParameter("@QuantityInLocation", SqlDbType.Decimal);
			p2.Scale = 	4;
			p2.Precision = 18;
			p2.Direction = ParameterDirection.Output;
			cm.Parameters.Add(p2);
		}

		/// <summary>
		/// Map any parameters with direction of Output or Input/Output back to be
		/// assigned to the properties of this class.  MUST BE PUBLIC so
		/// that it can be accessed by the Data Access Component when ExecuteNonQuery is used. 
		/// </summary>
		/// <param name="cm"></param>
		public virtual void ExtractOutputParameters(SqlCommand cm)
		{
			// A SQL NULL output comes back as DBNull, not null, so it must be tested before the
			// cast; a direct cast of DBNull to decimal? would throw. A null Price therefore means
			// the procedure found no price, not zero.
			Price = cm.Parameters["@Price"].Value == System.DBNull.Value ? (decimal?)null : (decimal?)cm.Parameters["@Price"].Value;
			QuantityOnHand = cm.Parameters["@QuantityOnHand"].Value == System.DBNull.Value ? (decimal?)null : (decimal?)cm.Parameters["@QuantityOnHand"].Value;
			QuantityInLocation = cm.Parameters["@QuantityInLocation"].Value == System.DBNull.Value ? (decimal?)null : (decimal?)cm.Parameters["@QuantityInLocation"].Value;
		}
		#endregion Server Methods
	}
} // namespace Renrenex.Rapid.Module
