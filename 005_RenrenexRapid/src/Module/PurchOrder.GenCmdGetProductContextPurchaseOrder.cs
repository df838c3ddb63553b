/*
 * Runs the stored procedure _PO_GetProductContextInfo for a product, location and vendor, and
 * reads back four output values. The constructor sets the three inputs. DataPortal_ExecuteBody
 * then opens a managed connection, calls AddParameters to add the inputs and declare the outputs,
 * executes the command, and calls ExtractOutputParameters to copy the outputs into properties.
 * Both helper methods are virtual. A subclass that adds an output parameter must also read it back
 * by the same name.
 */
using System;
using System.Data;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
///	Represents the stored procedure <b>_PO_GetProductContextInfo</b>.
/// </summary>
[Serializable()]
public class GenCmdGetProductContextPurchaseOrder : RenrenexCommandBase
{
	#region private class fields

	/// <summary>
	/// These fields are protected, so subclasses that override the parameter methods can reach the
	/// inputs and results directly.
	/// </summary>
	protected int? _ProdId;
	protected int? _LocationId;
	protected int? _VendorId;
	protected int? _VendorCurrencyId;
	protected decimal? _VendorPrice;
	protected decimal? _QuantityOnHand;
	protected decimal? _QuantityInLocation;

	#endregion //private class fields
	
	#region public methods

	
	/// <summary>
	/// Constructor required by Renrenex.Rapid.Base.RenrenexCommandBase. Instantiate a new instance 
	/// of Renrenex.Rapid.Module.GenCmdGetProductContextPurchaseOrder.
	/// </summary>
	public GenCmdGetProductContextPurchaseOrder(int? ProdId, int? LocationId, int? VendorId)
	{
		this.ProdId = ProdId;
		this.LocationId = LocationId;
		this.VendorId = VendorId;
	}

	#endregion //public methods

	#region protected methods

	/// <summary>
	/// Implementation from Renrenex.Rapid.Base.RenrenexCommandBase
	/// </summary>
	protected override void DataPortal_ExecuteBody()
	{
		// The connection comes from the CSLA ConnectionManager, and the using block disposes the
		// manager once the command is done.
		using (ConnectionManager cm = ConnectionManager.GetManager())
		{
		SqlConnection sc = cm.Connection;
			using (SqlCommand myCommand = sc.CreateCommand())
			{
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.CommandText = "_PO_GetProductContextInfo";

				AddParameters(myCommand);
				// ExecuteNonQuery is used because the results arrive only through output
				// parameters, which can be read only after execution.
				myCommand.ExecuteNonQuery();

				ExtractOutputParameters(myCommand);
			}
		}
	}


	/// <summary>
	/// Add parameters to the command object. This method may be overridden in subclasses.
	/// </summary>
	/// <param name="cm">Command object</param>
	protected virtual void AddParameters(SqlCommand cm)
	{
		cm.Parameters.AddWithValue("@ProdId",ProdId);
		cm.Parameters.AddWithValue("@LocationId",LocationId);
		cm.Parameters.AddWithValue("@VendorId",VendorId);
		SqlParameter param;


		param = new SqlParameter("@VendorCurrencyId", SqlDbType.Int);
		param.Scale = 0;
		param.Precision = 10;
		param.Direction = ParameterDirection.Output;
		cm.Parameters.Add(param);
		// Decimal outputs carry an explicit precision and scale. VendorPrice is decimal(18,5) and
		// both quantities are decimal(18,4), so returned values keep those digits.
		param = new SqlParameter("@VendorPrice", SqlDbType.Decimal);
		param.Scale = 5;
		param.Precision = 18;
		param.Direction = ParameterDirection.Output;
		cm.Parameters.Add(param);
		param = new SqlParameter("@QuantityOnHand", SqlDbType.Decimal);
		param.Scale = 4;
		param.Precision = 18;
		param.Direction = ParameterDirection.Output;
		cm.Parameters.Add(param);
		param = new SqlParameter("@QuantityInLocation", SqlDbType.Decimal);
		param.Scale = 4;
		param.Precision = 18;
		param.Direction = ParameterDirection.Output;
		cm.Parameters.Add(param);
	}


	/// <summary>
	/// Extract the output params from the commandObject. This method may be overridden in subclasses.
	/// </summary>
	/// <param name="cm">SqlCommand object</param>
	public virtual void ExtractOutputParameters(SqlCommand cm)
	{
		// Each output maps DBNull to null and otherwise casts the boxed value. For example, a
		// DBNull VendorPrice becomes null, not 0.
		VendorCurrencyId = (int?)(
			((cm.Parameters["@VendorCurrencyId"].Value != DBNull.Value) ? 
			cm.Parameters["@VendorCurrencyId"].Value : 
			null));
		VendorPrice = (decimal?)(
			((cm.Parameters["@VendorPrice"].Value != DBNull.Value) ? 
			cm.Parameters["@VendorPrice"].Value : 
			null));
		QuantityOnHand = (decimal?)(
			((cm.Parameters["@QuantityOnHand"].Value != DBNull.Value) ? 
			cm.Parameters["@QuantityOnHand"].Value : 
			null));
		QuantityInLocation = (decimal?)(
			((cm.Parameters["@QuantityInLocation"].Value != DBNull.Value) ? 
			cm.Parameters["@QuantityInLocation"].Value : 
			null));
	}


	#endregion //protected methods

	#region Public Properties

	public int? ProdId
	{
		get
		{
			return (_ProdId);
		}
		set
		{
			_ProdId = value;
		}
	}

	public int? LocationId
	{
		get
		{
			return (_LocationId);
		}
		set
		{
			_LocationId = value;
		}
	}

	public int? VendorId
	{
		get
		{
			return (_VendorId);
		}
		set
		{
			_VendorId = value;
		}
	}

	public int? VendorCurrencyId
	{
		get
		{
			return (_VendorCurrencyId);
		}
		set
		{
			_VendorCurrencyId = value;
		}
	}

	public decimal? VendorPrice
	{
		get
		{
			return (_VendorPrice);
		}
		set
		{
			_VendorPrice = value;
		}
	}

	public decimal? QuantityOnHand
	{
		get
		{
			return (_QuantityOnHand);
		}
		set
		{
			_QuantityOnHand = value;
		}
	}

	public decimal? QuantityInLocation
	{
		get
		{
			return (_QuantityInLocation);
		}
		set
		{
			_QuantityInLocation = value;
		}
	}

	#endregion
}
}
