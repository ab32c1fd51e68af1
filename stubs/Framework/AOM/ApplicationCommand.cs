// Stand-in for the host's command model (ApplicationCommand and its attribute and event args): plain stand-in. Execute authorizes, runs ExecuteCore and reports a failure in a dialog.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.AOM
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string name)
            : this(name, null)
        {
        }

        public CommandHandlerAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }

    public class CommandExecutionEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public abstract class ApplicationCommand : ICloneable
    {
        private readonly ApplicationModule _module;
        private readonly List<object> _argumentList = new List<object>();
        private bool _enabled = true;
        private string _name;

        protected ApplicationCommand(ApplicationModule module)
        {
            _module = module;
        }

        // The [CommandHandler] name; the type name when the attribute is missing.
        public string Name
        {
            get
            {
                if (_name == null)
                {
                    object[] attributes = GetType().GetCustomAttributes(typeof(CommandHandlerAttribute), true);
                    _name = attributes.Length > 0 ? ((CommandHandlerAttribute)attributes[0]).Name : GetType().Name;
                }
                return _name;
            }
        }

        public ApplicationModule Module
        {
            get { return _module; }
        }

        // The explorer or editor the command works for.
        public object ApplicationWindow { get; set; }

        public object Data { get; protected set; }

        public IList ArgumentList
        {
            get { return _argumentList; }
        }

        public virtual object Result { get; set; }

        // Switched off by the window that owns the command; observers follow at once.
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    ValidateCommandState();
                }
            }
        }

        public bool IsEnabled
        {
            get { return _enabled && IsEnablingPrerequisiteMet; }
        }

        // For tests: the failure of the last run (null when it succeeded).
        public Exception LastError { get; private set; }

        protected virtual bool IsEnablingPrerequisiteMet
        {
            get { return true; }
        }

        protected abstract ErrorCode ErrorCode { get; }

        protected virtual void AuthorizeCommand()
        {
        }

        protected abstract void ExecuteCore(object sender, CommandExecutionEventArgs args);

        public abstract object Clone();

        protected void CloneProperties(ApplicationCommand clone)
        {
            clone.ApplicationWindow = ApplicationWindow;
            clone.Data = Data;
            clone._argumentList.Clear();
            clone._argumentList.AddRange(_argumentList);
            clone._enabled = _enabled;
        }

        public void Execute(object sender)
        {
            Run(sender);
        }

        public void Execute(object sender, object data, params object[] arguments)
        {
            Data = data;
            _argumentList.Clear();
            if (arguments != null)
            {
                _argumentList.AddRange(arguments);
            }
            Run(sender);
        }

        // Brings every observer bound to this command in line with IsEnabled.
        public void ValidateCommandState()
        {
            CommandObserver.UpdateObserversOf(this);
        }

        protected void ValidateExecutionAuthorization(SecurableOperation operation)
        {
            if (!TDE.Security.IsAuthorizedForExecution(operation))
            {
                throw new ApplicationErrorException(SecurityErrorCode.NotAuthorized, operation.Name);
            }
        }

        private void Run(object sender)
        {
            LastError = null;
            try
            {
                AuthorizeCommand();
            }
            catch (Exception exception)
            {
                Report(exception, true);
                return;
            }

            try
            {
                ExecuteCore(sender, new CommandExecutionEventArgs());
            }
            catch (Exception exception)
            {
                Report(exception, false);
            }
        }

        private void Report(Exception exception, bool refused)
        {
            LastError = exception;

            string text;
            if (refused && exception is ApplicationErrorException)
            {
                text = exception.Message;
            }
            else
            {
                ErrorCode code = ErrorCode;
                text = code != null
                    ? BrariVan.Framework.ErrorHandling.ErrorCode.GetMessage(code)
                    : "The command " + Name + " failed.";
                for (Exception current = exception; current != null; current = current.InnerException)
                {
                    text += Environment.NewLine + Environment.NewLine + current.Message;
                }
            }
            TDE.ShowDialog(text, Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
