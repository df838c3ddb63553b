using System.Collections.Generic;

using Csla.Validation;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// What the screens' error handling needs from a business object or list.
	/// </summary>
	public interface IRenrenexBusinessBase
	{
		List<BrokenRule> GetFullBrokenRules();

		/// <summary>
		/// The name of the object as the user reads it in messages, such as "Sales Order".
		/// </summary>
		string GetHumanReadableName();

		/// <summary>
		/// Set once a save failed because someone else changed the same data.
		/// </summary>
		bool HasDataConflict { get; set; }

		bool CanEditObject();
	}
}
