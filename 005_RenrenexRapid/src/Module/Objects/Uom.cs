using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only unit of measure. A unit is identified by its name alone (the UOM tables hold no
	/// other key).
	/// </summary>
	[Serializable]
	public class Uom
	{
		private readonly string _Name;

		internal Uom(string name)
		{
			_Name = name ?? string.Empty;
		}

		public string Name
		{
			get { return _Name; }
		}
	}
}
