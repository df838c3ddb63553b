using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: DashboardGraphCostOfGoodsSold

	/// <summary>
	/// This is a public <see cref="DashboardGraphCostOfGoodsSold"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of <see cref="DashboardGraphCostOfGoodsSold"/> collection are <see cref="DashboardGraphCostOfGoodsSold"/> objects.
	/// Instances of this class represent a single row from the database on the table/view named: DashboardGraphCostOfGoodsSold.
	/// </remarks>
	[Serializable()]
	public partial class DashboardGraphCostOfGoodsSold: GenDashboardGraphCostOfGoodsSold
	{	
		#region Properties

		/// <summary>
		/// Built lazily with no lock, so two threads calling at the same moment can each create an
		/// instance.
		/// </summary>
		protected static DashboardGraphCostOfGoodsSold securityInstance;
		public static DashboardGraphCostOfGoodsSold SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					// Calls the protected constructor, so the shared instance takes a negative id
					// from the same counter as ordinary rows.
					securityInstance = new DashboardGraphCostOfGoodsSold();
				}
				return securityInstance;
			}
		}
		#endregion

		#region Constructed methods

		/// <summary>
		/// Factory method. Creates a new <see cref="DashboardGraphCostOfGoodsSold"/> object.
		/// </summary>
		/// <returns>
		/// A reference to the created <see cref="DashboardGraphCostOfGoodsSold"/> object.
		/// </returns>
		internal static DashboardGraphCostOfGoodsSold NewDashboardGraphCostOfGoodsSold()
		{
		    
			// Creates an unsaved row with no database values. It is not called by the other code
			// here.
			return new DashboardGraphCostOfGoodsSold();			
		}

		
		/// <summary>
		/// Factory method. Loads a <see cref="DashboardGraphCostOfGoodsSold"/> object from the database based on given parameters.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		/// <returns>A reference to the fetched <see cref="DashboardGraphCostOfGoodsSold"/> object.</returns>
		internal static DashboardGraphCostOfGoodsSold GetDashboardGraphCostOfGoodsSold(NullableDataReader dr)
		{
		    
			// Reads the reader's current row only; the caller must have called Read first. It is
			// not called by the other code here.
			return new DashboardGraphCostOfGoodsSold(dr);
		}
		
		/// <summary>
		/// Default constructor
		/// </summary>
		protected DashboardGraphCostOfGoodsSold() : base()
		{
		    //Use factory methods and do not use direct creation.
		}

		/// <summary>
		/// Factory constructor
		/// </summary>
		protected DashboardGraphCostOfGoodsSold(NullableDataReader dr ) : base(dr)
		{
			//Use factory methods and do not use direct creation.

		}
		
		#endregion
		
	} // End of Class DashboardGraphCostOfGoodsSold
	#endregion
}  // End of namespace
