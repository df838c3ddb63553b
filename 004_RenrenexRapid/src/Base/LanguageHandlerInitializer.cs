/*
 * Connects the application's translation helpers to Util at startup. Util's translate delegate is
 * pointed at LanguageHelper.GetResource, and its container-translation delegate at
 * UILanguage.RegisterAndTranslateContainer, so later Util calls reach these methods. The
 * after-login step does nothing, and the single instance is created lazily.
 */
namespace Renrenex.Rapid.Base
{
    public class LanguageHandlerInitializer : IInitializeClass
    {
        private static LanguageHandlerInitializer _Instance;
        public static LanguageHandlerInitializer Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new LanguageHandlerInitializer();
                }
                return _Instance;
            }
        }

        private LanguageHandlerInitializer()
        {

        }

        #region IInitializeClass Members

        public void InitAtStartupBeforeLogin()
        {
            Util.SetTranslateDelegate(new Util.TranslateDelegate(LanguageHelper.GetResource));
            Util.SetRegisterAndTranslateContainerDelegate(new Util.RegisterAndTranslateContainerDelegate(UILanguage.RegisterAndTranslateContainer));
        }

        public void InitAfterLogin()
        {
            
        }

        #endregion
    }
}
