/*
 * Imports translated values for one language, taken from the mapping or else the current language.
 * A record is applied only when its DefaultValue is a key in that language's case-sensitive
 * resource table and a resource with that value also exists in the default language. Matching
 * resources get the record's CustomValue and are saved, counting as updated or unchanged; records
 * that do not match are skipped without being counted. Execute instead sends the whole command
 * through the data portal to the inherited stored procedure path.
 */
using System;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;
using Csla;


using log4net;
using static Renrenex.Rapid.Module.ImpExpManager;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ImpExpCmdImportLanguageResource : GenImpExpCmdImportLanguageResource
	{
	    protected static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
	    
		public ImpExpCmdImportLanguageResource(ImpExpImportDataLanguageResource[] records) : base(records)
		{
		}
		
		public static void ImportLanguageResources (IImportResult result, ImpExpImportDataLanguageResource[] records, ImpExpMappingLanguageResource mapping)
		{
			int languageId = mapping.LanguageId ?? LanguageHelper.Instance.CurrentLanguage.LanguageId;
			var dicCurrentLanguages = LanguageHelper.Instance.GetCaseSensitiveResourceTable(languageId);

			// Return if the language id is not proper
			if (LanguageHelper.Instance.CurrentLanguageList.GetCacheObject(languageId) == null)
			{
				return;
			}
			
			LanguageResourceListingObject item;
			foreach (ImpExpImportDataLanguageResource data in records)
			{
				// Overwrites the caller's record so that each record carries the language actually
				// used.
				data.LanguageId = languageId;
				// The lookup is case-sensitive, so a DefaultValue differing only in case is
				// skipped.
				if (dicCurrentLanguages.TryGetValue(data.DefaultValue, out item))
				{
					var lr = LanguageResource.GetLanguageResource(data.DefaultValue, languageId);
					MergeLanguageResource(result, data, lr, mapping);
				}
			}
		}

		// An entry must already exist, otherwise this is not valid
		private static void MergeLanguageResource(IImportResult result, ImpExpImportDataLanguageResource data, LanguageResource resource, ImpExpMappingLanguageResource mapping)
		{
            	// We only allow a resource to be updated 
				// if the same one exists in the default language
			try
			{
                int dflt = LanguageHelper.Instance.DefaultLanguage.LanguageId;
				var temp = LanguageResource.GetLanguageResource(data.DefaultValue, dflt);
                // With no default-language resource the record is left unchanged and not counted.
                if (temp != null)
				{
					resource.CustomValue = data.CustomValue;
					if (resource.IsDirty)
					{
						resource = resource.Save();
						result.NumUpdated++;
					}
					else
					{
						// A resource left unchanged is still saved, but counts as unchanged.
						resource = resource.Save();
						result.NumUnchanged++;
					}	
  				}
			}
			catch (DataPortalException dex)
			{
				result.NumError++;
				log.Error(dex);
				log.Error("Cannot import language value pair '" + data.DefaultValue + ", " + data.CustomValue +"'");
				return;
			}
		}
		
		public virtual void Execute()
		{
			DataPortal.Execute<ImpExpCmdImportLanguageResource>(this);
		}
	}
}
