/*
 * Keeps seven values, four flags and three strings, each in a private field behind a public
 * property whose setter stores the new value and calls the inherited RaiseOnPropertyChanged with
 * that property's name, but only when the value differs from the stored one. No property reads or
 * changes another, so callers may set them in any order and must set related pairs, such as a
 * message and its visibility flag, separately.
 */
namespace Renrenex.Rapid.Base
{
    internal class AboutFormViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// The strings start as empty text rather than null, so getters return "" until assigned.
        /// Assigning "" again raises no notification.
        /// </summary>
        private string _LicensedEdition = string.Empty;
        private string _CurrentEdition = string.Empty;
        private bool _ShowCurrentEdition = false;
        private bool _ShowStatusMessage = false;
        private bool _CheckForBeta = false;
        /// <summary>
        /// This is the only flag that starts true. The other three start false.
        /// </summary>
        private bool _EnableInteraction = true;
        private string _StatusMessage = string.Empty;

        #endregion Fields

        #region Properties

        public string LicensedEdition
        {
            get
            {
                return this._LicensedEdition;
            }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises nothing. Going from "" to null counts as a change and does
                // raise.
                if (this._LicensedEdition != value)
                {
                    this._LicensedEdition = value;
                    // The literal passed here is the changed property's name, so it must be kept
                    // equal to the property name if the property is renamed.
                    RaiseOnPropertyChanged("LicensedEdition");
                }
            }
        }

        public string CurrentEdition
        {
            get
            {
                return this._CurrentEdition;
            }
            set
            {
                if (this._CurrentEdition != value)
                {
                    this._CurrentEdition = value;
                    RaiseOnPropertyChanged("CurrentEdition");
                }
            }
        }

        public bool ShowCurrentEdition
        {
            get
            {
                return this._ShowCurrentEdition;
            }
            set
            {
                if (this._ShowCurrentEdition != value)
                {
                    this._ShowCurrentEdition = value;
                    RaiseOnPropertyChanged("ShowCurrentEdition");
                }
            }
        }

        public bool ShowStatusMessage
        {
            get
            {
                return this._ShowStatusMessage;
            }
            set
            {
                if (this._ShowStatusMessage != value)
                {
                    this._ShowStatusMessage = value;
                    RaiseOnPropertyChanged("ShowStatusMessage");
                }
            }
        }

        public bool CheckForBeta
        {
            get
            {
                return this._CheckForBeta;
            }
            set
            {
                if (this._CheckForBeta != value)
                {
                    this._CheckForBeta = value;
                    RaiseOnPropertyChanged("CheckForBeta");
                }
            }
        }

        public bool EnableInteraction
        {
            get
            {
                return this._EnableInteraction;
            }
            set
            {
                if (this._EnableInteraction != value)
                {
                    this._EnableInteraction = value;
                    RaiseOnPropertyChanged("EnableInteraction");
                }
            }
        }

        public string StatusMessage
        {
            get
            {
                return this._StatusMessage;
            }
            set
            {
                // Setting the text does not change ShowStatusMessage, which has to be set on its
                // own.
                if (this._StatusMessage != value)
                {
                    this._StatusMessage = value;
                    RaiseOnPropertyChanged("StatusMessage");
                }
            }
        }

        #endregion Properties
    }
}
