using System;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A quantity of an item as an order line holds it: Quantity in the item's standard unit of
	/// measure, QuantityDisplay the same amount in the unit named by QuantityUom (the standard,
	/// sales or purchasing unit). An item's sales unit holds SoUomRatioStd standard units per
	/// SoUomRatio sales units, and its purchasing unit likewise.
	/// </summary>
	[Serializable]
	public struct QuantityUomStruct
	{
		private decimal _Quantity;
		private decimal? _QuantityDisplay;
		private string _QuantityUom;
		private EnumStatusIcon _StatusIcon;

		public QuantityUomStruct(decimal quantity, decimal? quantityDisplay, string quantityUom)
		{
			_Quantity = quantity;
			_QuantityDisplay = quantityDisplay;
			_QuantityUom = quantityUom;
			_StatusIcon = EnumStatusIcon.None;
		}

		public decimal Quantity
		{
			get { return _Quantity; }
		}

		public decimal? QuantityDisplay
		{
			get { return _QuantityDisplay; }
		}

		public string QuantityUom
		{
			get { return _QuantityUom ?? string.Empty; }
		}

		/// <summary>
		/// The stock warning the grid shows beside the quantity.
		/// </summary>
		public EnumStatusIcon StatusIcon
		{
			get { return _StatusIcon; }
			set { _StatusIcon = value; }
		}

		/// <summary>
		/// As "2 box", or in the standard unit when no display quantity is set.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.GetUomQuantity(QuantityUom, _QuantityDisplay ?? _Quantity);
		}

		#region Creating

		public static QuantityUomStruct CreateStandardUom(int prodId, decimal quantity)
		{
			ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
			return new QuantityUomStruct(quantity, quantity, item == null ? string.Empty : item.Uom);
		}

		/// <summary>
		/// quantity sales units; the standard unit when the item has no sales unit.
		/// </summary>
		public static QuantityUomStruct CreateSoUom(int prodId, decimal quantity)
		{
			ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
			if (!HasSoUom(item))
			{
				return CreateStandardUom(prodId, quantity);
			}
			return new QuantityUomStruct(quantity * item.SoUomRatioStd / item.SoUomRatio, quantity, item.SoUomName);
		}

		/// <summary>
		/// quantity purchasing units; the standard unit when the item has no purchasing unit.
		/// </summary>
		public static QuantityUomStruct CreatePoUom(int prodId, decimal quantity)
		{
			ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
			if (item == null || !item.HasPoUom())
			{
				return CreateStandardUom(prodId, quantity);
			}
			return new QuantityUomStruct(quantity * item.PoUomRatioStd / item.PoUomRatio, quantity, item.PoUomName);
		}

		/// <summary>
		/// standardQuantity standard units shown in the sales unit.
		/// </summary>
		public static QuantityUomStruct CreateSoUomFromStandard(int prodId, decimal standardQuantity)
		{
			ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
			if (!HasSoUom(item))
			{
				return CreateStandardUom(prodId, standardQuantity);
			}
			return new QuantityUomStruct(standardQuantity, standardQuantity * item.SoUomRatio / item.SoUomRatioStd, item.SoUomName);
		}

		/// <summary>
		/// standardQuantity standard units shown in the purchasing unit.
		/// </summary>
		public static QuantityUomStruct CreatePoUomFromStandard(int prodId, decimal standardQuantity)
		{
			ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
			if (item == null || !item.HasPoUom())
			{
				return CreateStandardUom(prodId, standardQuantity);
			}
			return new QuantityUomStruct(standardQuantity, standardQuantity * item.PoUomRatio / item.PoUomRatioStd, item.PoUomName);
		}

		/// <summary>
		/// standardQuantity standard units shown in this quantity's unit.
		/// </summary>
		public QuantityUomStruct CreateSameUomFromStandard(int prodId, decimal standardQuantity)
		{
			return new QuantityUomStruct(standardQuantity, standardQuantity / GetUomRatio(prodId), QuantityUom);
		}

		/// <summary>
		/// This quantity shown in the item's sales unit.
		/// </summary>
		public QuantityUomStruct SetDefaultSoUnits(int prodId)
		{
			return CreateSoUomFromStandard(prodId, _Quantity);
		}

		/// <summary>
		/// This quantity shown in the item's purchasing unit.
		/// </summary>
		public QuantityUomStruct SetDefaultPoUnits(int prodId)
		{
			return CreatePoUomFromStandard(prodId, _Quantity);
		}

		/// <summary>
		/// One more of this quantity's unit, as when the same item is scanned again.
		/// </summary>
		public QuantityUomStruct IncrementUom(int prodId)
		{
			decimal ratio = GetUomRatio(prodId);
			decimal display = _QuantityDisplay ?? _Quantity / ratio;
			return new QuantityUomStruct(_Quantity + ratio, display + 1, QuantityUom);
		}

		#endregion

		#region Prices

		/// <summary>
		/// A price per standard unit turned into the price per unit of this quantity.
		/// </summary>
		public decimal ScaleDecimalByUom(decimal valuePerStandardUnit)
		{
			return valuePerStandardUnit * GetUomRatio(0);
		}

		/// <summary>
		/// A price per standard unit of the item turned into the price per unit of quantity.
		/// </summary>
		public static decimal FactorOfSalesUom(int prodId, QuantityUomStruct quantity, decimal pricePerStandardUnit)
		{
			return pricePerStandardUnit * quantity.GetUomRatio(prodId);
		}

		/// <summary>
		/// What a unit price must be multiplied by when a line's quantity changes from oldValue to
		/// newValue; null when the unit stays the same.
		/// </summary>
		public static double? UpdateUnitPriceFactor(QuantityUomStruct newValue, QuantityUomStruct oldValue, int prodId)
		{
			if (newValue.QuantityUom == oldValue.QuantityUom)
			{
				return null;
			}
			decimal oldRatio = oldValue.GetUomRatio(prodId);
			decimal newRatio = newValue.GetUomRatio(prodId);
			if (oldRatio == newRatio)
			{
				return null;
			}
			return (double)(newRatio / oldRatio);
		}

		#endregion

		/// <summary>
		/// Standard units per one unit of this quantity: taken from the quantity itself when both
		/// amounts are set, otherwise from the item's units by name; 1 for the standard unit or an
		/// unknown one.
		/// </summary>
		private decimal GetUomRatio(int prodId)
		{
			if (_QuantityDisplay.HasValue && _QuantityDisplay.Value != 0 && _Quantity != 0)
			{
				return _Quantity / _QuantityDisplay.Value;
			}
			ItemCacheObject item = prodId > 0 ? ItemCacheListManager.Instance.GetObject(prodId) : null;
			if (item != null && !string.IsNullOrEmpty(_QuantityUom) && _QuantityUom != item.Uom)
			{
				if (_QuantityUom == item.SoUomName && HasSoUom(item))
				{
					return item.SoUomRatioStd / item.SoUomRatio;
				}
				if (_QuantityUom == item.PoUomName && item.HasPoUom())
				{
					return item.PoUomRatioStd / item.PoUomRatio;
				}
			}
			return 1;
		}

		private static bool HasSoUom(ItemCacheObject item)
		{
			return item != null && !string.IsNullOrEmpty(item.SoUomName) && item.SoUomRatio != 0 && item.SoUomRatioStd != 0;
		}
	}

	/// <summary>
	/// A quantity of an item and its total cost, summed up while stock moves are worked out.
	/// </summary>
	public class QuantityCostStruct
	{
		private decimal _Quantity;
		private decimal _Cost;

		public static readonly Func<QuantityCostStruct> CreateDelegate = () => new QuantityCostStruct();

		public decimal Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

		public decimal Cost
		{
			get { return _Cost; }
			set { _Cost = value; }
		}
	}

	/// <summary>
	/// An item's id together with its item type (product or service).
	/// </summary>
	[Serializable]
	public struct ItemIdStruct
	{
		private int _ItemId;
		private int _ItemType;

		public ItemIdStruct(int itemId, int itemType)
		{
			_ItemId = itemId;
			_ItemType = itemType;
		}

		public int ItemId
		{
			get { return _ItemId; }
		}

		public int ItemType
		{
			get { return _ItemType; }
		}
	}
}
