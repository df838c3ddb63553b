/*
 * Connects the main dialog to its two presenters. RootWindowPresenter hands it a view model whose
 * Title the caption follows, and tells it through ChangeScreens which screen to show. Entering the
 * finish screen creates a FinishMultiUserPresenter with the form as its view and keeps it in
 * _finishPresenter. The finish view setup fills the password box and adds a save button. Both that
 * button's click and GetExportFilePath go back to the kept presenter, so they depend on the finish
 * screen having been entered first.
 */
namespace SwitchToMultiUser
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Renrenex.Rapid.Base;

    /// <summary>
    /// The dialog is the root window the RootWindowPresenter drives: the presenter gives it its
    /// title and tells it which screen to show. Its finish screen is the view of
    /// FinishMultiUserPresenter: what workstations connect with, the file that holds it, and the
    /// restart.
    /// </summary>
    public partial class FmSwitchToMultiUser : IRootWindow, ISwitchToMultiUserModeForm
    {
        /// <summary>
        /// Null until ChangeScreens enters the finish screen, and each later entry replaces it with
        /// a new presenter.
        /// </summary>
        private FinishMultiUserPresenter _finishPresenter;

        void IRootWindow.SetupDataSources(RootWindowViewModel viewModel)
        {
            this.Text = viewModel.Title;
            // Any PropertyChanged event rewrites the caption from Title, whatever property it
            // names, so a later title change by the presenter shows at once.
            viewModel.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                this.Text = viewModel.Title;
            };
        }

        void IRootWindow.ChangeScreens(Screens screen)
        {
            // The single-user screen is shown only when ToMultiUser is set; otherwise this call
            // changes nothing.
            if (screen == Screens.SwitchToSingleUser && this.ToMultiUser)
            {
                // The presenter has set the title for this screen already.
                string title = this.Text;
                this.SwitchToSingleUser();
                // Restoring the saved caption keeps the presenter's title, whatever caption
                // SwitchToSingleUser sets.
                this.Text = title;
            }
            else if (screen == Screens.FinishMultiUser)
            {
                this.FinishSwitchToMultiUser(null);
                // Built after the finish screen is shown, with this form as its view.
                _finishPresenter = new FinishMultiUserPresenter(this);
            }
        }

        void ISwitchToMultiUserModeForm.SetupDataSources(FinishMultiUserViewModel viewModel)
        {
            ctrlPassword.Text = viewModel.Password;
            // Each call adds another button to ctrlCustomPanel1. The button copies bttnRestart's
            // look and size and sits 5 pixels below it: a restart button whose Bottom is 120 puts
            // this one's Top at 125.
            CtrlStyledButton bttnSaveConnectionFile = new CtrlStyledButton();
            bttnSaveConnectionFile.BackColor = bttnRestart.BackColor;
            bttnSaveConnectionFile.BackColor2 = bttnRestart.BackColor2;
            bttnSaveConnectionFile.BorderColor = bttnRestart.BorderColor;
            bttnSaveConnectionFile.FlatStyle = bttnRestart.FlatStyle;
            bttnSaveConnectionFile.Font = bttnRestart.Font;
            bttnSaveConnectionFile.ForeColor = bttnRestart.ForeColor;
            bttnSaveConnectionFile.Location = new Point(bttnRestart.Left, bttnRestart.Bottom + 5);
            bttnSaveConnectionFile.Name = "bttnSaveConnectionFile";
            bttnSaveConnectionFile.OverriddenSize = bttnRestart.Size;
            bttnSaveConnectionFile.Size = bttnRestart.Size;
            bttnSaveConnectionFile.Text = LanguageHelper.GetResource("Save the connection file for other computers...");
            bttnSaveConnectionFile.Click += delegate
            {
                // A failed save goes to the standard exception handler instead of leaving the
                // Click event.
                try
                {
                    _finishPresenter.SaveButton_Clicked();
                }
                catch (System.Exception ex)
                {
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
            };
            ctrlCustomPanel1.Controls.Add(bttnSaveConnectionFile);
        }

        string ISwitchToMultiUserModeForm.GetExportFilePath()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = LanguageHelper.GetResource("Connection settings") + " (*.ifc)|*.ifc";
                // With DefaultExt set, a name typed without an extension gets .ifc added.
                dialog.DefaultExt = "ifc";
                dialog.FileName = _finishPresenter.DefaultExportFileName;
                // Gives the chosen path, or null when the user cancels.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
