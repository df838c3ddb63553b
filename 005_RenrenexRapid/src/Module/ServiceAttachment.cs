/*
 * Business object built on GenServiceAttachment; it passes construction and reader loading to the
 * base class and adds creation entry points plus one shared instance.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
    public class ServiceAttachment : GenServiceAttachment
    {
		protected static ServiceAttachment securityInstance;

		protected ServiceAttachment()
			: base()
		{
		}

		protected ServiceAttachment( NullableDataReader dr)
			: base( dr)
		{
		}


		/// <summary>
		/// Security-safe instance to mediate external access to this business object.
		/// </summary>
		public static ServiceAttachment SecurityInstance
		{
			// Creates one object with the parameterless constructor on first read and returns it
			// on every later read.
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ServiceAttachment();
				}
				return securityInstance;
			}
		}


		/// <summary>
		/// The constructors are protected, so code outside the type creates new instances through
		/// these internal factories.
		/// </summary>
		internal static ServiceAttachment NewServiceAttachment()
		{
			return new ServiceAttachment();
		}

		internal static ServiceAttachment GetServiceAttachment(NullableDataReader dr)
		{
			return new ServiceAttachment(dr);
		}
    }
}
