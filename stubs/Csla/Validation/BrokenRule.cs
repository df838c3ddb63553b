// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Csla.Validation
{
	/// <summary>
	/// A rule that is broken at the moment.
	/// </summary>
	[Serializable]
	public class BrokenRule
	{
		private readonly string _ruleName;
		private readonly string _description;
		private readonly string _property;

		internal BrokenRule(string ruleName, string description, string property)
		{
			_ruleName = ruleName;
			_description = description;
			_property = property;
		}

		public string RuleName
		{
			get { return _ruleName; }
		}

		public string Description
		{
			get { return _description; }
		}

		public string Property
		{
			get { return _property; }
		}
	}

	/// <summary>
	/// The rules of an object that are broken at the moment, in the order they broke.
	/// </summary>
	[Serializable]
	public class BrokenRulesCollection : ReadOnlyCollection<BrokenRule>
	{
		internal BrokenRulesCollection()
			: base(new List<BrokenRule>())
		{
		}

		/// <summary>
		/// Records the result of a rule: a broken rule replaces an earlier one of the same name, a
		/// passing rule removes it.
		/// </summary>
		internal void Set(string ruleName, bool broken, string description, string property)
		{
			int index = IndexOfRule(ruleName);
			if (broken)
			{
				BrokenRule rule = new BrokenRule(ruleName, description, property);
				if (index < 0)
					Items.Add(rule);
				else
					Items[index] = rule;
			}
			else if (index >= 0)
				Items.RemoveAt(index);
		}

		internal string GetFirstDescription(string property)
		{
			foreach (BrokenRule rule in Items)
			{
				if (rule.Property == property)
					return rule.Description;
			}
			return null;
		}

		private int IndexOfRule(string ruleName)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (Items[i].RuleName == ruleName)
					return i;
			}
			return -1;
		}
	}
}
