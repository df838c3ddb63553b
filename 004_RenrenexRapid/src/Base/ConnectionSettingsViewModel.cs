/*
 * Holds the server name, the server password and four display flags as bindable properties. Each
 * setter stores the new value and calls RaiseOnPropertyChanged, inherited from BaseViewModel, only
 * when the value actually differs, so assigning an equal value sends no notification.
 */
namespace Renrenex.Rapid.Base
{
  class ConnectionSettingsViewModel : BaseViewModel
  {
    private string _ServerName = string.Empty;
    private string _ServerPassword = string.Empty;
    private bool _ShowPassword = false;
    private bool _DisplayShowPassword = false;
    /// <summary>
    /// Starts true, while ShowPassword and DisplayShowPassword start false.
    /// </summary>
    private bool _UsePasswordChars = true;
    private bool _ShowDisableMultiUserMode = false;

    public string ServerName
    {
      get { return _ServerName; }
      set
      {
        // String != compares by value, so assigning an equal string with a different reference
        // does not notify.
        if (_ServerName != value)
        {
          _ServerName = value;
          // The literal must match the property name exactly, or a listener matching on the name
          // will not pick up the change.
          RaiseOnPropertyChanged("ServerName");
        }
      }
    }
    public string ServerPassword
    {
      get { return _ServerPassword; }
      set
      {
        if (_ServerPassword != value)
        {
          _ServerPassword = value;
          RaiseOnPropertyChanged("ServerPassword");
        }
      }
    }

    public bool ShowPassword
    {
      get { return _ShowPassword; }
      set 
      { 
        if (_ShowPassword != value)
        {
          _ShowPassword = value;
          RaiseOnPropertyChanged("ShowPassword");
        }
      }
    }

    public bool DisplayShowPassword
    {
      get { return _DisplayShowPassword; }
      set
      {
        if (_DisplayShowPassword != value)
        {
          _DisplayShowPassword = value;
          RaiseOnPropertyChanged("DisplayShowPassword");
        }
      }
    }

    public bool UsePasswordChars
    {
      get { return _UsePasswordChars; }
      set
      {
        if (_UsePasswordChars != value)
        {
          _UsePasswordChars = value;
          RaiseOnPropertyChanged("UsePasswordChars");
        }
      }
    }

    public bool ShowDisableMultiUserMode
    {
      get { return _ShowDisableMultiUserMode; }
      set
      {
        if (_ShowDisableMultiUserMode != value)
        {
          _ShowDisableMultiUserMode = value;
          RaiseOnPropertyChanged("ShowDisableMultiUserMode");
        }
      }
    }
  }
}
