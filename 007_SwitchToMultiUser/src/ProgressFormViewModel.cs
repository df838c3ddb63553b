/*
 * Holds the bindable state of a progress screen: title, header text, progress value, status text,
 * and flags for troubleshooting help and the wait cursor. Each setter stores the new value and
 * raises a change notification through the base class only when it differs from the current one,
 * so setting the same value again causes no refresh. Nothing here changes on its own; other code
 * assigns these properties as work moves on.
 */
namespace SwitchToMultiUser
{
    using Renrenex.Rapid.Base;
    using System.Management;

    internal class ProgressFormViewModel : BaseViewModel
    {
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                if (_Title != value)
                {
                    _Title = value;
                    // The name passed must match the property name exactly, or bindings watching
                    // this property are not told it changed.
                    RaiseOnPropertyChanged("Title");
                }
            }
        }
        /// <summary>
        /// Starts empty rather than null, so bound text shows blank until a value is set.
        /// </summary>
        private string _Title = string.Empty;

        public string HeaderMessage
        {
            get
            {
                return _HeaderMessage;
            }
            set
            {
                if (_HeaderMessage != value)
                {
                    _HeaderMessage = value;
                    RaiseOnPropertyChanged("HeaderMessage");
                }
            }
        }
        private string _HeaderMessage = string.Empty;

        public int ProgressBarValue
        {
            get
            {
                return _ProgressBarValue;
            }
            set
            {
                if (_ProgressBarValue != value)
                {
                    _ProgressBarValue = value;
                    RaiseOnPropertyChanged("ProgressBarValue");
                }
            }
        }
        /// <summary>
        /// Starts at 0; no range is checked here, so any int set is handed to the binding as is.
        /// </summary>
        private int _ProgressBarValue;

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
        private string _StatusMessage = string.Empty;

        public bool ShowTroubleShooting
        {
            get
            {
                return _ShowTroubleShooting;
            }
            set
            {
                if (_ShowTroubleShooting != value)
                {
                    _ShowTroubleShooting = value;
                    RaiseOnPropertyChanged("ShowTroubleShooting");
                }
            }
        }
        /// <summary>
        /// Starts false, so the troubleshooting part stays hidden until something turns it on.
        /// </summary>
        private bool _ShowTroubleShooting;

        public bool ShowWaitCursor
        {
            get
            {
                return _ShowWaitCursor;
            }
            set
            {
                if (_ShowWaitCursor != value)
                {
                    _ShowWaitCursor = value;
                    RaiseOnPropertyChanged("ShowWaitCursor");
                }
            }
        }
        /// <summary>
        /// Starts true, so the wait cursor shows from creation until something sets this to false.
        /// </summary>
        private bool _ShowWaitCursor = true;
    }
}
