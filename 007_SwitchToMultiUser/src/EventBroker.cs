/*
 * One shared instance, created when the class loads and reached only through Instance, passes
 * three notifications between parts that don't refer to each other: screen changes, a
 * close-and-restart request, and a close request whose CancelEventArgs handlers can set to refuse
 * it. Raising an event with no subscribers does nothing.
 */
namespace SwitchToMultiUser
{
    using System;
    using System.ComponentModel;

    internal class EventBroker
    {
        private EventBroker() { }

        private static readonly EventBroker _Instance = new EventBroker();

        public static EventBroker Instance
        {
            get { return _Instance; }
        }

        public delegate void ChangeScreensDelegate(Screens screen);
        public event ChangeScreensDelegate ChangeScreens;
        public event Action CloseAndRestartInFlow;
        public event EventHandler<CancelEventArgs> RequestCloseApplication;

        public void RaiseChangeScreens(Screens screen)
        {
            ChangeScreens?.Invoke(screen);
        }

        public void RaiseCloseAndRestartInFlow()
        {
            CloseAndRestartInFlow?.Invoke();
        }

        public void RaiseRequestCloseApplication(CancelEventArgs eventArgs)
        {
            RequestCloseApplication?.Invoke(this, eventArgs);
        }
    }
}
