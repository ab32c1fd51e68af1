using System.Windows.Forms;
using BrariVan.Utility.Common;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Handles the "Sample Add-in Command" command in the "AddInSampleCommand" add-in.
    /// </summary>
    [
    CommandHandlerAttribute("AddInSampleCommand", "Sample Add-in Command"),
    ]
    public sealed class AddInSampleCommand : ApplicationCommand
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of <c>AddInSampleCommand</c> add-in.
        /// </summary>
        /// <param name="module">
        /// The containing module.
        /// </param>
        public AddInSampleCommand(ApplicationModule module)
            : base(module)
        {
        }

        #endregion

        #region Command Members

        /// <summary>
        /// Determines whether the command is authorized for the current context.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // No extra authorization is added; the base class checks apply unchanged.
            base.AuthorizeCommand ();
        }

        /// <summary>
        /// Gets a value that determines whether required preconditions for the
        /// command have been met.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // Enabling is left entirely to the base class prerequisites.
                return base.IsEnablingPrerequisiteMet;
            }
        }

        /// <summary>
        /// Implements the core execution of this command.
        /// </summary>
        /// <param name="sender">
        /// The sender of the command execute request.
        /// </param>
        /// <param name="args">
        /// A <c>CommandExecutionEventArgs</c> object that contains additional arguments.
        /// </param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
        }

        /// <summary>
        /// Gets the error code identifying this command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // No error code is given for this command, so callers must cope with a null value.
            get { return null; }
        }

        /// <summary>
        /// Creates a new instance of the command by cloning itselc.
        /// </summary>
        /// <returns>
        /// A new instance of the command.
        /// </returns>
        public override object Clone()
        {
            // The clone is built on the same module, and the base class copies the shared
            // properties onto it so it matches this command.
            AddInSampleCommand command = new AddInSampleCommand(this.Module);
            base.CloneProperties(command);
            return command;
        }

        #endregion
    }
}
