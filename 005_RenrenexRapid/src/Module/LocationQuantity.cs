/*
 * A read-only CSLA record holding one location's id, its name and a nullable quantity. GetIdValue
 * makes LocationId its identity. Because the constructor is internal, instances are created only
 * inside this assembly, for example by LocationQuantityList.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a LocationQuantity (read only)
	/// </summary>
	[Serializable]
	public class LocationQuantity : ReadOnlyBase<LocationQuantity>
	{
		#region current object values
		private int _LocationId;
		private string _Name;
		private decimal? _Quantity;
		public int LocationId 
		{
			get { return _LocationId; }
			set { _LocationId = value; }
		}
		public string Name 
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public decimal? Quantity 
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}
		#endregion
		#region required protected methods
		protected override object GetIdValue()
		{
			return _LocationId;
		}
		#endregion
		#region internal constructor
		internal LocationQuantity()
		{}
		#endregion
	}
} //namespace Renrenex.Rapid.Module
