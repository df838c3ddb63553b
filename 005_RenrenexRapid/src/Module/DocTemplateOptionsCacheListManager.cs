/*
 * Holds the single, lazily created manager of cached document template options, plus two lookups
 * that scan its cache by template id.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class DocTemplateOptionsCacheListManager : GenDocTemplateOptionsCacheListManager
    {
        ///////////////////////////////////////////////////////////
        // Class instance
        ///////////////////////////////////////////////////////////
        private static DocTemplateOptionsCacheListManager _instance;
        public static DocTemplateOptionsCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DocTemplateOptionsCacheListManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Finds the options whose TemplateId equals the company's PrintTemplateId. It scans
        /// through the shared Instance so it works as a static call, and it returns the first match
        /// or null.
        /// </summary>
        public static DocTemplateOptionsCacheObject GetCompanyPreferenceTemplateOptions()
        {
            foreach (DocTemplateOptionsCacheObject o in DocTemplateOptionsCacheListManager.Instance.Cache)
            {
                if (CompanyPreferences.Instance.PrintTemplateId == o.TemplateId)
                {
                    return o;
                }
            }
            return null;
        }

        public static DocTemplateOptionsCacheObject GetTemplateOptions(EnumPrintTemplate.Enums template)
        {
            foreach (DocTemplateOptionsCacheObject o in DocTemplateOptionsCacheListManager.Instance.Cache)
            {
                // The enum value is cast to its int so it can be compared with the stored
                // TemplateId; no match gives null.
                if ((int)template == o.TemplateId)
                {
                    return o;
                }
            }
            return null;
        }
    }
}
