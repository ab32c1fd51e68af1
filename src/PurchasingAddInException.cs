using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents an exception that is thrown by the Purchasing add-in.
    /// </summary>
    [Serializable]
    public class PurchasingAddInException : BaseException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <c>PurchasingAddInException</c> class.
        /// </summary>
        public PurchasingAddInException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PurchasingAddInException</c> class.
        /// </summary>
        /// <param name="code">
        /// The error code associated with this exception.
        /// </param>
        /// <param name="parameters">
        /// An array of objects to use as argument array in a call to String.Format.
        /// </param>
        public PurchasingAddInException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PurchasingAddInException</c> class.
        /// </summary>
        /// <param name="wrappedException">
        /// The exception that is wrapped by this exception.
        /// </param>
        /// <param name="code">
        /// The error code associated with this exception.
        /// </param>
        /// <param name="parameters">
        /// An array of objects to use as argument array in a call to String.Format.
        /// </param>
        public PurchasingAddInException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PurchasingAddInException</c> class.
        /// </summary>
        /// <param name="wrappedException">
        /// The exception that is wrapped by this exception.
        /// </param>
        public PurchasingAddInException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PurchasingAddInException</c> class.
        /// </summary>
        /// <param name="info">
        /// SerializationInfo
        /// </param>
        /// <param name="context">
        /// StreamingContext
        /// </param>
        protected PurchasingAddInException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
