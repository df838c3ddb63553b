/*
 * Backs the final multi-user setup screen. The constructor fills a view model with this machine's
 * host name and the connection password and hands it to the view. Save writes the server name and
 * password as XML to the path the view returns. Done raises the close-and-restart event.
 */
using Renrenex.Rapid.Base;

namespace SwitchToMultiUser
{
    class FinishMultiUserPresenter
    {
        ISwitchToMultiUserModeForm _view;
        FinishMultiUserViewModel _viewModel;

        public FinishMultiUserPresenter(ISwitchToMultiUserModeForm view)
        {
            _view = view;

            // Setup the data sources
            _viewModel = new FinishMultiUserViewModel();
            // The view always shows this machine's host name, but SaveButton_Clicked saves it only
            // for a known local connection.
            _viewModel.ServerName = System.Net.Dns.GetHostName();
            _viewModel.Password = ConnectionTarget.Instance.Password;
            _view.SetupDataSources(_viewModel);
        }

        public void SaveButton_Clicked()
        {
            ConnectionSettings savedValues = new ConnectionSettings();
            savedValues.ServerName = ConnectionTarget.Instance.IsKnownLocalConnection
                ? System.Net.Dns.GetHostName()
                : ConnectionTarget.Instance.Hostname;
            savedValues.ServerPassword = ConnectionTarget.Instance.Password;

            string savePath = _view.GetExportFilePath();
            savedValues.SaveToXML(savePath);
        }

        public void DoneButton_Clicked()
        {
            EventBroker.Instance.RaiseCloseAndRestartInFlow();
        }

        public string DefaultExportFileName
        {
            get
            {
                // With no view model the name is empty before sanitizing; e.g. a server name ABC
                // that sanitizing leaves unchanged gives inFlow_ABC.ifc.
                return string.Format("inFlow_{0}.ifc", StringUtil.SanitizeFileName(_viewModel == null ? "" : _viewModel.ServerName));
            }
        }
    }
}
