/*
 * Exports customer rows for the given ids through the _Export_Customer procedure. Four type
 * columns are passed through ReplaceColumnWithEnumValue with their enum lists before the headers
 * and row values are returned.
 */
using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class ImpExpExportCustomer : CmdImpExpExportGeneric
	{
		public void Export(IEnumerable<int> ids, out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_Customer";
			Ids = ids;
			DataPortal.Execute(this);
			ReplaceColumnWithEnumValue("CCardType", EnumCCardType.List);
			ReplaceColumnWithEnumValue("AddressType", EnumAddressType.List);
			ReplaceColumnWithEnumValue("BillingAddressType", EnumAddressType.List);
			ReplaceColumnWithEnumValue("ShippingAddressType", EnumAddressType.List);
			headers = GetHeaders();
			// This query is deferred, so Data is read only when the caller enumerates data.
			data = from x in Data
			       select x.GetValues();
		}
	}
}
