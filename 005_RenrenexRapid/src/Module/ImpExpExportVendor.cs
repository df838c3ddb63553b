/*
 * Exports vendor rows for the given ids through _Export_Vendor and maps AddressType with its enum
 * list. The returned row sequence is evaluated lazily.
 */
using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class ImpExpExportVendor : CmdImpExpExportGeneric
	{
		public void Export(IEnumerable<int> ids, out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_Vendor";
			Ids = ids;
			DataPortal.Execute(this);
			ReplaceColumnWithEnumValue("AddressType", EnumAddressType.List);
			headers = GetHeaders();
			data = from x in Data
			       select x.GetValues();
		}
	}
}
