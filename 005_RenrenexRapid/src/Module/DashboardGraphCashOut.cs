using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: DashboardGraphCashOut

	/// <summary>
	/// This is a public <see cref="DashboardGraphCashOut"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of <see cref="DashboardGraphCashOut"/> collection are <see cref="DashboardGraphCashOut"/> objects.
	/// Instances of this class represent a single row from the database on the table/view named: DashboardGraphCashOut.
	/// </remarks>
	[Serializable()]
	public partial class DashboardGraphCashOut: GenDashboardGraphCashOut
	{	
		#region Properties

		/// <summary>
		/// Built lazily with no lock, so two threads calling at the same moment can each create an
		/// instance.
		/// </summary>
		protected static DashboardGraphCashOut securityInstance;
		public static DashboardGraphCashOut SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					// Calls the protected constructor, so the shared instance takes a negative id
					// from the same counter as ordinary rows.
					securityInstance = new DashboardGraphCashOut();
				}
				return securityInstance;
			}
		}
		#endregion

		#region Constructed methods

		/// <summary>
		/// Factory method. Creates a new <see cref="DashboardGraphCashOut"/> object.
		/// </summary>
		/// <returns>
		/// A reference to the created <see cref="DashboardGraphCashOut"/> object.
		/// </returns>
		internal static DashboardGraphCashOut NewDashboardGraphCashOut()
		{
		    
			// Creates an unsaved row with no database values; the list factory methods call
			// DoSetDefaultValues on it afterwards.
			return new DashboardGraphCashOut();			
		}

		
		/// <summary>
		/// Factory method. Loads a <see cref="DashboardGraphCashOut"/> object from the database based on given parameters.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		/// <returns>A reference to the fetched <see cref="DashboardGraphCashOut"/> object.</returns>
		internal static DashboardGraphCashOut GetDashboardGraphCashOut(NullableDataReader dr)
		{
		    
			// Reads the reader's current row only; the caller must have called Read first.
			return new DashboardGraphCashOut(dr);
		}
		
		/// <summary>
		/// Default constructor
		/// </summary>
		protected DashboardGraphCashOut() : base()
		{
		    //Use factory methods and do not use direct creation.
		}

		/// <summary>
		/// Factory constructor
		/// </summary>
		protected DashboardGraphCashOut(NullableDataReader dr ) : base(dr)
		{
			//Use factory methods and do not use direct creation.

		}
		
		#endregion
		
	} // End of Class DashboardGraphCashOut
	#endregion
}  // End of namespace
