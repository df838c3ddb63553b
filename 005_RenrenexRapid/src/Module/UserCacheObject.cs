/*
 * Holds a light copy of one user's id, name, administrator and active flags, location and default
 * sales rep, built either from a User or from a cache query row. Identity, hash code and equality
 * all rest on UserId alone, which lets UserCacheList match old and new copies of the same user and
 * key its dictionary. Name is the display text.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Text;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A cached object for <see cref="User"/>.
	/// </summary>
	[Serializable]
	public class UserCacheObject : ReadOnlyBase<UserCacheObject>, IDisplayObject  
		{

		#region Properties

		protected int _UserId;
        protected bool _IsAdministrator;
        protected bool _IsActive;
        protected int? _LocationId;
		
		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				_UserId = value;
			}
		}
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
		public bool IsAdministrator
		{
			get
			{
				return _IsAdministrator;
			}
			set
			{
				_IsAdministrator = value;
			}
		}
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
		public int? LocationId
		{
			get
			{
				return _LocationId;
			}
			set
			{
				_LocationId = value;
			}
		}
		public string DefaultSalesRep
		{
			get
			{
				return _DefaultSalesRep;
			}
			set
			{
				_DefaultSalesRep = value;
			}
		}

		#endregion


		#region Business Methods

		/// <summary>
		/// The identity value for the base class; it matches Equals and GetHashCode, which also use
		/// only UserId.
		/// </summary>
		protected override object GetIdValue()
		{
			return _UserId;
		}
		
		public override int GetHashCode()
		{
			return _UserId;
		}
		
        /// <summary>
        /// Two copies with the same UserId are equal even when their name or flags differ, which is
        /// how MergeLists drops the old copy of an updated user.
        /// </summary>
        public override bool Equals(object obj)
		{
            if (obj == null)
                return false;

            UserCacheObject p = obj as UserCacheObject;
			if ((object) p == null)
				return false;
		
			return (this._UserId == p._UserId);
		}
		
        public bool Equals(UserCacheObject p)
        {
            if ((object)p == null)
				return false;
		
			return (this._UserId == p._UserId);
		}
			
        protected string _Name = string.Empty;
        protected string _DefaultSalesRep = string.Empty;

		#endregion
	
		#region Constructors
		
		public UserCacheObject()
		{}

        /// <summary>
        /// Copies the fields at call time; later changes to the User do not reach this copy.
        /// </summary>
        public static UserCacheObject GetUserCacheObject(User o)
        {
            UserCacheObject co = new UserCacheObject();
			co._UserId = o.UserId;
			co._Name = o.Name;
            co._IsAdministrator = o.IsAdministrator;
            co._IsActive = o.IsActive;
			co._LocationId = o.LocationId;
			co._DefaultSalesRep = o.DefaultSalesRep;
            return co;
        }
		/// <summary>
		/// The column names must exist in the result sets of both the cache retrieve and cache
		/// update procedures.
		/// </summary>
		internal UserCacheObject(NullableDataReader dr)
		{			
				
			_UserId = dr.GetInt32("UserId");
			_Name = dr.GetString("Name");
			_IsAdministrator = dr.GetBoolean("IsAdministrator");
			_IsActive = dr.GetBoolean("IsActive");
			_LocationId = dr.GetNullableInt32("LocationId");
			_DefaultSalesRep = dr.GetString("DefaultSalesRep");
		}

		#endregion

        #region IDisplayObject Members

        /// <summary>
        /// The explicit interface members forward to Name and UserId, so display code shows the
        /// name and uses the user id as the key.
        /// </summary>
        string IDisplayObject.Name
        {
            get { return this.Name; }
        }

        /// <summary>
        /// Required for <see cref="IDisplayObject"/> support
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion

        #region IDisplayObject Members

        // converting to semi-generic IDisplayObject Interface
        int IDisplayObject.IdObject
        {
            get { return this.UserId; }
        }
        #endregion
    }
}
