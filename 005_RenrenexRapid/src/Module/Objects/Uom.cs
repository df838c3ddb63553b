using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only unit of measure. A unit is identified by its name alone (the UOM tables hold no
	/// other key), so two instances with the same name are equal.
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

		public override bool Equals(object obj)
		{
			Uom other = obj as Uom;
			return other != null && string.Equals(_Name, other._Name);
		}

		public override int GetHashCode()
		{
			return _Name.GetHashCode();
		}

		public override string ToString()
		{
			return _Name;
		}
	}
}
