// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Collections.Generic;

namespace Csla.Validation
{
	/// <summary>
	/// The validation rules of a business object and the rules it breaks at the moment. The rules
	/// belong to the object's type: the first object of a type adds them (AddBusinessRules), the
	/// later ones share them. The broken rules belong to the object.
	/// </summary>
	[Serializable]
	public class ValidationRules
	{
		private static readonly Dictionary<Type, RuleSet> _ruleSets = new Dictionary<Type, RuleSet>();

		[NonSerialized]
		private object _target;
		[NonSerialized]
		private RuleSet _rules;
		private BrokenRulesCollection _brokenRules = new BrokenRulesCollection();

		internal ValidationRules(object target)
		{
			_target = target;
		}

		internal void SetTarget(object target)
		{
			_target = target;
		}

		/// <summary>
		/// Connects to the rules of the target's type; for the first object of the type,
		/// <paramref name="addRules"/> adds them.
		/// </summary>
		internal void AttachRules(Action addRules)
		{
			Type type = _target.GetType();
			lock (_ruleSets)
			{
				if (!_ruleSets.TryGetValue(type, out _rules))
				{
					_rules = new RuleSet();
					addRules();
					_ruleSets.Add(type, _rules);
				}
			}
		}

		public void AddRule(RuleHandler handler, RuleArgs args)
		{
			_rules.Add(handler, args);
		}

		public void AddRule(RuleHandler handler, string propertyName)
		{
			AddRule(handler, new RuleArgs(propertyName));
		}

		/// <summary>
		/// When the rules of <paramref name="propertyName"/> are checked, those of
		/// <paramref name="dependantPropertyName"/> are checked too (and the other way round when
		/// bidirectional).
		/// </summary>
		public void AddDependantProperty(string propertyName, string dependantPropertyName, bool isBidirectional)
		{
			_rules.AddDependant(propertyName, dependantPropertyName);
			if (isBidirectional)
				_rules.AddDependant(dependantPropertyName, propertyName);
		}

		/// <summary>
		/// Checks every rule of the object.
		/// </summary>
		public void CheckRules()
		{
			foreach (RuleMethod rule in _rules.Rules)
				Check(rule);
		}

		/// <summary>
		/// Checks the rules of one property and of the properties that depend on it.
		/// </summary>
		public void CheckRules(string propertyName)
		{
			CheckProperty(propertyName);
			List<string> dependants;
			if (_rules.Dependants.TryGetValue(propertyName, out dependants))
			{
				foreach (string dependant in dependants)
					CheckProperty(dependant);
			}
		}

		internal bool IsValid
		{
			get { return _brokenRules.Count == 0; }
		}

		internal BrokenRulesCollection GetBrokenRules()
		{
			return _brokenRules;
		}

		private void CheckProperty(string propertyName)
		{
			foreach (RuleMethod rule in _rules.Rules)
			{
				if (rule.Args.PropertyName == propertyName)
					Check(rule);
			}
		}

		private void Check(RuleMethod rule)
		{
			bool broken = !rule.Handler(_target, rule.Args);
			_brokenRules.Set(rule.Name, broken, rule.Args.Description, rule.Args.PropertyName);
		}

		private class RuleMethod
		{
			public RuleHandler Handler;
			public RuleArgs Args;
			public string Name;
		}

		private class RuleSet
		{
			public readonly List<RuleMethod> Rules = new List<RuleMethod>();
			public readonly Dictionary<string, List<string>> Dependants = new Dictionary<string, List<string>>();

			public void Add(RuleHandler handler, RuleArgs args)
			{
				// The name identifies the rule among the broken rules; the same method on the same
				// property added twice gets a numbered name.
				string name = "rule://" + handler.Method.Name + "/" + args.ToString();
				string unique = name;
				for (int n = 2; Rules.Exists(r => r.Name == unique); n++)
					unique = name + "#" + n;
				Rules.Add(new RuleMethod { Handler = handler, Args = args, Name = unique });
			}

			public void AddDependant(string propertyName, string dependantPropertyName)
			{
				List<string> list;
				if (!Dependants.TryGetValue(propertyName, out list))
				{
					list = new List<string>();
					Dependants.Add(propertyName, list);
				}
				if (!list.Contains(dependantPropertyName))
					list.Add(dependantPropertyName);
			}
		}
	}
}
