/*
 * Holds the dialog's bindable state. Each setter stores the value and raises a change notification
 * only when the value actually differs. The names passed to RaiseOnPropertyChanged are plain
 * strings that the presenter compares against, so renaming a property means changing its string
 * too. At the start, settings-file mode is selected, manual input is off, and the status message,
 * help link and local option are hidden.
 */
namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Every property follows the same pattern: a backing field with a default, and a setter that
    /// notifies only on change.
    /// </summary>
    internal class ConnectToServerViewModel : BaseViewModel
    {
        string _ServerName = string.Empty;
        public string ServerName
        {
            get { return _ServerName; }
            set {
                // Skipping unchanged values avoids redundant notifications. It also ends the
                // presenter's mode-toggle chain after one extra event.
                if (_ServerName != value)
                {
                    _ServerName = value;
                    // This string must match the property name exactly, or bound controls will not
                    // update.
                    RaiseOnPropertyChanged("ServerName");
                }
            }
        }

        
        string _ServerPassword = string.Empty;
        public string ServerPassword
        {
            get { return _ServerPassword; }
            set {
                if (_ServerPassword != value)
                {
                    _ServerPassword = value;
                    RaiseOnPropertyChanged("ServerPassword");
                }
            }
        }


        /// <summary>
        /// The presenter fills this from the file dialog or from PrefillWithConnectionSettings, and
        /// reads it when it loads the XML.
        /// </summary>
        string _ConnectionSettingsFile = string.Empty;
        public string ConnectionSettingsFile
        {
            get
            {
                return _ConnectionSettingsFile;
            }

            set
            {
                if (_ConnectionSettingsFile != value)
                {
                    _ConnectionSettingsFile = value;
                    RaiseOnPropertyChanged("ConnectionSettingsFile");
                }
            }
        }


        string _StatusMessage = string.Empty;
        public string StatusMessage
        {
            get
            {
                return _StatusMessage;
            }

            set
            {
                if (_StatusMessage != value)
                {
                    _StatusMessage = value;
                    RaiseOnPropertyChanged("StatusMessage");
                }
            }
        }


        /// <summary>
        /// True by default, so a dialog opened without changes connects with the settings file.
        /// </summary>
        bool _ConnectWithFile = true;
        public bool ConnectWithFile
        {
            get
            {
                return _ConnectWithFile;
            }

            set
            {
                if (_ConnectWithFile != value)
                {
                    _ConnectWithFile = value;
                    RaiseOnPropertyChanged("ConnectWithFile");
                }
            }
        }


        /// <summary>
        /// The presenter sets this to true whenever ConnectWithFile is cleared. The reverse pairing
        /// applies as well.
        /// </summary>
        bool _ConnectFromInput = false;
        public bool ConnectFromInput
        {
            get
            {
                return _ConnectFromInput;
            }

            set
            {
                if (_ConnectFromInput != value)
                {
                    _ConnectFromInput = value;
                    RaiseOnPropertyChanged("ConnectFromInput");
                }
            }
        }


        /// <summary>
        /// The presenter turns this on at the start of an attempt and on any error context, and
        /// never turns it off.
        /// </summary>
        bool _ShowStatusMessage = false;
        public bool ShowStatusMessage
        {
            get
            {
                return _ShowStatusMessage;
            }

            set
            {
                if (_ShowStatusMessage != value)
                {
                    _ShowStatusMessage = value;
                    RaiseOnPropertyChanged("ShowStatusMessage");
                }
            }
        }


        /// <summary>
        /// This is turned on only by an error context and off only by NoError.
        /// </summary>
        bool _ShowNeedHelp = false;
        public bool ShowNeedHelp
        {
            get
            {
                return _ShowNeedHelp;
            }

            set
            {
                if (_ShowNeedHelp != value)
                {
                    _ShowNeedHelp = value;
                    RaiseOnPropertyChanged("ShowNeedHelp");
                }
            }
        }


        /// <summary>
        /// The presenter sets this once in OnLoad.
        /// </summary>
        bool _ShowConnectLocally = false;
        public bool ShowConnectLocally
        {
            get
            {
                return _ShowConnectLocally;
            }

            set
            {
                if (_ShowConnectLocally != value)
                {
                    _ShowConnectLocally = value;
                    RaiseOnPropertyChanged("ShowConnectLocally");
                }
            }
        }


        /// <summary>
        /// The initial colour is the same RGB as the presenter's normal colour. The presenter
        /// switches it to red on errors and back to normal at each attempt.
        /// </summary>
        System.Drawing.Color _StatusMessageColor = System.Drawing.Color.FromArgb(90, 90, 90);
        public System.Drawing.Color StatusMessageColor
        {
            get
            {
                return _StatusMessageColor;
            }

            set
            {
                if (_StatusMessageColor != value)
                {
                    _StatusMessageColor = value;
                    RaiseOnPropertyChanged("StatusMessageColor");
                }
            }
        }

    }
}
