// Stand-in for the purchasing service's factory, securable operations, error codes and exception: working replacement.
using System;
using System.Runtime.Serialization;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Purchasing
{
    public static class PurchasingFactory
    {
        public static Purchasing GetInstance(Credentials credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }
            return new Purchasing();
        }
    }

    public class PurchasingSecurableOperations
    {
        public static readonly SecurableOperation AddPurchaseOrder = new SecurableOperation("AddPurchaseOrder", 3263);
        public static readonly SecurableOperation DeletePurchaseOrder = new SecurableOperation("DeletePurchaseOrder", 3264);
        public static readonly SecurableOperation ViewPurchaseOrder = new SecurableOperation("ViewPurchaseOrder", 3265);
        public static readonly SecurableOperation ModifyPurchaseOrder = new SecurableOperation("ModifyPurchaseOrder", 3266);

        private readonly SecurableOperationCollection _operations;

        protected PurchasingSecurableOperations()
        {
            _operations = new SecurableOperationCollection { AddPurchaseOrder, DeletePurchaseOrder, ViewPurchaseOrder, ModifyPurchaseOrder };
        }

        public SecurableOperationCollection Operations
        {
            get { return _operations; }
        }
    }

    [Serializable]
    public sealed class PurchasingErrorCode : ErrorCode
    {
        [DefaultErrorMessage("The software title is in use. Please wait a few minutes, then try again.")]
        public static readonly PurchasingErrorCode CouldNotLockSoftwareTitle = new PurchasingErrorCode("Business.Purchasing.001");

        [DefaultErrorMessage("Another purchase order already has the number {0}.")]
        public static readonly PurchasingErrorCode DuplicatePurchaseOrderNumber = new PurchasingErrorCode("Business.Purchasing.002");

        [DefaultErrorMessage("Purchase order {0} does not exist.")]
        public static readonly PurchasingErrorCode PurchaseOrderNotFound = new PurchasingErrorCode("Business.Purchasing.003");

        [DefaultErrorMessage("Purchase order {0} is locked by {1}.")]
        public static readonly PurchasingErrorCode PurchaseOrderLocked = new PurchasingErrorCode("Business.Purchasing.004");

        [DefaultErrorMessage("Master item {0} does not exist.")]
        public static readonly PurchasingErrorCode MasterItemNotFound = new PurchasingErrorCode("Business.Purchasing.005");

        private PurchasingErrorCode(string name)
            : base(name)
        {
        }
    }

    [Serializable]
    public class PurchasingException : BaseException
    {
        public PurchasingException(ErrorCode errorCode, params object[] parameters)
            : base(errorCode, parameters)
        {
        }

        protected PurchasingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
