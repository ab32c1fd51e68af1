// Stand-in for the BrariVan validator framework: plain stand-in. Custom validators run on a control's Validating event, show an error icon and make the form refuse to save.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    public enum ControlValidationStatus
    {
        Valid,
        Error,
        Invalid
    }

    public class ValidatingCancelEventArgs : CancelEventArgs
    {
        public ControlValidationStatus ValidationStatus { get; set; }
    }

    public delegate void ValidatingCancelEventHandler(object sender, ValidatingCancelEventArgs e);

    // The sender handed to a custom validation handler.
    public class CustomValidator
    {
        public CustomValidator(Control controlToValidate, string errorMessage)
        {
            ControlToValidate = controlToValidate;
            ErrorMessage = errorMessage;
        }

        public Control ControlToValidate { get; private set; }

        public string ErrorMessage { get; set; }
    }

    public static class ValidatorManager
    {
        private static readonly ConditionalWeakTable<Form, FormState> States = new ConditionalWeakTable<Form, FormState>();

        // On the control's Validating the handler decides; Error or Invalid cancels and is recorded on the form.
        public static void RegisterCustomValidator(BrariVanForm form, Control control, int messageMetadataId, ValidatingCancelEventHandler handler)
        {
            string defaultMessage = "#" + messageMetadataId;
            control.Validating += (sender, e) =>
            {
                CustomValidator validator = new CustomValidator(control, defaultMessage);
                ValidatingCancelEventArgs args = new ValidatingCancelEventArgs();
                handler(validator, args);
                bool failed = args.Cancel || args.ValidationStatus != ControlValidationStatus.Valid;
                if (form != null)
                {
                    States.GetOrCreateValue(form).Record(control, failed ? validator.ErrorMessage ?? defaultMessage : null);
                }
                if (failed)
                {
                    e.Cancel = true;
                }
            };
        }

        // Validates every control of the form (bound values are written back); false when any refuses.
        internal static bool ValidateForm(Form form)
        {
            bool valid = form.ValidateChildren(ValidationConstraints.None);
            FormState state;
            return valid && (!States.TryGetValue(form, out state) || state.Failures.Count == 0);
        }

        internal static string GetFailureText(Form form)
        {
            FormState state;
            if (States.TryGetValue(form, out state) && state.Failures.Count > 0)
            {
                return string.Join(Environment.NewLine, state.Failures.Values.Distinct().ToArray());
            }
            return "Some values are not valid.";
        }

        private sealed class FormState
        {
            public readonly Dictionary<Control, string> Failures = new Dictionary<Control, string>();
            private ErrorProvider _errorProvider;

            public void Record(Control control, string message)
            {
                if (message == null)
                {
                    Failures.Remove(control);
                }
                else
                {
                    Failures[control] = message;
                }
                if (_errorProvider == null)
                {
                    _errorProvider = new ErrorProvider();
                }
                _errorProvider.SetError(control, message ?? string.Empty);
            }
        }
    }
}
