using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: DashboardGraphCashIn

	/// <summary>
	/// This is a public <see cref="DashboardGraphCashIn"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of <see cref="DashboardGraphCashIn"/> collection are <see cref="DashboardGraphCashIn"/> objects.
	/// Instances of this class represent a single row from the database on the table/view named: DashboardGraphCashIn.
	/// </remarks>
	[Serializable()]
	public partial class DashboardGraphCashIn: GenDashboardGraphCashIn
	{	
		#region Properties

		/// <summary>
		/// Built lazily with no lock, so two threads calling at the same moment can each create an
		/// instance.
		/// </summary>
		protected static DashboardGraphCashIn securityInstance;
		public static DashboardGraphCashIn SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					// Calls the protected constructor, so the shared instance takes a negative id
					// from the same counter as ordinary rows.
					securityInstance = new DashboardGraphCashIn();
				}
				return securityInstance;
			}
		}
		#endregion

		#region Constructed methods

		/// <summary>
		/// Factory method. Creates a new <see cref="DashboardGraphCashIn"/> object.
		/// </summary>
		/// <returns>
		/// A reference to the created <see cref="DashboardGraphCashIn"/> object.
		/// </returns>
		internal static DashboardGraphCashIn NewDashboardGraphCashIn()
		{
		    
			// Creates an unsaved row with no database values; the list factory methods call
			// DoSetDefaultValues on it afterwards.
			return new DashboardGraphCashIn();			
		}

		
		/// <summary>
		/// Factory method. Loads a <see cref="DashboardGraphCashIn"/> object from the database based on given parameters.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		/// <returns>A reference to the fetched <see cref="DashboardGraphCashIn"/> object.</returns>
		internal static DashboardGraphCashIn GetDashboardGraphCashIn(NullableDataReader dr)
		{
		    
			// Reads the reader's current row only; the caller must have called Read first.
			return new DashboardGraphCashIn(dr);
		}
		
		/// <summary>
		/// Default constructor
		/// </summary>
		protected DashboardGraphCashIn() : base()
		{
		    //Use factory methods and do not use direct creation.
		}

		/// <summary>
		/// Factory constructor
		/// </summary>
		protected DashboardGraphCashIn(NullableDataReader dr ) : base(dr)
		{
			//Use factory methods and do not use direct creation.

		}
		
		#endregion
		
	} // End of Class DashboardGraphCashIn
	#endregion
}  // End of namespace
