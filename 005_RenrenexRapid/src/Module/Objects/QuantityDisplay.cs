using System;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One row of the quantity drop-down: a quantity expressed in one unit of measure (standard,
	/// sales or purchasing) together with its equivalent in the item's standard unit.
	/// QuantityStruct.Quantity is always in the standard unit, QuantityStruct.QuantityDisplay in
	/// the row's own unit; ConversionRatio is standard units per one of the row's units.
	/// This is a value type, so callers that change a row copied out of a list must write it back.
	/// </summary>
	[Serializable]
	public struct QuantityDisplay
	{
		private QuantityUomStruct _QuantityStruct;
		private decimal _ConversionRatio;
		private string _StandardUom;

		public QuantityUomStruct QuantityStruct
		{
			get { return _QuantityStruct; }
			set { _QuantityStruct = value; }
		}

		public decimal ConversionRatio
		{
			get { return _ConversionRatio; }
			set { _ConversionRatio = value; }
		}

		public string StandardUom
		{
			get { return _StandardUom; }
			set { _StandardUom = value; }
		}

		/// <summary>
		/// The quantity in the row's own unit, as "2 box" (bound to the first grid column).
		/// </summary>
		public string DisplayThatUom
		{
			get
			{
				decimal? shown = _QuantityStruct.QuantityDisplay;
				if (shown == null)
				{
					shown = _QuantityStruct.Quantity;
				}
				return StringUtil.GetUomQuantity(_QuantityStruct.QuantityUom, shown);
			}
		}

		/// <summary>
		/// The same quantity in the standard unit, as "24 ea" (bound to the second grid column).
		/// </summary>
		public string DisplayStandardUom
		{
			get { return StringUtil.GetUomQuantity(_StandardUom, _QuantityStruct.Quantity); }
		}

		public override string ToString()
		{
			return DisplayThatUom;
		}
	}
}
