/*
 * Holds the login dialog's bindable state: user name, password, and flags for the remember box,
 * the error and status display, password visibility and whether input is enabled. Every setter
 * stores the value and raises PropertyChanged with the property's name only when the value
 * actually changes, so assigning the current value does nothing. LoginFormPresenter relies on
 * this, because every real UserName change triggers a password lookup.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    internal class LoginFormViewModel: BaseViewModel
    {
        /// <summary>
        /// Starts empty rather than null. The change check compares string values, so assigning
        /// equal text raises no event.
        /// </summary>
        private string _UserName = string.Empty;
        public string UserName
        {
            get { return _UserName; }
            set
            {
                if (_UserName != value)
                {
                    _UserName = value;
                    RaiseOnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Set from the view, or by the presenter from the remembered entry. Its PropertyChanged is
        /// raised but the presenter does not react to it.
        /// </summary>
        private string _Password = string.Empty;
        public string Password
        {
            get { return _Password; }
            set
            {
                if (_Password != value)
                {
                    _Password = value;
                    RaiseOnPropertyChanged("Password");
                }
            }
        }

        /// <summary>
        /// Starts true, as do ShowRememberLogin, ShowPassword and EnableInteraction, while
        /// ShowError and ShowStatusMessage start false. So a fresh form accepts input and shows
        /// neither an error nor a status message.
        /// </summary>
        private bool _RememberLogin = true;
        public bool RememberLogin
        {
            get { return _RememberLogin; }
            set
            {
                if (_RememberLogin != value)
                {
                    _RememberLogin = value;
                    RaiseOnPropertyChanged("RememberLogin");
                }
            }
        }

        private bool _ShowError;
        public bool ShowError
        {
            get { return _ShowError; }
            set
            {
                if (_ShowError != value)
                {
                    _ShowError = value;
                    RaiseOnPropertyChanged("ShowError");
                }
            }
        }

        private bool _ShowRememberLogin = true;
        public bool ShowRememberLogin
        {
            get { return _ShowRememberLogin; }
            set
            {
                if (_ShowRememberLogin != value)
                {
                    _ShowRememberLogin = value;
                    RaiseOnPropertyChanged("ShowRememberLogin");
                }
            }
        }

        private bool _ShowStatusMessage;
        public bool ShowStatusMessage
        {
            get { return _ShowStatusMessage; }
            set
            {
                if (_ShowStatusMessage != value)
                {
                    _ShowStatusMessage = value;
                    RaiseOnPropertyChanged("ShowStatusMessage");
                }
            }
        }

        private bool _ShowPassword = true;
        public bool ShowPassword
        {
            get
            {
                return _ShowPassword;
            }
            set
            {
                if (_ShowPassword != value)
                {
                    _ShowPassword = value;
                    RaiseOnPropertyChanged("ShowPassword");
                }
            }
        }

        /// <summary>
        /// The presenter turns this off for the duration of a login attempt and back on after a
        /// failure or an exception.
        /// </summary>
        private bool _EnableInteraction = true;
        public bool EnableInteraction
        {
            get
            {
                return _EnableInteraction;
            }
            set
            {
                if (_EnableInteraction != value)
                {
                    _EnableInteraction = value;
                    RaiseOnPropertyChanged("EnableInteraction");
                }
            }
        }
    }
}
