namespace SwitchToMultiUser
{
    using System.ComponentModel;

    /// <summary>
    /// The dialog is the root window the RootWindowPresenter drives: the presenter gives it its
    /// title and tells it which screen to show.
    /// </summary>
    public partial class FmSwitchToMultiUser : IRootWindow
    {
        void IRootWindow.SetupDataSources(RootWindowViewModel viewModel)
        {
            this.Text = viewModel.Title;
            viewModel.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                this.Text = viewModel.Title;
            };
        }

        void IRootWindow.ChangeScreens(Screens screen)
        {
            if (screen == Screens.SwitchToSingleUser && this.ToMultiUser)
            {
                // The presenter has set the title for this screen already.
                string title = this.Text;
                this.SwitchToSingleUser();
                this.Text = title;
            }
            else if (screen == Screens.FinishMultiUser)
                this.FinishSwitchToMultiUser(null);
        }
    }
}
