/*
 * Maps configuration panel descriptors for the purchasing area to panel instances through one
 * shared factory object. Callers reach it through Instance, which builds the factory on first
 * access and returns that same object on later calls. GetPanel picks a panel by the descriptor's
 * PanelName. The landing panel is assembled from the descriptor plus localized text and an icon,
 * while the other four panels are constructed without arguments.
 */
using System;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	public class PurchasingConfigurationPanelFactory : ConfigurationPanelFactory
	{
		#region Private Static Fields

		private static PurchasingConfigurationPanelFactory _instance;

		#endregion

		#region Constructors

		/// <summary>
		/// Private, so the only instance is the one that Instance creates.
		/// </summary>
		private PurchasingConfigurationPanelFactory()
		{
		}

		#endregion

		#region Internal Static Properties

		internal static PurchasingConfigurationPanelFactory Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new PurchasingConfigurationPanelFactory();
				}
				return _instance;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets a <see cref="ConfigurationPanel"/> for the specified <see cref="ConfigurationPanelDescriptor"/>.
		/// </summary>
		/// <param name="configurationPanelDescriptor">An instance of <see cref="ConfigurationPanelDescriptor"/> that
		/// identifies a <see cref="ConfigurationPanel"/>.</param>
		/// <returns>An instance of <see cref="ConfigurationPanel"/> if found, otherwise null.</returns>
		public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
		{
			IConfigurationPanel configurationPanel = null;
			// The match is exact and case-sensitive. Any name outside these five cases falls to
			// default and throws, so this method either returns a panel or throws; it does not
			// return null.
			switch (configurationPanelDescriptor.PanelName)
			{
				case"PurchasingLandingConfigurationPanel":
					configurationPanel = CreatePurchasingLandingConfigurationPanel(configurationPanelDescriptor);
					break;

				case "PurchasingBillToShipToAddressConfigurationPanel":
					configurationPanel = new PurchasingBillToShipToAddressesConfigurationPanel();
					break;
				case "PurchaseOrderNumberingConfigurationPanel":
					configurationPanel = new PurchaseOrderNumberingConfigurationPanel();
					break;
				case "PurchasingSalesTaxConfigurationPanel":
					configurationPanel = new PurchasingSalesTaxConfigurationPanel();
					break;
				case "PurchaseOrderPrintOutputConfigurationPanel":
					configurationPanel = new PurchaseOrderPrintOutputConfigurationPanel();
					break;
				default:
					throw new NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
			}

			return configurationPanel;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The name, title, small icon and child descriptors come from the descriptor, and the
		/// large icon comes from the add-in resources. The two labels come from the Purchasing
		/// add-in's localizer, which must already be registered because PurchasingAddIn.Instance
		/// looks the add-in up by key.
		/// </summary>
		private IConfigurationPanel CreatePurchasingLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
		{
			return new LandingConfigurationPanel(
				configurationPanelDescriptor.PanelName,
				configurationPanelDescriptor.Title,
				-1,
				PurchasingAddIn.Instance.Localizer.GetLabelLocalized(3077),
				PurchasingAddIn.Instance.Localizer.GetLabelLocalized(3057),
				Resources.purchasing_48x48,
				configurationPanelDescriptor.SmallIcon,
				configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
		}		

		#endregion
	}
}
