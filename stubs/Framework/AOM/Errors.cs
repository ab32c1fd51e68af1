// Stand-in for the host's error codes and ApplicationErrorException: plain stand-in. Messages come from the codes' default texts.
using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.AOM
{
    public class ApplicationErrorException : BaseException
    {
        private readonly object[] _arguments;

        public ApplicationErrorException(ErrorCode code, params object[] arguments)
            : base(code, arguments)
        {
            _arguments = arguments;
        }

        public ApplicationErrorException(Exception wrappedException, ErrorCode code, params object[] arguments)
            : base(wrappedException, code, arguments)
        {
            _arguments = arguments;
        }

        // The code's default text formatted with the arguments.
        public override string Message
        {
            get
            {
                if (ErrorCode == null)
                {
                    return base.Message;
                }
                try
                {
                    return BrariVan.Framework.ErrorHandling.ErrorCode.GetMessage(ErrorCode, _arguments ?? new object[0]);
                }
                catch (FormatException)
                {
                    return base.Message;
                }
            }
        }
    }

    public sealed class CommandErrorCode : ErrorCode
    {
        private CommandErrorCode(string name)
            : base(name)
        {
        }

        [DefaultErrorMessage("A command property has an invalid value.")]
        public static readonly CommandErrorCode InvalidPropertyValue = new CommandErrorCode("Command.InvalidPropertyValue");
    }

    public sealed class AddInErrorCode : ErrorCode
    {
        private AddInErrorCode(string name)
            : base(name)
        {
        }

        [DefaultErrorMessage("The {0} module has not been initialized.")]
        public static readonly AddInErrorCode ModuleNotInitialized = new AddInErrorCode("AddIn.ModuleNotInitialized");
    }

    public sealed class SecurityErrorCode : ErrorCode
    {
        private SecurityErrorCode(string name)
            : base(name)
        {
        }

        [DefaultErrorMessage("You are not authorized to perform the operation {0}.")]
        public static readonly SecurityErrorCode NotAuthorized = new SecurityErrorCode("Security.NotAuthorized");
    }
}
