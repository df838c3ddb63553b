/*
 * Holds the filter values for a language resource listing search as an editable business object: a
 * nullable language id, module and type, plus a string resource key, default value and custom
 * value. Each filter has a matching Enable flag, and only ResetSearchCriteria reads it; the
 * setters ignore it. A setter raises PropertyHasChanged only when the new value differs, so
 * assigning the current value leaves the object clean. LanguageResourceListingCriteria copies
 * these six values when a listing query is built.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	using System.Reflection;
	
	public class GenLanguageResourceListingSearchCriteria : RenrenexBusinessBase<LanguageResourceListingSearchCriteria>
	{
		
		#region Constructors
		
		protected GenLanguageResourceListingSearchCriteria()
		{
		}
		
		#endregion
		
		#region Properties
		
		#region GetIdValue()
		
		/// <summary>
		/// Returns the constant 0 for every instance, since the object has no stored key of its
		/// own.
		/// </summary>
		protected override object GetIdValue()
		{
			return 0;
		}
		
		#endregion

		#region LanguageId

		protected int? _LanguageId;

		/// <summary>
		/// While this is true, ResetSearchCriteria clears LanguageId; set it to false to keep the
		/// language filter across a reset. The other Enable flags work the same way for their own
		/// fields.
		/// </summary>
		protected bool _EnableLanguageId = true;
		public bool EnableLanguageId
		{
			get
			{
				return _EnableLanguageId;
			}
			set
			{
				_EnableLanguageId = value;
			}
		}

		public int? LanguageId
		{
			get
			{
				return _LanguageId;
			}
			set
			{
				// Nullable comparison: null to null counts as equal, so no change is raised, while
				// null to 5 or 5 to null does raise one.
				if (_LanguageId != value)
				{
					_LanguageId = value;
					PropertyHasChanged("LanguageId");
				}
			}
		}

		#endregion 

		#region ResourceKey

		protected string _ResourceKey;

		protected bool _EnableResourceKey = true;
		public bool EnableResourceKey
		{
			get
			{
				return _EnableResourceKey;
			}
			set
			{
				_EnableResourceKey = value;
			}
		}

		public string ResourceKey
		{
			get
			{
				return _ResourceKey;
			}
			set
			{
				// String != compares contents, so assigning an equal string from another source
				// does not mark the object changed.
				if (_ResourceKey != value)
				{
					_ResourceKey = value;
					PropertyHasChanged("ResourceKey");
				}
			}
		}

		#endregion 

		#region DefaultValue

		protected string _DefaultValue;

		protected bool _EnableDefaultValue = true;
		public bool EnableDefaultValue
		{
			get
			{
				return _EnableDefaultValue;
			}
			set
			{
				_EnableDefaultValue = value;
			}
		}

		public string DefaultValue
		{
			get
			{
				return _DefaultValue;
			}
			set
			{
				if (_DefaultValue != value)
				{
					_DefaultValue = value;
					PropertyHasChanged("DefaultValue");
				}
			}
		}

		#endregion 

		#region CustomValue

		protected string _CustomValue;

		protected bool _EnableCustomValue = true;
		public bool EnableCustomValue
		{
			get
			{
				return _EnableCustomValue;
			}
			set
			{
				_EnableCustomValue = value;
			}
		}

		public string CustomValue
		{
			get
			{
				return _CustomValue;
			}
			set
			{
				if (_CustomValue != value)
				{
					_CustomValue = value;
					PropertyHasChanged("CustomValue");
				}
			}
		}

		#endregion 

		#region Module

		protected int? _Module;

		protected bool _EnableModule = true;
		public bool EnableModule
		{
			get
			{
				return _EnableModule;
			}
			set
			{
				_EnableModule = value;
			}
		}

		public int? Module
		{
			get
			{
				return _Module;
			}
			set
			{
				if (_Module != value)
				{
					_Module = value;
					PropertyHasChanged("Module");
				}
			}
		}

		#endregion 

		#region Type

		protected int? _Type;

		protected bool _EnableType = true;
		public bool EnableType
		{
			get
			{
				return _EnableType;
			}
			set
			{
				_EnableType = value;
			}
		}

		public int? Type
		{
			get
			{
				return _Type;
			}
			set
			{
				if (_Type != value)
				{
					_Type = value;
					PropertyHasChanged("Type");
				}
			}
		}

		#endregion 

		#endregion
		
		#region Methods
		
		/// <summary>
		/// Writes the backing fields directly, which bypasses PropertyHasChanged, so the reset
		/// itself raises no change notification. Example: with EnableLanguageId false and
		/// LanguageId 3, a reset nulls the other five filters and LanguageId stays 3.
		/// </summary>
		public virtual void ResetSearchCriteria()
        {
            if (_EnableLanguageId) _LanguageId = null;
            if (_EnableResourceKey) _ResourceKey = null;
            if (_EnableDefaultValue) _DefaultValue = null;
            if (_EnableCustomValue) _CustomValue = null;
            if (_EnableModule) _Module = null;
            if (_EnableType) _Type = null;
        }

		#endregion

	}
}
