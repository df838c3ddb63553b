using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;

using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base;
using log4net;

// These classes represent a flattened version of the data found in the LanguageResource
// object.  They are useful for Databinding scenarios and for storing a cache of 
// reference data.  Fields are denormalized into an easy to read presentation form.

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Maintains minimally required LanguageResource details (information expert).
	/// </summary>
	/// <remarks>
	/// This is a read only object which queries minimal information from the DB
	/// returning a List (generic list which implements ReadOnlyIndexedBindingList) of LanguageResourceListingObjects 
	/// suitable for making comboboxes and listings.
	/// </remarks>
	[Serializable()]
    public class GenLanguageResourceListingObject : ReadOnlyBase<LanguageResourceListingObject>, IDisplayObject
	{
		#region Properties
		
		#region Property fields

		protected string _ResourceKey = string.Empty;
		protected string _DefaultValue = string.Empty;
		protected string _CustomValue = string.Empty;
		protected int _Module;
		protected int _Type;
		protected int _LanguageId;

		#endregion

		#region Generated Properties

		public virtual int LanguageId
		{
			get 
			{ 
				return _LanguageId; 
			}
			set
			{
				_LanguageId = value;
			}
		}

		public virtual string ResourceKey
		{
			get 
			{ 
				return _ResourceKey; 
			}
			set
			{
				_ResourceKey = value;
			}
		}
		/// <summary>
		/// The id is only ResourceKey, so rows with the same key in different languages share an
		/// id.
		/// </summary>
		protected override object GetIdValue()
		{
            return _ResourceKey;
		}

		public virtual string DefaultValue
		{
			get 
			{ 
				return _DefaultValue; 
			}
			set
			{
				_DefaultValue = value;
			}
		}

		public virtual string CustomValue
		{
			get 
			{ 
				return _CustomValue; 
			}
			set
			{
				_CustomValue = value;
			}
		}

		public virtual int Module
		{
			get 
			{ 
				return _Module; 
			}
			set
			{
				_Module = value;
			}
		}

		public virtual int Type
		{
			get 
			{ 
				return _Type; 
			}
			set
			{
				_Type = value;
			}
		}


		#endregion

		#endregion

		#region Common Methods

		/// <summary>
		/// Copies the values from the LanguageResource object into this light weight object.
		/// </summary>
		/// <param name="o">Source object.</param>
		public virtual void CopyFromLanguageResource(LanguageResource o)
		{
			_LanguageId = o.LanguageId;
			_ResourceKey = o.ResourceKey;
			_DefaultValue = o.DefaultValue;
			_CustomValue = o.CustomValue;
			_Module = o.Module;
			_Type = o.Type;
			
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Populates the object from the associated editable object.
		/// </summary>
        public GenLanguageResourceListingObject(LanguageResource o)
		{
			this.CopyFromLanguageResource(o);
		}

		/// <summary>
		/// A parameterless constructor for creation without a source object. Every field then keeps
		/// its initial value.
		/// </summary>
		public GenLanguageResourceListingObject() { }

		#endregion

		#region Data Access Methods

		/// <summary>
		/// Reads columns by name, so the names in ReadObject must match those returned by the
		/// procedure.
		/// </summary>
		internal GenLanguageResourceListingObject(NullableDataReader dr)
		{
			this.ReadObject(dr);
		}

		#endregion

		#region Data Access
		internal virtual void ReadObject(NullableDataReader dr)
		{
			_LanguageId = dr.GetInt32("LanguageId");
			_ResourceKey = dr.GetString("ResourceKey");
			_DefaultValue = dr.GetString("DefaultValue");
			_CustomValue = dr.GetString("CustomValue");
			_Module = dr.GetInt32("Module");
			_Type = dr.GetInt32("Type");
			
		}

		#endregion

        /// <summary>
        /// Returns null, so any display that relies on Name shows nothing for this object.
        /// </summary>
        string IDisplayObject.Name
        {
            get { return null; }
        }

        int IDisplayObject.IdObject
        {
            get
            {
                // The id value is a string, so the cast to int? gives null and IdObject is always
                // 0.
                return (this.GetIdValue() as int?).GetValueOrDefault();
            }
        }
	}
}
