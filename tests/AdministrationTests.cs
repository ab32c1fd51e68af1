/*
 * xUnit tests that drive the purchasing add-in's administration console through its controls: they
 * click navigation bar links, find panel controls by name, type values, save or cancel panels, and
 * then check new purchase orders and the tree of registered panels. Every test starts through
 * Client.Start, which resets the shared store and signs the administrator in, so tests do not
 * depend on each other's data. The last test signs in a technician with fewer rights and signs the
 * administrator back in under finally, because the client and its sign-in are static and shared by
 * all tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.Security;
using DevExpress.XtraNavBar;
using Xunit;

namespace Purchasing.Tests
{
    public class AdministrationTests
    {
        // Starts the client with no console open and clicks the navigation bar's See Also link.
        private static AdministrationConsoleForm ClickSeeAlso(string itemName)
        {
            Client.Start();
            // A console left open by an earlier test is closed first; the form returned below is
            // whatever Current holds after the link is clicked.
            if (AdministrationConsoleForm.Current != null)
            {
                AdministrationConsoleForm.Current.Close();
            }
            // NavBarItem gives null for an unknown name, so a misspelt or hidden item fails here
            // with a NullReferenceException.
            NavBarItem(Client.Explorer.NavigationBarPanel, itemName).PerformClick();
            return AdministrationConsoleForm.Current;
        }

        private static NavBarItem NavBarItem(Control navigationBar, string name)
        {
            // The navigation bar's first child control must be the NavBarControl, or the cast
            // throws; FirstOrDefault returns null when no item has the name, which the rights test
            // relies on.
            return ((NavBarControl)navigationBar.Controls[0]).Items.FirstOrDefault(item => item.Name == name);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree under parent; Single throws when no control or more
            // than one control has the name, so a renamed or duplicated control fails at lookup,
            // not at the assertion.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static PurchaseOrder NewOrder()
        {
            // The window the command opened is taken as the last detail window in TDE.Editors, so
            // this relies on new editors being added at the end.
            Client.Module.Commands["NewPurchaseOrder"].Execute(null);
            return TDE.Editors.OfType<PurchaseOrderDetailWindow>().Last().PurchaseOrder;
        }

        [Fact]
        public void SavedAddressesAndSalesTaxGoIntoANewOrderAndAreReadBack()
        {
            AdministrationConsoleForm console = ClickSeeAlso("taxRateNavBarItem");
            Control taxPanel = (Control)console.CurrentPanel;
            Assert.IsType<PurchasingSalesTaxConfigurationPanel>(taxPanel);
            Find<BrariVanLabeledTextBox>(taxPanel, "_taxRateBrariVanLabeledTextBox").Text = "7.5";
            Find<CheckBox>(taxPanel, "_enableTaxCalculationsBrariVanCheckBox").Checked = true;
            console.SavePanel();

            // OpenPanel takes the panel's name and returns the panel it shows, which is cast to
            // Control to search its children.
            Control addresses = (Control)console.OpenPanel("PurchasingBillToShipToAddressConfigurationPanel");
            Find<BrariVanLabeledTextBox>(addresses, "_shipToAddress1BrariVanLabeledTextBox").Text = "Dock 4";
            Find<TextBox>(addresses, "_shipToAddress2BrariVanTextBox").Text = "1 Main St";
            Find<BrariVanLabeledTextBox>(addresses, "_billToAddress1BrariVanLabeledTextBox").Text = "Accounts Payable";
            console.SavePanel();

            PurchaseOrder order = NewOrder();
            // The two ship-to lines are expected joined by Environment.NewLine ("Dock 4", newline,
            // "1 Main St"), while the bill-to with only its first line set has no trailing
            // separator.
            Assert.Equal("Dock 4" + Environment.NewLine + "1 Main St", order.ShippingInformation.ShipTo);
            Assert.Equal("Accounts Payable", order.BillingInformation.BillTo);

            // Reopening the tax panel after the order was built checks that the saved rate and
            // flag are shown again.
            taxPanel = (Control)console.OpenPanel("PurchasingSalesTaxConfigurationPanel");
            // The text is parsed as a decimal, so a display such as "7.50" still equals 7.5m.
            Assert.Equal(7.5m, decimal.Parse(Find<BrariVanLabeledTextBox>(taxPanel, "_taxRateBrariVanLabeledTextBox").Text));
            Assert.True(Find<CheckBox>(taxPanel, "_enableTaxCalculationsBrariVanCheckBox").Checked);
        }

        [Fact]
        public void AutoNumberingOnNumbersANewOrderOffLeavesTheNumberEmptyAndCancelKeepsTheStoredSetting()
        {
            // The tax link only opens a console here; the numbering panel is then opened by name.
            AdministrationConsoleForm console = ClickSeeAlso("taxRateNavBarItem");
            Control panel = (Control)console.OpenPanel("PurchaseOrderNumberingConfigurationPanel");
            Find<CheckBox>(panel, "_autoNumberingBrariVanCheckBox").Checked = false;
            // Cancelling discards the unchecked box, so auto-numbering stays on: two new orders
            // each get a non-empty number, and the numbers differ.
            console.CancelPanel();
            string first = NewOrder().Number;
            Assert.False(string.IsNullOrEmpty(first));
            Assert.NotEqual(first, NewOrder().Number);

            panel = (Control)console.OpenPanel("PurchaseOrderNumberingConfigurationPanel");
            // The box shows checked again after reopening, which shows that the cancelled change
            // was not stored.
            Assert.True(Find<CheckBox>(panel, "_autoNumberingBrariVanCheckBox").Checked);
            Find<CheckBox>(panel, "_autoNumberingBrariVanCheckBox").Checked = false;
            // Unchecking makes the panel dirty and SavePanel clears that; with numbering off, a
            // new order's Number is the empty string, not null.
            Assert.True(((BrariVanConfigurationPanel)panel).IsDirty);
            console.SavePanel();
            Assert.False(((BrariVanConfigurationPanel)panel).IsDirty);
            Assert.Equal(string.Empty, NewOrder().Number);
        }

        [Fact]
        public void ConsoleLoadRegistersThePurchasingPanelsWhichOpenFromTheLandingPanelAndSeeAlso()
        {
            AdministrationConsoleForm console = ClickSeeAlso("masterItemsNavBarItem");
            Assert.Equal("MasterItemBaseDataPanel", console.CurrentDescriptor.PanelName);

            // The module root must have exactly one child, the purchasing landing panel (Single
            // throws otherwise), and that child must list its four panels in this order.
            TreeNode landing = console.Tree.Nodes["ModuleRootConfigurationPanel"].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("PurchasingLandingConfigurationPanel", landing.Name);
            Assert.Equal(new[] { "PurchasingBillToShipToAddressConfigurationPanel", "PurchaseOrderNumberingConfigurationPanel",
                "PurchasingSalesTaxConfigurationPanel", "PurchaseOrderPrintOutputConfigurationPanel" },
                landing.Nodes.Cast<TreeNode>().Select(node => node.Name));
            // Concat adds the landing node itself, so all five nodes are checked: each node's text
            // is its descriptor's title, and its image key exists in the tree's ImageList.
            foreach (TreeNode node in landing.Nodes.Cast<TreeNode>().Concat(new[] { landing }))
            {
                ConfigurationPanelDescriptor descriptor = (ConfigurationPanelDescriptor)node.Tag;
                Assert.Equal(descriptor.Title, node.Text);
                // node.Name is the failure message, so a missing image names the node.
                Assert.True(console.Tree.ImageList.Images.ContainsKey(node.ImageKey), node.Name);
            }

            LandingConfigurationPanel panel = (LandingConfigurationPanel)console.OpenPanel(landing.Name);
            Assert.Equal(((ConfigurationPanelDescriptor)landing.Tag).Title, panel.Title);
            // ChildDescriptors[3] must open the print output panel, or the cast of CurrentPanel
            // below throws; its report key is expected to be "PO_po.rpt".
            panel.OpenChild(panel.ChildDescriptors[3]);
            Assert.Equal("PO_po.rpt", ((PurchaseOrderPrintOutputConfigurationPanel)console.CurrentPanel).ReportKey);

            ConfigurationPanelFactory factory = ((ConfigurationPanelDescriptor)landing.Tag).Factory;
            // The name differs from a registered panel only by its lower-case first letter, and
            // the factory must refuse it with NotSupportedException, so its lookup tells case
            // apart.
            Assert.Throws<NotSupportedException>(() => factory.GetPanel(new ConfigurationPanelDescriptor(factory, "purchasingSalesTaxConfigurationPanel", -1, null)));

            // With the console already open, the vendors and product types links switch which
            // panel it shows.
            NavBarItem(Client.Explorer.NavigationBarPanel, "vendorsNavBarItem").PerformClick();
            Assert.Equal("VendorBaseDataConfigurationPanel", console.CurrentDescriptor.PanelName);
            NavBarItem(Client.Explorer.NavigationBarPanel, "productTypesNavBarItem").PerformClick();
            Assert.Equal("ProductTypeBaseDataPanel", console.CurrentDescriptor.PanelName);
        }

        [Fact]
        public void ATechnicianWithoutRightsIsRefusedNewAndDeleteAndSeesNoSeeAlsoLinks()
        {
            Client.Start();
            // Start has signed the administrator in; this checks that DeletePurchaseOrder is among
            // the registered security operations.
            Assert.Contains(TDE.Security.Operations, op => op.Name == "DeletePurchaseOrder");
            // The technician's credentials grant only ViewPurchaseOrder.
            TDE.SignIn(new Credentials("tech", "Field Technician", false, "ViewPurchaseOrder"));
            try
            {
                Client.Module.Commands["NewPurchaseOrder"].Execute(null);
                Client.Module.Commands["DeletePurchaseOrder"].Execute(null);
                // Both commands are refused, and Client's message handler records the texts in
                // order; the new-order command is refused under the operation name
                // AddPurchaseOrder. No editor opens.
                Assert.Equal(new[] { "You are not authorized to perform the operation AddPurchaseOrder.",
                    "You are not authorized to perform the operation DeletePurchaseOrder." }, Client.Messages);
                Assert.Empty(TDE.Editors);

                // A navigation bar built while the technician is signed in hides the See Also
                // group and has no tax rate item; the using block disposes it.
                using (PurchasingNavigationBar navigationBar = new PurchasingNavigationBar(Client.Explorer))
                {
                    NavBarControl navBar = (NavBarControl)navigationBar.Controls[0];
                    Assert.False(navBar.Groups.Single(group => group.Name == "seeAlsoNavBarGroup").Visible);
                    Assert.Null(NavBarItem(navigationBar, "taxRateNavBarItem"));
                }
            }
            finally
            {
                // Restores the administrator even when an assertion fails, so later tests are not
                // run as the technician.
                TDE.SignIn(Client.Administrator);
            }
        }
    }
}
