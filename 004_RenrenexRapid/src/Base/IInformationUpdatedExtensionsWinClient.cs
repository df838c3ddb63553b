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
        public static SavePreferencesChoice GetSavePreferencesChoice(this InformationUpdatedBase blah) // since UI is involved, this method cannot be in Rapid proper
        {
            if (!blah.AlwaysDoThis())
            {
                return SavePreferencesChoice.Ask;
            }
            else
            {
                return (blah.ShouldSave()) ? SavePreferencesChoice.AlwaysSave : SavePreferencesChoice.AlwaysSkip;
            }
        }

        public static void SetSavePreferencesChoice(this InformationUpdatedBase blah, SavePreferencesChoice value)
        {
            switch (value)
            {
                case SavePreferencesChoice.Ask:
                    // Ask leaves ShouldSave as it was, so a later return to an Always choice
                    // overwrites it anyway.
                    blah.SetAlwaysDoThis(false);
                    break;
                case SavePreferencesChoice.AlwaysSave:
                    // ShouldSave is set before AlwaysDoThis, so the pair never shows "always"
                    // together with the old save decision.
                    blah.SetShouldSave(true);
                    blah.SetAlwaysDoThis(true);
                    break;
                case SavePreferencesChoice.AlwaysSkip:
                    blah.SetShouldSave(false);
                    blah.SetAlwaysDoThis(true);
                    break;
                default:
                    // Values outside the three choices leave the stored settings unchanged.
                    break; // do nothing
            }
        }
    }
}
