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
        // Attached orders with their change count when attached (SaveChanges writes the changed ones).
        private readonly List<KeyValuePair<PurchaseOrder, int>> _attached = new List<KeyValuePair<PurchaseOrder, int>>();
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
                _attached.Add(new KeyValuePair<PurchaseOrder, int>(order, order.ChangeVersion));
            }
        }

        public void Detach(object bomObject)
        {
            _attached.RemoveAll(pair => ReferenceEquals(pair.Key, bomObject));
        }

        public bool IsAttached(object bomObject)
        {
            return _attached.Any(pair => ReferenceEquals(pair.Key, bomObject));
        }

        // Writes the attached orders changed since they were attached back to the store (orders no
        // longer stored, e.g. deleted, are skipped).
        public void SaveChanges()
        {
            EnsureOpen();
            bool written = false;
            for (int i = 0; i < _attached.Count; i++)
            {
                PurchaseOrder order = _attached[i].Key;
                if (order.ChangeVersion == _attached[i].Value)
                {
                    continue;
                }
                if (order.Id > 0 && Store.FindPurchaseOrder(order.Id) != null)
                {
                    Store.StorePurchaseOrder(order);
                    written = true;
                }
                _attached[i] = new KeyValuePair<PurchaseOrder, int>(order, order.ChangeVersion);
            }
            if (written)
            {
                Store.NotifyChanged("PurchaseOrders");
            }
        }

        // Records that the attached order's current state is what the store holds.
        internal void MarkSavedIfAttached(PurchaseOrder order)
        {
            for (int i = 0; i < _attached.Count; i++)
            {
                if (ReferenceEquals(_attached[i].Key, order))
                {
                    _attached[i] = new KeyValuePair<PurchaseOrder, int>(order, order.ChangeVersion);
                }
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
