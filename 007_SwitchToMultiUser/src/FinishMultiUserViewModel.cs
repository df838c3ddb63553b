/*
 * Holds the server name and password shown on the finish screen. Each setter stores a new value
 * and raises a property-changed notification only when the value differs, so assigning an equal
 * value is silent. Both start as empty strings.
 */
using Renrenex.Rapid.Base;

namespace SwitchToMultiUser
{
    class FinishMultiUserViewModel : BaseViewModel
    {
        public string ServerName
        {
            get { return _ServerName; }
            set 
            {
                if (_ServerName != value)
                {
                    _ServerName = value;
                    RaiseOnPropertyChanged("ServerName");
                }
            }
        }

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

        string _ServerName = string.Empty;
        string _Password = string.Empty;
    }
}
