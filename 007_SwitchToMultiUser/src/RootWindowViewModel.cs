/*
 * Holds the root window's title for binding; the presenter sets it from its screen-title map, and
 * a notification is raised only when the text changes.
 */
namespace SwitchToMultiUser
{
    using Renrenex.Rapid.Base;

    internal class RootWindowViewModel : BaseViewModel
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
                    RaiseOnPropertyChanged("Title");
                }
            }
        }
        private string _Title = string.Empty;
    }
}
