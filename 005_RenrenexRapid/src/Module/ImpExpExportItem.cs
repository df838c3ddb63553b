/*
 * Exports item rows for the given ids through _Export_Item and maps CostingMethod with its enum
 * list. The returned row sequence is evaluated lazily.
 */
using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class ImpExpExportItem : CmdImpExpExportGeneric
	{
		public void Export(IEnumerable<int> ids, out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_Item";
			Ids = ids;
			DataPortal.Execute(this);
			ReplaceColumnWithEnumValue("CostingMethod", EnumCostingMethod.List);
			headers = GetHeaders();
			data = from x in Data
			       select x.GetValues();
		}
	}
}
