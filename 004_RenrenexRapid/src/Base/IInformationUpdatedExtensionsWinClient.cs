using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    static class IInformationUpdatedExtensionsWinClient
    {
        /// <summary>
        /// Maps two stored booleans onto three choices. When AlwaysDoThis is false the result is
        /// Ask whatever ShouldSave holds; otherwise ShouldSave chooses between AlwaysSave and
        /// AlwaysSkip.
        /// </summary>
        public static SavePreferencesChoice GetSavePreferencesChoice(this InformationUpdatedBase informationUpdated) // since UI is involved, this method cannot be in Rapid proper
        {
            if (!informationUpdated.AlwaysDoThis())
            {
                return SavePreferencesChoice.Ask;
            }
            else
            {
                return (informationUpdated.ShouldSave()) ? SavePreferencesChoice.AlwaysSave : SavePreferencesChoice.AlwaysSkip;
            }
        }

        public static void SetSavePreferencesChoice(this InformationUpdatedBase informationUpdated, SavePreferencesChoice value)
        {
            switch (value)
            {
                case SavePreferencesChoice.Ask:
                    // Ask leaves ShouldSave as it was, so a later return to an Always choice
                    // overwrites it anyway.
                    informationUpdated.SetAlwaysDoThis(false);
                    break;
                case SavePreferencesChoice.AlwaysSave:
                    // ShouldSave is set before AlwaysDoThis, so the pair never shows "always"
                    // together with the old save decision.
                    informationUpdated.SetShouldSave(true);
                    informationUpdated.SetAlwaysDoThis(true);
                    break;
                case SavePreferencesChoice.AlwaysSkip:
                    informationUpdated.SetShouldSave(false);
                    informationUpdated.SetAlwaysDoThis(true);
                    break;
                default:
                    // Values outside the three choices leave the stored settings unchanged.
                    break; // do nothing
            }
        }
    }
}
