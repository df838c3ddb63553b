/*
 * Runs the "_Export_Language" procedure on this command through the CSLA data portal. It then
 * returns the column headers and a deferred query that turns each fetched row into a string array.
 */
using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Exports the language resources.
	/// </summary>
	public class ImpExpExportLanguage : CmdImpExpExportGeneric
	{
		public void Export(out string[] headers, out IEnumerable<string[]> data)
		{
			SpName = "_Export_Language";
			DataPortal.Execute(this);
			headers = GetHeaders();
			data = from x in Data
			       select x.GetValues();
		}
	}
}
