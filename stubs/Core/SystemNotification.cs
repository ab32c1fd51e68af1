// Stand-in for the system notifications: working replacement. The arguments DataStore.Changed is raised with, naming the area written.
using System;

namespace BrariVan.Core.SystemNotification
{
    public class StoreChangedEventArgs : EventArgs
    {
        public StoreChangedEventArgs(string area)
        {
            Area = area;
        }

        // "PurchaseOrders", "Locks", "Licenses", "Settings", "Vendors", "Users", "MasterItems" or "All".
        public string Area { get; private set; }
    }
}
