/*
 * Concrete customer version list: factories create an empty list or fill one from a data reader,
 * and GetFromStoredProcedure loads the list by running the nested command through the data portal.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	
	public class CustomerVersionList : GenCustomerVersionList
	{		
		internal static CustomerVersionList NewCustomerVersionList()
		{
            return new CustomerVersionList();
        }


        internal static CustomerVersionList GetCustomerVersionList(NullableDataReader dr)
        {
            var obj = new CustomerVersionList();
            obj.Fetch(dr);
            return obj;
        }

        public CustomerVersionList() { }
    

        public static CustomerVersionList GetFromStoredProcedure(int? CustomerId)
		{
            var cmd = new GetFromStoredProcedureCommand(CustomerId);
            // DataPortal.Execute returns the command after it has run, which may be a different
            // instance, so the loaded list is read from the returned object.
            cmd = Csla.DataPortal.Execute(cmd);
            return cmd.list;
		}


        [Serializable]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(int? CustomerId) : base(CustomerId) { }
        }

    }
}
