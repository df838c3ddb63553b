/*
 * Lists the custom document kinds, each a sales or purchasing order in either order-lines or
 * single-document form, with display text taken from the Description attributes, and maps each
 * kind to the entity type text that goes with it.
 */
namespace Renrenex.Rapid.Base.CustomDocument
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;


	public class EnumCustomDocumentType
	{
		#region Enum
		public enum Enums
		{
			[Description("Sales - Order Lines")]
			SO_OrderLines = 1,
			[Description("Sales - Single Document")]
			SO_SingleDocument = 2,

			[Description("Purchasing - Order Lines")]
			PO_OrderLines = 11,

			[Description("Purchasing - Single Document")]
			PO_SingleDocument = 12
		}
		#endregion

		#region EnumDisplay
		static EnumDisplay[] list;
		public static EnumDisplay[] List
		{
			get
			{
				// The display list is built on the first read and the same array is returned on
				// every later read.
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
				}

				return list;
			}
		}

		#endregion

		public static string GetEntityType(Enums type)
		{
			switch (type)
			{
				case Enums.SO_OrderLines:
				case Enums.SO_SingleDocument:
					return "Sales Orders";

				case Enums.PO_OrderLines:
				case Enums.PO_SingleDocument:
					return "Purchase Orders";

				// Any value outside the four members, such as an integer cast to Enums, gives an
				// empty string.
				default:
					return string.Empty;
			}

		}


	}
}
