/*
 * Relays local inventory changes within the process. Code that changes stock calls PushUpdate on
 * the shared Instance, and every handler added through Subscribe receives the sender and arguments
 * through a WeakEvent, unless Enabled is false.
 */
using System;
using Renrenex.Rapid.Module;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Base
{
    public class InventoryLocallyUpdatedNotifier
    {
        private bool _Enabled = true;

        private WeakEvent<EventArgs> _InventoryLocallyUpdated = new WeakEvent<EventArgs>();

        private static InventoryLocallyUpdatedNotifier _Instance;

        public InventoryLocallyUpdatedNotifier(){}

        public bool Enabled
        {
            set
            {
                _Enabled = value;
            }
            get
            {
                return _Enabled;
            }
        }

        private WeakEvent<EventArgs> InventoryLocallyUpdated
        {
            get
            {
                return _InventoryLocallyUpdated;
            }
        }

        public static InventoryLocallyUpdatedNotifier Instance
        {
            get
            {
                // Created on first use without locking; the public constructor can also make
                // separate instances whose handlers never hear updates pushed through Instance.
                if(_Instance == null)
                {
                    _Instance = new InventoryLocallyUpdatedNotifier();
                }
                return _Instance;
            }
        }

        public void PushUpdate(object sender, EventArgs e)
        {
            // While disabled, updates are dropped rather than queued, so turning Enabled back on
            // replays nothing.
            if(_Enabled)
            {
                InventoryLocallyUpdated.Invoke(sender, e);
            }
        }

        public void Subscribe(EventHandler<EventArgs> handler)
        {
            InventoryLocallyUpdated.AddHandler(handler);
        }
    }
}
