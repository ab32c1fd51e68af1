/*
 * A purchasing command that is never enabled, because IsEnablingPrerequisiteMet returns false for
 * every selection. If it is executed anyway, ExecuteCore only shows a warning message box and
 * loads, saves or sends nothing. Clone creates a copy bound to the same module.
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
using IClientConfiguration=BrariVan.Core.Configuration.IClientConfiguration;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	[CommandHandler("EmailRequestor")]
	public sealed class EmailRequestorCommand : PurchaseOrderCommand
	{
		#region Constructor
		public EmailRequestorCommand(ApplicationModule module) : base(module) { }
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return PurchasingModuleErrorCode.EmailRequestor; }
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
			EmailRequestorCommand result = new EmailRequestorCommand(Module);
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
