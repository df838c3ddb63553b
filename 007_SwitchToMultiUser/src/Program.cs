/*
 * Starts the switch tool. It configures logging and visual styles, picks the direction from the
 * arguments, and runs the dialog with a RootWindowPresenter that receives the dialog's closing
 * events.
 */
namespace SwitchToMultiUser
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Switches this computer to multi-user mode, or with -s back to single user.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // An -s anywhere in the arguments selects single-user, so both "-s" and "-x -s" do; no
            // arguments, or none equal to -s, selects multi-user.
            SetupType setupType = Array.IndexOf(args, "-s") >= 0 ? SetupType.SwitchToSingleUser : SetupType.SwitchToMultiUser;
            using (FmSwitchToMultiUser form = new FmSwitchToMultiUser(setupType == SetupType.SwitchToMultiUser))
            {
                RootWindowPresenter presenter = new RootWindowPresenter(form, setupType);
                form.FormClosing += delegate(object sender, FormClosingEventArgs e) { presenter.OnFormClosing(e); };
                form.FormClosed += delegate { presenter.OnFormClosed(); };
                Application.Run(form);
            }
        }
    }
}
