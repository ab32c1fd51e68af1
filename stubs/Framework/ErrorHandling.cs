// Stand-in for the framework's error codes and base exception: working replacement. Codes carry a name and a default message read from their [DefaultErrorMessage] field.
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;

namespace BrariVan.Framework.ErrorHandling
{
    [Serializable]
    public class ErrorCode
    {
        [DefaultErrorMessage("The argument is not of the expected type {0}; it is a {1}.")]
        public static readonly ErrorCode InvalidArgumentType = new ErrorCode("Framework.InvalidArgumentType");

        private readonly string _name;

        public ErrorCode(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public override string ToString()
        {
            return Name;
        }

        // The [DefaultErrorMessage] text of the static field holding the code (searched on the code's
        // type and its base types), formatted with args; the code's name when there is none.
        public static string GetMessage(ErrorCode code, params object[] args)
        {
            if (code == null)
            {
                return string.Empty;
            }
            for (Type type = code.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(ErrorCode).IsAssignableFrom(field.FieldType) || !ReferenceEquals(field.GetValue(null), code))
                    {
                        continue;
                    }
                    DefaultErrorMessageAttribute attribute = (DefaultErrorMessageAttribute)Attribute.GetCustomAttribute(field, typeof(DefaultErrorMessageAttribute));
                    if (attribute != null)
                    {
                        return Format(attribute.Message, args);
                    }
                }
            }
            return code.Name;
        }

        private static string Format(string text, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return text;
            }
            try
            {
                return string.Format(CultureInfo.CurrentCulture, text, args);
            }
            catch (FormatException)
            {
                return text + " " + string.Join(" ", args);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DefaultErrorMessageAttribute : Attribute
    {
        public DefaultErrorMessageAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    [Serializable]
    public class BaseException : Exception
    {
        private readonly ErrorCode _errorCode;

        public BaseException()
        {
        }

        public BaseException(ErrorCode code, params object[] parameters)
            : base(ErrorCode.GetMessage(code, parameters))
        {
            _errorCode = code;
        }

        public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(ErrorCode.GetMessage(code, parameters), wrappedException)
        {
            _errorCode = code;
        }

        public BaseException(Exception wrappedException)
            : base(wrappedException == null ? null : wrappedException.Message, wrappedException)
        {
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _errorCode = (ErrorCode)info.GetValue("ErrorCode", typeof(ErrorCode));
        }

        public ErrorCode ErrorCode
        {
            get { return _errorCode; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", _errorCode, typeof(ErrorCode));
        }
    }
}
