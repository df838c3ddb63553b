using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Exports purchase orders, one row per order line.
	/// </summary>
	public class ImpExpExportPurchaseOrder : CmdImpExpExportGeneric
	{
		public void Export(IEnumerable<int> ids, out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_PurchaseOrder";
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
