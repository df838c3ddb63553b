using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Exports the stock of every item at every location.
	/// </summary>
	public class ImpExpExportInventory : CmdImpExpExportGeneric
	{
		public void Export(out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_Inventory";
			DataPortal.Execute(this);
			headers = GetHeaders();
			data = from x in Data
			       select x.GetValues();
		}
	}
}
