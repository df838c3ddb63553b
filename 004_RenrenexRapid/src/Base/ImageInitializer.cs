/*
 * Prepares the placeholder image bytes used by report and print output before login. The
 * BlankPlaceHolder resource is encoded as PNG and a separate byte array is handed to
 * ReportManipulator and to PrintManipulator, each only while that target still holds null. A
 * single instance is created lazily and joins the startup sequence, which calls
 * InitAtStartupBeforeLogin; the after-login step does nothing.
 */
using System;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base.Properties;
using log4net;
using System.Reflection;
using System.Drawing.Imaging;
using System.IO;

namespace Renrenex.Rapid.Base
{
    using Resources = Renrenex.Rapid.Base.Properties.Resources;
    public class ImageInitializer : IInitializeClass
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        private static ImageInitializer _Instance;
        /// <summary>
        /// The instance is created on first read, and the private constructor makes this the only
        /// way to obtain one.
        /// </summary>
        public static ImageInitializer Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ImageInitializer();
                }
                return _Instance;
            }
        }

        private ImageInitializer()
        {

        }

        #region IInitializeClass Members

        public void InitAtStartupBeforeLogin()
        {
            try
            {
                if (ReportManipulator.PlaceHolderImageByte == null)
                {
                    MemoryStream stream = new MemoryStream();
                    Resources.BlankPlaceHolder.Save(stream, ImageFormat.Png);
                    ReportManipulator.PlaceHolderImageByte = stream.ToArray();
                }
            }
            catch (Exception e)
            {
                log.Error("Error Initializing placeholder image for reports", e);
            }
            
            // This is a separate try block, so a failure while encoding the report copy is logged
            // and the print copy is still attempted.
            try
            {
                if (PrintManipulator.PlaceHolderImageByte == null)
                {
                    MemoryStream stream = new MemoryStream();
                    Resources.BlankPlaceHolder.Save(stream, ImageFormat.Png);
                    PrintManipulator.PlaceHolderImageByte = stream.ToArray();
                }
            }
            catch (Exception e)
            {
                log.Error("Error Initializing placeholder image for printed docs", e);
            }
        }

        public void InitAfterLogin()
        {
                       
        }

        #endregion
    }
}
