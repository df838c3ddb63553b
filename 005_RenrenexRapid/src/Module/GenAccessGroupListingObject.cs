/*
 * Represents one read-only access group row: its id, its name and an 8-byte timestamp. The row is
 * filled either from a data reader row during a list fetch or from an AccessGroup object.
 * GetIdValue returns the access group id, which the CSLA base uses as the object's identity.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenAccessGroupListingObject : ReadOnlyBase<AccessGroupListingObject>
	{
		#region Properties

		protected int _AccessGroupId;
		public virtual int AccessGroupId
		{
			get
			{
				return _AccessGroupId;
			}
			set
			{
				_AccessGroupId = value;
			}
		}

		protected override object GetIdValue()
		{
			return _AccessGroupId;
		}
		
		public virtual string Name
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
		
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
			set
			{
				_Timestamp = value;
			}
		}
		#endregion

		#region Methods

		public virtual void CopyFromAccessGroup(AccessGroup o)
		{
			_AccessGroupId = o.AccessGroupId;
			_Name = o.Name;
			_Timestamp = o.Timestamp;
		}


		#endregion

        protected string _Name = string.Empty;
        protected byte[] _Timestamp = new byte[8];

		#region Constructor

		public GenAccessGroupListingObject(AccessGroup o)
		{
			CopyFromAccessGroup(o);
		}

		public GenAccessGroupListingObject()
		{ }



		#endregion

		#region Data Access

		internal GenAccessGroupListingObject(NullableDataReader dr)
		{
			ReadObject(dr);
		}

		internal virtual void ReadObject(NullableDataReader dr)
		{	
			_AccessGroupId = dr.GetInt32("AccessGroupId");
			_Name = dr.GetString("Name");
			// The 8 bytes are copied into the buffer allocated by the field initializer. Field
			// initializers run before any constructor body, so the buffer already exists when the
			// reader constructor calls ReadObject.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
        }

		#endregion
	}
}
