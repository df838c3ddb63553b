using System;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The editions the program runs as. Free, Regular and Premium are ranked in that order, and
	/// the trial and licence checks compare editions by that rank. The other names are older names
	/// of the same three editions.
	/// </summary>
	public static class EnumEdition
	{
		public enum Enums
		{
			[Description("Free")]
			Free = 0,
			[Description("Regular")]
			Regular = 1,
			[Description("Premium")]
			Premium = 2,

			Edition_Free = Free,
			Lite = Free,
			BASIC = Free,
			ET_Express = Free,
			EvalOrFree = Free,
			DataFiller = Free,

			Core = Regular,

			Standard = Premium,
			STANDARD = Premium,
			Professional = Premium,
			Pro = Premium,
			PREMIUM = Premium,
			Edition_Premium = Premium,
			Enterprise = Premium,
			Paid = Premium
		}

		public const Enums Free = Enums.Free;
		public const Enums Regular = Enums.Regular;

		private static EnumDisplay[] list;
		private static EnumDisplay[] List
		{
			get
			{
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
				}
				return list;
			}
		}

		/// <summary>
		/// The edition's name in the current language, e.g. "Premium".
		/// </summary>
		public static string GetDisplayText(Enums edition)
		{
			return EnumDisplay.GetEnumDisplayString(List, edition);
		}

		/// <summary>
		/// The letter that activation and trial keys and the active-user table use for the edition:
		/// F, R or P; null for no edition.
		/// </summary>
		public static object GetOneCharacterText(Enums? edition)
		{
			if (edition == null)
			{
				return null;
			}
			switch (edition.Value)
			{
				case Enums.Free:
					return "F";
				case Enums.Regular:
					return "R";
				case Enums.Premium:
					return "P";
			}
			return null;
		}
	}

	/// <summary>
	/// The colour a status bar message is shown in. Description shows plain text, Success a
	/// completed action and Error a failure; the other names are kept by the screens that use them.
	/// </summary>
	public class EnumStatusBarStatusType
	{
		public enum StatusType
		{
			Description = 0,
			Success = 1,
			Error = 2,

			Normal = Description,
			Ready = Description,
			Idle = Description,
			Information = Description,
			Operation = Description,
			Working = Description,
			Product = Description,
			TotalNumberDisplayed = Description,

			SUCCESS = Success,
			Ok = Success,
			Confirmed = Success,
			ProgressFinished = Success,

			ERROR = Error,
			Fail = Error,
			Failure = Error,
			Red = Error,
			NotifyError = Error,
			Alert = Error
		}
	}

	/// <summary>
	/// The stock warning shown beside an order line's quantity. X_not_checked is the state before
	/// the line was checked against stock.
	/// </summary>
	public enum EnumStatusIcon
	{
		X_not_checked = -1,
		None = 0,
		/// <summary>
		/// Not enough stock on hand in all locations together.
		/// </summary>
		NotEnoughOnHandGlobally = 1,
		/// <summary>
		/// Not enough stock on hand in the line's location.
		/// </summary>
		NotEnoughOnHandLocally = 2,
		/// <summary>
		/// Enough on hand, but not once the stock other orders reserve is taken off.
		/// </summary>
		NotEnoughAvailableGlobally = 3,

		Error = NotEnoughOnHandGlobally,
		NotEnoughItem = NotEnoughOnHandGlobally,
		NEW_PICK_ITEM = NotEnoughOnHandGlobally,
		Local = NotEnoughOnHandLocally,
		NotEnoughLocation = NotEnoughOnHandLocally,
		Warning = NotEnoughAvailableGlobally,
		NotEnoughAllLocations = NotEnoughAvailableGlobally
	}

	/// <summary>
	/// The Show choice of the customer, vendor and product searches.
	/// </summary>
	public class EnumActive
	{
		public enum Enums
		{
			[Description("Active")]
			Active = 1,
			[Description("Inactive")]
			Inactive = 2,
			[Description("All")]
			All = 3
		}

		private static EnumDisplay[] list;
		public static EnumDisplay[] List
		{
			get
			{
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
				}
				return list;
			}
		}

		public static string GetDisplayString(int value)
		{
			return EnumDisplay.GetEnumDisplayString(List, value);
		}

		/// <summary>
		/// Filter over an IsActive value by a Show choice: Active keeps active items, Inactive
		/// keeps inactive ones, anything else keeps all.
		/// </summary>
		public static bool FilterIsActiveShow(object item, object filter)
		{
			if (filter == null)
			{
				return true;
			}
			bool isActive = item is bool && (bool)item;
			switch ((Enums)Convert.ToInt32(filter))
			{
				case Enums.Active:
					return isActive;
				case Enums.Inactive:
					return !isActive;
			}
			return true;
		}

		/// <summary>
		/// Filter over an IsActive value by a "show all" flag: true keeps every item, false only
		/// the active ones.
		/// </summary>
		public static bool FilterIsActiveShowAll(object item, object filter)
		{
			if (filter is bool && (bool)filter)
			{
				return true;
			}
			return item is bool && (bool)item;
		}
	}
}
