/*
 * A count sheet line for printing that adds display text looked up from the location and item
 * caches.
 */
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	public class PrintCountSheetLine : GenPrintCountSheetLine
	{
		public PrintCountSheetLine(CountSheetLine o) : base(o) { }
		public PrintCountSheetLine() { }

		public string LocationName { get { return LocationCacheListManager.Instance.GetLocationName(_LocationId); } }

		/// <summary>
		/// Formats the system quantity with the item's unit of measure from the item cache. A
		/// quantity with no value gives an empty string.
		/// </summary>
		public string StrSnapshotQtyStruct
		{
			get
			{
				ItemCacheObject io = ItemCacheListManager.Instance.GetObject(ProdId);
				if (SnapshotQty != null && SnapshotQty.HasValue)
				{
					Base.QuantityUomStruct qtyUomStruct = new Base.QuantityUomStruct(SnapshotQty.Value, null, io.Uom);
					return qtyUomStruct.ToString();
				}
				else
					return "";
			}
		}

		/// <summary>
		/// Works like the snapshot text, but for the counted quantity.
		/// </summary>
		public string StrCountedQtyStruct
		{
			get
			{
				ItemCacheObject io = ItemCacheListManager.Instance.GetObject(ProdId);
				if (CountedQty != null && CountedQty.HasValue)
				{
					Base.QuantityUomStruct qtyUomStruct = new Base.QuantityUomStruct(CountedQty.Value, null, io.Uom);
					return qtyUomStruct.ToString();
				}
				else
					return "";
			}
		}

	}
}
