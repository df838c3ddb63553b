/*
 * Search criteria for language resource listings; the constructor only calls the base constructor.
 */
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class LanguageResourceListingSearchCriteria : GenLanguageResourceListingSearchCriteria
    {
        public LanguageResourceListingSearchCriteria()
            : base()
        {
            /* do nothing */
        }
    }
}
