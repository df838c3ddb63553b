using System;
using System.Linq;
using System.Security;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// ReceivingAddress (<see cref="GenReceivingAddress"/>) Business object. This is a generated <see cref="ReceivingAddress"/> class. 
	/// This class is BusinessBase.
	/// </summary>
    [Serializable()]
	public class ReceivingAddress: GenReceivingAddress
	{		    
		#region Security
		
		/// <summary>
		/// Shared instance used only for permission checks; it hides the base class's
		/// SecurityInstance.
		/// </summary>
		protected static ReceivingAddress securityInstance;

		/// <summary>
		/// Returning an instance of this static object is used by SecuritySettings.CanExecuteMethod.
		/// </summary>
		public static new ReceivingAddress SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReceivingAddress();
				}
				return securityInstance;
			}
		}
		#endregion
		#region Constructors and Factories

		/// <summary>
		/// <para>Factory method. Creates a new <see cref="ReceivingAddress"/> object.</para>
		/// </summary>
		/// <returns>A reference to the created object.</returns>
		/// <exception cref="SecurityException">The user is not authorized to create this object.</exception>
		public static ReceivingAddress NewReceivingAddress()
		{
			// Checked before any data portal call, so an unauthorized caller causes no database
			// work.
			if (!SecurityInstance.CanAddObject())
			{
				throw new System.Security.SecurityException("User not authorized to add ReceivingAddress");
			}
			ReceivingAddress returnObject = DataPortal.Create<ReceivingAddress>();
			// A new address starts clean, so default values alone do not make it count as unsaved.
			returnObject.MarkClean();
			return returnObject;
		}
		
		/// <summary>
		/// <para>Factory method. Loads an <see cref="ReceivingAddress"/> object.</para>
		/// </summary>
		/// <returns>A reference to the created object.</returns>
		/// <exception cref="SecurityException">The user is not authorized to view this type of object.</exception>
		public static ReceivingAddress GetReceivingAddress
		(
			int id 
		)
		{
			// The read permission is checked before the fetch.
			if (!SecurityInstance.CanGetObject())
			{
				throw new System.Security.SecurityException("User not authorized to view a resource");
			}
			return DataPortal.Fetch<ReceivingAddress>(new Criteria(id));
		}
		
		/// <summary>
		/// <para>Prevents a default instance of the <see cref="ReceivingAddress"/> class from being created.</para>
		/// </summary>
		protected ReceivingAddress()
		{
			/* Use factory methods and do not use direct creation. */
		}

		#endregion
	}
}
