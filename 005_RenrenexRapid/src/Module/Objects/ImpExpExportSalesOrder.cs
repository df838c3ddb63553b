using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Exports sales orders, one row per order line.
	/// </summary>
	public class ImpExpExportSalesOrder : CmdImpExpExportGeneric
	{
		public void Export(IEnumerable<int> ids, out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_SalesOrder";
			Ids = ids;
			DataPortal.Execute(this);
			// The discount amount, its percent flag and the currency are written as one
			// ItemDiscount column, the form the import reads.
			string[] original = GetHeaders();
			headers = ImpExpHelper.CombineItemDiscountHeaders(original);
			data = ImpExpHelper.CombineItemDiscountFields(original, from x in Data
			                                                        select x.GetValues());
		}
	}
}
