// Stand-in for the CSLA .NET framework, written from this program's calls.
namespace Csla.Validation
{
	/// <summary>
	/// A validation rule method: returns false when the rule is broken, after setting
	/// <see cref="RuleArgs.Description"/>.
	/// </summary>
	public delegate bool RuleHandler(object target, RuleArgs e);

	/// <summary>
	/// Arguments of a rule: the property it checks and the description of a broken rule.
	/// </summary>
	public class RuleArgs
	{
		private readonly string _propertyName;
		private string _description;

		public RuleArgs(string propertyName)
		{
			_propertyName = propertyName;
		}

		public string PropertyName
		{
			get { return _propertyName; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public override string ToString()
		{
			return _propertyName;
		}
	}
}
