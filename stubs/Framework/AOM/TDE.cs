// Stand-in for the host client (TDE: sign-in, add-ins, console, editors, dialogs, status, security, licensing): plain stand-in. Starts the console the add-ins run in.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.AOM
{
    public static class TDE
    {
        private static readonly ApplicationAddInCollection _addIns = new ApplicationAddInCollection();
        private static readonly List<IEditor> _editors = new List<IEditor>();
        private static readonly List<ApplicationConsole> _consoles = new List<ApplicationConsole>();
        private static readonly TdeSecurity _security = new TdeSecurity();
        private static readonly TdeLicensing _licensing = new TdeLicensing();
        private static readonly TdeIntegration _integration = new TdeIntegration();

        // The signed-in technician.
        public static Credentials Credentials { get; private set; }

        public static ApplicationAddInCollection AddIns
        {
            get { return _addIns; }
        }

        public static TdeSecurity Security
        {
            get { return _security; }
        }

        public static TdeLicensing Licensing
        {
            get { return _licensing; }
        }

        public static TdeIntegration Integration
        {
            get { return _integration; }
        }

        // True from the opening of a console until Shutdown.
        public static bool IsRunning { get; private set; }

        public static ApplicationConsole ActiveApplicationConsole { get; private set; }

        public static IExplorer ActiveExplorer { get; internal set; }

        // A copy of the open editors' list.
        public static IList<IEditor> Editors
        {
            get { return new List<IEditor>(_editors).AsReadOnly(); }
        }

        // When set (tests), every dialog goes to it instead of a message box.
        public static Func<string, string, MessageBoxButtons, DialogResult> MessageHandler { get; set; }

        // The last text given to ShowStatus.
        public static string StatusText { get; private set; }

        internal static ILocalizer HostLocalizer { get; } = new Localizer();

        public static void SignIn(Credentials credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }
            Credentials = credentials;
        }

        // Registered under the full name of its type; once add-ins are loaded it loads at once.
        public static void RegisterAddIn(ApplicationAddIn addIn)
        {
            if (addIn == null)
            {
                throw new ArgumentNullException("addIn");
            }
            _addIns.Add(addIn);
            if (_addInsLoaded)
            {
                LoadAddIns();
            }
        }

        private static bool _addInsLoaded;

        // Each add-in runs InitializeCore and LoadModules, then every module initializes, so a
        // module may use the modules of add-ins registered after its own.
        public static void LoadAddIns()
        {
            _addInsLoaded = true;
            List<ApplicationAddIn> addIns = new List<ApplicationAddIn>(_addIns);
            foreach (ApplicationAddIn addIn in addIns)
            {
                addIn.Load();
            }
            foreach (ApplicationAddIn addIn in addIns)
            {
                foreach (ApplicationModule module in addIn.Modules)
                {
                    module.Initialize();
                }
            }
        }

        // Opens a console window with every visible module (not shown yet; Run shows it).
        public static ApplicationConsole OpenConsole()
        {
            if (!_addInsLoaded)
            {
                LoadAddIns();
            }
            IsRunning = true;
            ApplicationConsole console = new ApplicationConsole();
            _consoles.Add(console);
            ActiveApplicationConsole = console;
            List<ApplicationModule> modules = new List<ApplicationModule>();
            foreach (ApplicationAddIn addIn in _addIns)
            {
                foreach (ApplicationModule module in addIn.Modules)
                {
                    if (module.IsVisible)
                    {
                        modules.Add(module);
                    }
                }
            }
            console.LoadModules(modules);
            if (StatusText != null)
            {
                console.StatusText = StatusText;
            }
            return console;
        }

        // Opens the console and runs the application until it closes.
        public static void Run()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // A failure thrown from a click is shown to the user, as the host does.
            System.Windows.Forms.Application.ThreadException += (sender, e) =>
                ShowDialog(e.Exception.Message + (e.Exception.InnerException != null ? Environment.NewLine + e.Exception.InnerException.Message : ""),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ApplicationConsole console = OpenConsole();
            System.Windows.Forms.Application.Run(console);
            Shutdown();
        }

        // Closes the consoles and open editors and disposes the add-ins (tests start afresh after it).
        public static void Shutdown()
        {
            foreach (ApplicationConsole console in _consoles.ToArray())
            {
                console.CloseExplorers();
                console.Dispose();
            }
            _consoles.Clear();
            foreach (IEditor editor in _editors.ToArray())
            {
                Form form = editor as Form;
                if (form != null && !form.IsDisposed)
                {
                    form.Dispose();
                }
            }
            _editors.Clear();
            List<ApplicationAddIn> addIns = new List<ApplicationAddIn>(_addIns);
            for (int i = addIns.Count - 1; i >= 0; i--)
            {
                addIns[i].Dispose();
            }
            _addIns.Clear();
            _addInsLoaded = false;
            _security.Clear();
            ActiveApplicationConsole = null;
            ActiveExplorer = null;
            StatusText = null;
            IsRunning = false;
        }

        public static void RegisterEditor(IEditor editor)
        {
            if (editor != null && !_editors.Contains(editor))
            {
                _editors.Add(editor);
            }
        }

        public static void UnregisterEditor(IEditor editor)
        {
            _editors.Remove(editor);
        }

        // The open editor with that window identifier, or null.
        public static IEditor FindOpenedEditor(string windowIdentifier)
        {
            return _editors.Find(e => e.WindowIdentifier == windowIdentifier);
        }

        public static DialogResult ShowDialog(string text, string caption)
        {
            return ShowDialog(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Func<string, string, MessageBoxButtons, DialogResult> handler = MessageHandler;
            if (handler != null)
            {
                return handler(text, caption, buttons);
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }

        // Shows the text on the consoles' status bars.
        public static void ShowStatus(string text)
        {
            StatusText = text;
            foreach (ApplicationConsole console in _consoles)
            {
                console.StatusText = text;
            }
        }

        internal static void OnConsoleActivated(ApplicationConsole console)
        {
            ActiveApplicationConsole = console;
        }

        internal static void OnConsoleClosed(ApplicationConsole console)
        {
            _consoles.Remove(console);
            if (ActiveApplicationConsole == console)
            {
                ActiveApplicationConsole = _consoles.Count > 0 ? _consoles[_consoles.Count - 1] : null;
            }
        }
    }

    public class TdeSecurity
    {
        private readonly List<SecurableOperation> _operations = new List<SecurableOperation>();

        // The operations the modules registered.
        public IList<SecurableOperation> Operations
        {
            get { return _operations.AsReadOnly(); }
        }

        public bool IsAuthorizedForExecution(SecurableOperation operation)
        {
            if (operation == null)
            {
                return true;
            }
            return TDE.Credentials != null && TDE.Credentials.HasRight(operation.Name);
        }

        public void RegisterSecurableOperations(SecurableOperationCollection operations)
        {
            if (operations == null)
            {
                return;
            }
            foreach (SecurableOperation operation in operations)
            {
                if (!_operations.Exists(o => o.Name == operation.Name))
                {
                    _operations.Add(operation);
                }
            }
        }

        public bool IsAdministrator()
        {
            return TDE.Credentials != null && TDE.Credentials.IsAdministrator;
        }

        internal void Clear()
        {
            _operations.Clear();
        }
    }

    // The client holds no licence: every item is refused.
    public class TdeLicensing
    {
        public bool IsItemLicensed(LicenseItemName item)
        {
            return false;
        }

        public BrariVan.Core.Licensing.License GetLicense()
        {
            throw new InvalidOperationException("No licence is installed in this client.");
        }
    }

    public class TdeIntegration
    {
        public void ShowHelpAboutDialog()
        {
            TDE.ShowDialog("Technician Console (stand-in host for the Purchasing add-in).", "About",
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
