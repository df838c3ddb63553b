/*
 * A container record that belongs to a shipment line. It adds only factory methods and a shared
 * security instance to the generated base. SalesOrderShipLine creates these through its list's
 * AddNew when it parses its container numbers.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
	public class SalesOrderShipContainer : GenSalesOrderShipContainer
	{
        protected static new SalesOrderShipContainer securityInstance;
        /// <summary>
        /// Created on first read and reused after that. It hides the base member, so callers get an
        /// instance of this subclass.
        /// </summary>
        public new static SalesOrderShipContainer SecurityInstance
        {
            get {
                if (securityInstance == null)
                    securityInstance =  new SalesOrderShipContainer();
                return securityInstance;
            }
        }
        
		internal static SalesOrderShipContainer NewSalesOrderShipContainer()
		{
			return new SalesOrderShipContainer();
		}
		
		internal static SalesOrderShipContainer GetSalesOrderShipContainer(NullableDataReader dr)
		{
			return new SalesOrderShipContainer(dr);
		}
		
		protected SalesOrderShipContainer()
		{}
		
		protected SalesOrderShipContainer(NullableDataReader dr):base(dr)
		{}
	}
}
