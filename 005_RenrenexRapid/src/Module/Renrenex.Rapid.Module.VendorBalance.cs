/*
 * Defines the concrete vendor balance row. Factory methods create a new row or one read from a
 * data reader, and SecurityInstance builds one shared instance on first use. Copying a row from
 * another sets its balance to zero.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class VendorBalance : GenVendorBalance
	{
		#region "Security"

		protected static VendorBalance securityInstance = null;

		public static VendorBalance SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new VendorBalance();
				}
				return securityInstance;
			}
		}
		#endregion

		#region Factory Methods

		internal static VendorBalance NewVendorBalance()
		{
			return new VendorBalance();
		}

		internal static VendorBalance GetVendorBalance(NullableDataReader dr)
		{
			return new VendorBalance(dr);
		}

		protected VendorBalance()
		{
		}

		protected VendorBalance(NullableDataReader dr)
			: base(dr)
		{
		}

		#endregion

		#region Custom

		internal override void DoCustomCloneFrom(VendorBalance source)
		{
			// A cloned row starts at a balance of 0 instead of keeping the source's balance.
			_Balance = 0;
		}


        #endregion


    }



}
