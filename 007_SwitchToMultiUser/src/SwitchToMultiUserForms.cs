/*
 * Declares the view contracts that presenters call on the setup windows, each also an IForm and
 * disposable. Also defines enums naming the setup direction and the screens the root window can
 * switch between.
 */
using System;

using Renrenex.Rapid.Base;

namespace SwitchToMultiUser
{
    public enum SetupType
    {
        SwitchToMultiUser,
        SwitchToSingleUser
    }

    interface IRootWindow : IForm, IDisposable
    {
        void ChangeScreens(Screens screen);
        void SetupDataSources(RootWindowViewModel viewModel);
    }

    interface IProgressForm : IForm, IDisposable
    {
        void SetupDataSources(ProgressFormViewModel viewModel);
    }

    interface ISwitchToMultiUserModeForm : IForm, IDisposable
    {
        // Called by the presenter
        void SetupDataSources(FinishMultiUserViewModel viewModel);
        string GetExportFilePath();
    }

    enum Screens
    {
        FinishMultiUser,
        SwitchToSingleUser,
        SwitchToMultiUser,
    }
}
