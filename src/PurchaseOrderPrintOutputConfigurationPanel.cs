/*
 * Configures how purchase orders are printed, leaving all behaviour to
 * PrintOutputBaseConfigurationPanel. The constructor passes it the panel name, the module type
 * name, the report file "PO_po.rpt" and the description metadata id.
 */
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class PurchaseOrderPrintOutputConfigurationPanel : PrintOutputBaseConfigurationPanel
    {
        const int PanelDescriptionMetadataId = 6871;

        public PurchaseOrderPrintOutputConfigurationPanel() :
            base("PurchaseOrderPrintOutputConfigurationPanel", "BrariVan.Application.TechnicianClient.AddIn.Purchasing.PurchasingModule", "PO_po.rpt", PanelDescriptionMetadataId)
        {
        }

        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Lists the panel under the purchasing factory with title metadata id 6866 and the
            // base class's shared print-output icon.
            return new ConfigurationPanelDescriptor(PurchasingConfigurationPanelFactory.Instance,
                                                    "PurchaseOrderPrintOutputConfigurationPanel",
                                                    6866,
                                                    PrintOutputIcon) ;
        }
    }
}
