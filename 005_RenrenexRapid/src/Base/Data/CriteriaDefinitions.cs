using System.Reflection;

using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A search field on a custom field: it is offered only while the custom field is turned on,
	/// and is named as the company named the field. nameOption and enabledOption are the
	/// CustomFields properties holding that name and switch.
	/// </summary>
	public class CriteriaDefinitionCustomField : CriteriaDefinition
	{
		private string _NameOption;
		private string _EnabledOption;

		public CriteriaDefinitionCustomField(int value, string name, string nameOption, string enabledOption)
			: base(value, name)
		{
			_NameOption = nameOption;
			_EnabledOption = enabledOption;
		}

		public override bool RefreshFromOptions()
		{
			string oldName = Name;
			bool oldIsAvailable = IsAvailable;

			string customName = GetOption(_NameOption) as string;
			if (!string.IsNullOrEmpty(customName))
				Name = customName;
			object enabled = GetOption(_EnabledOption);
			IsAvailable = enabled is bool && (bool)enabled;

			return oldName != Name || oldIsAvailable != IsAvailable;
		}

		private static object GetOption(string option)
		{
			PropertyInfo property = typeof(CustomFields).GetProperty(option);
			return property == null ? null : property.GetValue(CustomFields.Instance, null);
		}
	}

	/// <summary>
	/// A search field on sublocations, offered only while the company uses sublocations.
	/// </summary>
	public class CriteriaDefinitionSublocation : CriteriaDefinition
	{
		public CriteriaDefinitionSublocation(int value, string name)
			: base(value, name)
		{
		}

		public override bool RefreshFromOptions()
		{
			bool oldIsAvailable = IsAvailable;
			IsAvailable = CompanyPreferences.Instance.ShowSublocation;
			return oldIsAvailable != IsAvailable;
		}
	}
}
