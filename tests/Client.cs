/*
 * Shared static harness for the purchasing tests. The first Start builds the client once: it
 * registers three add-ins, loads them, shows the console, and installs a message handler and a
 * form-shown handler that answer from queues. Every Start after that disposes and unregisters open
 * editors, resets the store, signs the administrator in, empties the recorded messages and both
 * queues, and refreshes the browser grid. Tests reach the module, explorer and browser through its
 * properties, store orders as a separate session, and select grid rows by order id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

namespace Purchasing.Tests
{
    /// <summary>
    /// Starts the client once, the way the example does, and gives each test a fresh store, the
    /// administrator signed in, and recorded answers for the host's message boxes and modal dialogs.
    /// </summary>
    internal static class Client
    {
        public static readonly Credentials Administrator = new Credentials("admin", "Administrator", true);

        /// <summary>
        /// Texts of every message box the host showed, in order; each Start empties it.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers are used in order; once the queue is empty a YesNo box gets Yes and any other
        /// button set gets OK, so a YesNoCancel box with nothing queued is answered OK.
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// Each action runs on the next BrariVanForm shown, one action per form; forms shown with
        /// an empty queue are left alone.
        /// </summary>
        public static readonly Queue<Action<Form>> DialogActions = new Queue<Action<Form>>();

        /// <summary>
        /// Set by the first Start and never cleared, so the add-ins, console and both handlers are
        /// set up only once for all tests.
        /// </summary>
        private static ApplicationConsole _console;

        public static ApplicationConsole Start()
        {
            if (_console == null)
            {
                DataStore.Reset();
                TDE.SignIn(Administrator);
                TDE.RegisterAddIn(new AdministrationAddIn());
                TDE.RegisterAddIn(new InventoryAddIn());
                TDE.RegisterAddIn(new PurchasingAddIn());
                TDE.LoadAddIns();
                _console = TDE.OpenConsole();
                _console.Show();
                // The handler is installed after the console is shown, so any message raised while
                // the console opens goes to the handler TDE had before.
                TDE.MessageHandler = (text, caption, buttons) =>
                {
                    Messages.Add(text);
                    return Answers.Count > 0 ? Answers.Dequeue() : (buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK);
                };
                BrariVanForm.FormShown += (sender, e) =>
                {
                    if (DialogActions.Count > 0)
                    {
                        DialogActions.Dequeue()((Form)sender);
                    }
                };
            }
            // Loops over a copy because UnregisterEditor removes entries from TDE.Editors while
            // the loop runs.
            foreach (IEditor editor in new List<IEditor>(TDE.Editors))
            {
                ((Form)editor).Dispose();
                TDE.UnregisterEditor(editor);
            }
            DataStore.Reset();
            TDE.SignIn(Administrator);
            Messages.Clear();
            Answers.Clear();
            DialogActions.Clear();
            // The grid is refreshed after the reset so it lists the emptied store; DoEvents lets
            // queued UI messages run before the test starts.
            Browser.RefreshData();
            Application.DoEvents();
            return _console;
        }

        public static PurchasingModule Module
        {
            get { return PurchasingAddIn.Instance.PurchasingModule; }
        }

        public static PurchasingExplorer Explorer
        {
            // The cast throws InvalidCastException if the active explorer is not the purchasing
            // one.
            get { return (PurchasingExplorer)TDE.ActiveExplorer; }
        }

        public static PurchasingBrowsePanel Browser
        {
            get { return (PurchasingBrowsePanel)Explorer.BrowseControl; }
        }

        /// <summary>
        /// Stores a new order through the service, as another session of the client would, after
        /// <paramref name="fill"/> has set it up; the stored order holds no lock.
        /// </summary>
        public static PurchaseOrder StoreOrder(Action<DBSession, PurchaseOrder> fill)
        {
            // A session of its own with the current credentials, separate from the client's; it is
            // closed in finally even when fill or the save throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    PurchaseOrder order = Module.Service.BuildPurchaseOrder(session, false);
                    fill(session, order);
                    Module.Service.PersistPurchaseOrder(session, order);
                    return order;
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>Selects the grid rows of these order ids, as a user's clicks would.</summary>
        public static void Select(params int[] ids)
        {
            BrariVanGrid grid = Browser.PurchaseOrderGrid;
            // The selection is cleared first, so afterwards only the given ids are selected.
            grid.ActiveView.ClearSelection();
            foreach (int id in ids)
            {
                grid.ActiveView.SelectRow(grid.ActiveView.GetRowHandleByValue("ID", id));
            }
            // Lets the selection's queued UI messages run before the test goes on.
            Application.DoEvents();
        }
    }
}
