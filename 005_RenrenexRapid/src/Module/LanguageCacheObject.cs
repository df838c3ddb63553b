/*
 * Read-only snapshot of one language: id, name, short name, and the active and custom flags. It is
 * filled either from a data reader row or copied from a Language. Equality and the hash code
 * depend only on LanguageId. That is what lets LanguageCacheList use it as a dictionary key and
 * match old and new items during a merge.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	
	[Serializable]
	public class LanguageCacheObject : ReadOnlyBase<LanguageCacheObject>, IDisplayObject
	{
		#region Constructors
		
		public LanguageCacheObject()
		{
		}
		
		#endregion

		/// <summary>
		/// Copies only the five cached fields; later changes to the Language do not reach this
		/// object.
		/// </summary>
		public static LanguageCacheObject GetLanguageCacheObject(Language o)
		{
			LanguageCacheObject newObj = new LanguageCacheObject();

			newObj._LanguageId = o.LanguageId;
			newObj._Name = o.Name;
			newObj._ShortName = o.ShortName;
			newObj._IsActive = o.IsActive;
			newObj._IsCustom = o.IsCustom;

			return newObj;
		}

		#region Factory Methods
		#endregion
		
		#region Child Factory Methods
		#endregion

		#region Data Access

		#region Data Portal Methods
		#endregion

		#region Data Access
		internal LanguageCacheObject( NullableDataReader dr )
		{
			// Reads columns by name, so each of these five columns must be in the result set.
			_LanguageId = dr.GetInt32("LanguageId");
			_Name = dr.GetString("Name");
			_ShortName = dr.GetString("ShortName");
			_IsActive = dr.GetBoolean("IsActive");
			_IsCustom = dr.GetBoolean("IsCustom");
		}		
		#endregion
		#endregion

		#region Properties

		#region GetIdValue()
		
		protected override object GetIdValue()
		{
			return _LanguageId;
		}

		public override int GetHashCode()
		{
			// The id itself serves as the hash, matching Equals, which compares ids only.
			return _LanguageId;
		}

		public override bool Equals(object obj)
		{			
			if (obj == null)
			{
				return false;
			}

			// Any other type, including a LanguageCacheDisplayObject with the same id, compares
			// unequal.
			LanguageCacheObject p = obj as LanguageCacheObject;
			if ((System.Object)p == null)
			{
				return false;
			}

			// Return true if the fields match:
			return _LanguageId == p._LanguageId;
		}

		public bool Equals(LanguageCacheObject p)
		{
			// If parameter is null return false:
			if ((object)p == null)
			{
				return false;
			}

			// Return true if the fields match:
			return _LanguageId == p._LanguageId;
		}
		#endregion

		#region LanguageId

		protected int _LanguageId;

		public int LanguageId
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

		#endregion
		
		#region Name

		protected string _Name = string.Empty;

		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		#endregion
		
		#region ShortName

		protected string _ShortName = string.Empty;

		public string ShortName
		{
			get
			{
				return _ShortName;
			}
			set
			{
				_ShortName = value;
			}
		}

		#endregion

		#region IsActive

		protected bool _IsActive;

		public bool IsActive
		{
			get
			{
				return _IsActive;
			}
			set
			{
				_IsActive = value;
			}
		}


		#endregion
		
		#region IsCustom

		protected bool _IsCustom;

		public bool IsCustom
		{
			get
			{
				return _IsCustom;
			}
			set
			{
				_IsCustom = value;
			}
		}


		#endregion


		#endregion

		#region IDisplayObject Members

		string IDisplayObject.Name
		{
			get
			{
				return Name;
			}
		}

		/// <summary>
		/// List controls that call ToString show the language name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// The display interface id is the LanguageId.
		/// </summary>
		int IDisplayObject.IdObject
		{
			get
			{
				return LanguageId;
			}
		}

		#endregion
	}
}
