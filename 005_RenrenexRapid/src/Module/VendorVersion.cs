using System;
using Renrenex.Rapid.Base;
using System.Drawing.Design;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// VendorVersion (Read Only object).<br/>
	/// This is a generated base class of <see cref="VendorVersion"/> business object.
	/// </summary>
	[Serializable()]
	public class VendorVersion : GenVendorVersion, IVersionListObject
	{
		/// <summary>
		/// This is created on the first read of SecurityInstance and then shared. It comes from the
		/// parameterless constructor, so it holds no row data.
		/// </summary>
		protected static VendorVersion securityInstance = null;

		public static VendorVersion SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new VendorVersion();
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static VendorVersion NewVendorVersion()
		{
			return new VendorVersion();
		}

		internal static VendorVersion GetVendorVersion(NullableDataReader dr)
		{
			return new VendorVersion(dr);
		}

		protected VendorVersion()
		{
			/* Require use of factory method */
		}

		protected VendorVersion(NullableDataReader dr)
			: base(dr)
		{ 
		}
		#endregion

		#region VersionListMethods
		/// <summary>
		/// IVersionListObject identifies each version by its VendorId.
		/// </summary>
		public int Id
		{
			get { return VendorId; }
		}
		#endregion
	}
}
