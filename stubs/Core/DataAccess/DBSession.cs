// Stand-in for the database session: working replacement. A technician's connection to the shared store, with snapshot transactions and the objects it loaded attached to it.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.Security;

namespace BrariVan.Core.DataAccess
{
    public sealed class DBSession : IDisposable
    {
        // Attached orders (SaveChanges writes the ones changed since the store last read or wrote them).
        private readonly List<PurchaseOrder> _attached = new List<PurchaseOrder>();
        private DataStore _snapshot;
        private int _transactionDepth;

        private DBSession(Credentials credentials, DataStore store)
        {
            Credentials = credentials;
            Store = store;
        }

        public static DBSession OpenNew(Credentials credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }
            return new DBSession(credentials, DataStore.Current);
        }

        public Credentials Credentials { get; private set; }

        public DataStore Store { get; private set; }

        public bool IsConnected { get; private set; }

        public bool IsClosed { get; private set; }

        public bool InTransaction
        {
            get { return _transactionDepth > 0; }
        }

        // Connects (a closed session opens again, empty: no transaction, nothing attached).
        public DBSession Connect()
        {
            IsClosed = false;
            IsConnected = true;
            return this;
        }

        // Disconnects; the session can connect again until it is closed.
        public void Dispose()
        {
            IsConnected = false;
        }

        // Ends the session; an unfinished transaction is rolled back.
        public void Close()
        {
            if (IsClosed)
            {
                return;
            }
            if (InTransaction)
            {
                RollbackTransaction();
            }
            _attached.Clear();
            IsConnected = false;
            IsClosed = true;
        }

        public void BeginTransaction()
        {
            EnsureOpen();
            if (_transactionDepth == 0)
            {
                _snapshot = Store.CaptureState();
            }
            _transactionDepth++;
        }

        public void CommitTransaction()
        {
            if (_transactionDepth == 0)
            {
                return;
            }
            _transactionDepth--;
            if (_transactionDepth == 0)
            {
                _snapshot = null;
            }
        }

        public void RollbackTransaction()
        {
            if (_snapshot != null)
            {
                DataStore snapshot = _snapshot;
                _snapshot = null;
                Store.RestoreState(snapshot);
            }
            _transactionDepth = 0;
        }

        public void Attach(object bomObject)
        {
            PurchaseOrder order = bomObject as PurchaseOrder;
            if (order != null && !IsAttached(order))
            {
                _attached.Add(order);
            }
        }

        public void Detach(object bomObject)
        {
            _attached.RemoveAll(order => ReferenceEquals(order, bomObject));
        }

        public bool IsAttached(object bomObject)
        {
            return _attached.Any(order => ReferenceEquals(order, bomObject));
        }

        // Writes the attached orders changed since the store last read or wrote them back to the
        // store (orders no longer stored, e.g. deleted, are skipped).
        public void SaveChanges()
        {
            EnsureOpen();
            bool written = false;
            foreach (PurchaseOrder order in _attached)
            {
                if (order.ChangeVersion != order.SavedVersion && order.Id > 0 && Store.FindPurchaseOrder(order.Id) != null)
                {
                    Store.StorePurchaseOrder(order);
                    written = true;
                }
            }
            if (written)
            {
                Store.NotifyChanged("PurchaseOrders");
            }
        }

        private void EnsureOpen()
        {
            if (IsClosed)
            {
                throw new InvalidOperationException("The session is closed.");
            }
        }
    }
}
