/*
 * A purchasing command that is never enabled, because IsEnablingPrerequisiteMet returns false for
 * every selection. If it is executed anyway, ExecuteCore only shows a warning message box and
 * touches no order. Clone creates a copy bound to the same module.
 */
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan .Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	[CommandHandler("EmailVendor")]
	public sealed class EmailVendorCommand : PurchaseOrderCommand
	{
		#region Constructor
		public EmailVendorCommand(ApplicationModule module) : base(module) { }
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return PurchasingModuleErrorCode.EmailVendor; }
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				// Hardcoded false keeps the command disabled whatever is selected.
				return false;
			}
		}

		public override object Clone()
		{
			EmailVendorCommand result = new EmailVendorCommand(Module);
			CloneProperties(result);
			return result;
		}
		
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			TDE.ShowDialog(
			"This feature has been removed.\nPlease correct your code.",
			"Removed Feature", MessageBoxButtons.OK,
			MessageBoxIcon.Warning);
		}
	}
}
