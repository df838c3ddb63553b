using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Base of the view models the forms bind to: raises PropertyChanged for their properties.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An empty name tells the bound views that every property changed.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
