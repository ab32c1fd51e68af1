/*
 * Registers the purchasing feature with the host application and opens purchase orders on request.
 * On initialization it sets the module's visibility from the view-purchase-order permission, adds
 * search items only when visible, and subscribes to the administration console's load event so it
 * can attach its configuration panels. LoadCommands fills the command collection that the menu
 * wiring and the search items look up by name. Purchase orders open through one shared path: an
 * editor already open for that order is reactivated, otherwise the order is fetched in a
 * short-lived database session and wrapped in a new entity. The events object and business service
 * are created lazily and released in DisposeCore, which also removes the console subscription.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	public sealed class PurchasingModule : ApplicationModule
	{
		#region Constants

		/// <summary>
		/// Metadata id handed to the purchasing landing panel descriptor in
		/// RegisterConfigurationPanels.
		/// </summary>
		private const int _purchasingLandingPanelPurchaseOrderMetaDataID = 2797;
		private const int NameMetadataIdValue = 1361;
		private const int MenuNameMetadataIdValue = 541;

		/// <summary>
		/// Message and caption metadata ids passed to ShowDialog by
		/// NotifyUserOfPurchaseOrderLockedByOtherUsers, message first.
		/// </summary>
		private const int LockedPOMessage = 5037;
		private const int LockedPOCaption = 5036;

		#endregion


		/// <summary>
		/// The type's full name, passed to the base constructor as this module's key.
		/// </summary>
		public static readonly string Key = typeof(PurchasingModule).FullName;


		#region Fields

		private PurchasingModuleEvents _moduleEvents;
		private BrariVan.Business.Purchasing.Purchasing _service;

		#endregion


		#region Properties

		/// <summary>
		/// Created on first read; DisposeCore disposes it and sets the field to null, so a read
		/// after disposal builds a fresh instance.
		/// </summary>
		public PurchasingModuleEvents Events
		{
			get
			{
				if (_moduleEvents == null)
				{
					_moduleEvents = new PurchasingModuleEvents();
				}
				return _moduleEvents;
			}
		}

		/// <summary>
		/// Built on first access from the current credentials. FetchPurchaseOrder, Lock and Unlock
		/// reach it through PurchasingAddIn.Instance.PurchasingModule rather than through this
		/// instance.
		/// </summary>
		public BrariVan.Business.Purchasing.Purchasing Service
		{
			get
			{
				if (_service == null)
				{
					_service = PurchasingFactory.GetInstance(TDE.Credentials);
				}
				return _service;
			}
		}

		public override int NameMetadataId
		{
			get { return NameMetadataIdValue; }
		}

		public override int MenuNameMetadataId
		{
			get { return MenuNameMetadataIdValue; }
		}

		#endregion


		public PurchasingModule(ApplicationAddIn addIn)
			: base(Key, addIn)
		{
		}


		#region Overrides

		protected override void InitializeCore()
		{
			// Visibility is decided before the search items load, so an unauthorized user gets no
			// search items, and CreateExplorer returns null.
			IsVisible = TDE.Security.IsAuthorizedForExecution(PurchasingSecurableOperations.ViewPurchaseOrder);
			if (IsVisible)
			{
				LoadEntitySearchItems();
			}

			// Subscribed whatever the visibility; the matching -= in DisposeCore removes it
			// because delegates for the same method and target compare equal.
			Administration.AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad +=
				new EventHandler<EventArgs>(Events_AdministrationConsoleLoad);
		}

		private void Events_AdministrationConsoleLoad(Object sender, EventArgs e)
		{
			RegisterConfigurationPanels();
		}

		protected override void LoadCommands()
		{
			//Create your command instances and add them to the command collection
			Commands.Add(new NewPurchaseOrderCommand(this));
			// Commands added here are later fetched by name, for example
			// Commands["NewPurchaseOrder"] in AddCommonMenuItems and the command names stored on
			// the search items, so dropping one breaks those lookups.
			Commands.Add(new OpenPurchaseOrderCommand(this));
			Commands.Add(new DeletePurchaseOrderCommand(this));
			Commands.Add(new PrintPurchaseOrderCommand(this));

			// Email PO
			Commands.Add(new EmailVendorCommand(this));
			Commands.Add(new EmailRequestorCommand(this));

			//Added receive command so it can be invoked from multiple views: wait for Post to remove item from the
			//search view.
			Commands.Add(new ReceiveAllPOItemsCommand(this));

			// Copy PO
			Commands.Add(new CopyPurchaseOrderCommand(this));

			//Purchasing reports command
			Commands.Add(new SearchPurchasingCommand(this));

			//Add command to get a list of invoice ids from a list of datarows
			Commands.Add(new GetPurchaseOrderIdsFromDataRowsCommand(this));

			//Open a look-up purchase order found in the open purchase order
			Commands.Add(new OpenLookUpPurchaseOrderCommand(this));

			//Add command to get a purchase order info from datarow
			Commands.Add(new GetPurchaseOrderInfoFromDataRowCommand(this));

			// Add the Master Items commands
			Commands.Add(new Inventory.SearchMasterItemsCommand(this));
			Commands.Add(new Inventory.OpenMasterItemCommand(this));
			Commands.Add(new Inventory.NewMasterItemCommand(this));
			Commands.Add(new Inventory.GetMasterItemIdsFromDataRowsCommand(this));
            
		}

		public override void AddCommonMenuItems(CommandBarCollection commandBars)
		{
			// The main menu entry is cast to MainMenuBar, and the new item is placed under File >
			// New.
			MainMenuBar mainBar = (MainMenuBar) commandBars[CommandBarName.MainMenu];

			// Create the File menu new button
			MenuBarItem menuFile = mainBar["File"];
			MenuBarItem menuNew = menuFile["File.New"];

			MenuBarItem menuPurchasingNew = menuNew.Add("File.NewOrder", PurchasingModuleMenuBarKeys.NewOrderId, Resources.NewPurchaseOrder_16x16);
			menuPurchasingNew.Click += PurchasingMenu_NewPurchaseOrderClicked;
			// Shortcut is Ctrl+Shift+P.
			menuPurchasingNew.ShortcutKeys = (System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);

			//Hook up the menu item 
			ApplicationCommand commandNewPurchaseOrder = Commands["NewPurchaseOrder"];
			CommandObserver observerNewPurchaseOrder = new CommandObserver(commandNewPurchaseOrder);
			observerNewPurchaseOrder.Add(menuPurchasingNew.CommandObserver);
			// The key joins the console identifier with the command name, so each console keeps
			// its own entry; the click handler rebuilds the same key from the active console to
			// find the command.
			string keyNewPurchaseOrder = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewPurchaseOrder");
			MenuItemsCommands.Add(keyNewPurchaseOrder, commandNewPurchaseOrder);
			MenuItemsCommandObservers.Add(keyNewPurchaseOrder, observerNewPurchaseOrder);
		}

		private void PurchasingMenu_NewPurchaseOrderClicked(Object sender, EventArgs e)
		{
			string keyNewPurchaseOrder = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewPurchaseOrder");
			// Runs with a null parameter and depends on AddCommonMenuItems having stored a command
			// for the active console's key.
			MenuItemsCommands[keyNewPurchaseOrder].Execute(null);
		}

		#region Load Different Search Items

		private void LoadEntitySearchItems()
		{
			// Only the purchase order search item is visible; the info and master item items are
			// created hidden.
			EntitySearchItems.Add(PurchasingSearchItems.CreatePurchasingSearchItem(this, true));
			EntitySearchItems.Add(PurchasingSearchItems.CreatePurchasingInfoSearchItem(this, false));
			EntitySearchItems.Add(PurchasingSearchItems.CreateMasterItemsSearchItem(this, false));
		}

		#endregion


		private void RegisterConfigurationPanels()
		{
			// Builds the landing panel with four child panels, then hangs it under the
			// "ModuleRootConfigurationPanel" descriptor, which must already be present in the
			// administration add-in's collection.
			Administration.ConfigurationPanelDescriptor purchasingLandingPanelDescriptor =
				new Administration.ConfigurationPanelDescriptor(PurchasingConfigurationPanelFactory.Instance,
				                                                "PurchasingLandingConfigurationPanel",
				                                                _purchasingLandingPanelPurchaseOrderMetaDataID, Resources.purchasing_16x16);
			purchasingLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
				PurchasingBillToShipToAddressesConfigurationPanel.GetDescriptor());
			purchasingLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
				PurchaseOrderNumberingConfigurationPanel.GetDescriptor());
			purchasingLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
				PurchasingSalesTaxConfigurationPanel.GetDescriptor());
			purchasingLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
				PurchaseOrderPrintOutputConfigurationPanel.GetDescriptor());
			Administration.ConfigurationPanelDescriptor moduleDescriptor =
				Administration.AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];
			moduleDescriptor.ChildConfigurationPanelDescriptors.Add(purchasingLandingPanelDescriptor);
		}

		public override void RegisterSecureableOperations()
		{
			//Register your secureable operations
			SecureableOperations = PurchasingSecurableOperations.Instance.Operations;
			// SecureableOperations is assigned first because registration reads it.
			TDE.Security.RegisterSecurableOperations(SecureableOperations);
		}

		public override IExplorer CreateExplorer(CommandBarCollection commandBars)
		{
			if (!IsVisible)
				return null;
			return new PurchasingExplorer(this, commandBars);
		}

		public override NavigationBarItem CreateNavigationBarItem()
		{
			return new NavigationBarItem(this, Resources.purchasing_24x24);
		}

		protected override void DisposeCore()
		{
			Administration.AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -=
				new EventHandler<EventArgs>(Events_AdministrationConsoleLoad);

			// Each lazy field may never have been created, hence the null checks; clearing it lets
			// the property getter recreate it later.
			if (_moduleEvents != null)
			{
				_moduleEvents.Dispose();
				_moduleEvents = null;
			}
			if (_service != null)
			{
				_service.Dispose();
				_service = null;
			}
		}

		#endregion


		#region Purchasing Module Methods

		/// <summary>
		/// Creates a new <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>.
		/// </summary>
		/// <seealso cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>
		public void NewPurchaseOrder()
		{
			PurchaseOrder newObject = new PurchaseOrder();
			// Only new orders are stamped here with the current local time; existing orders keep
			// their loaded value.
			newObject.CreatedDate = DateTime.Now;
			DoOpenPurchaseOrder(newObject, EditableObjectChangeType.NewObject);
		}

		/// <summary>
		/// Opens an existing <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>.
		/// </summary>
		/// <param name="purchaseOrder">The <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/> to open.</param>
		/// <seealso cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>
		public void OpenPurchaseOrder(PurchaseOrder purchaseOrder)
		{
			// The window identifier is derived from the order id, so a second open of the same
			// order reactivates its editor instead of opening a duplicate.
			IEditor editor = TDE.FindOpenedEditor(PurchaseOrderDetailWindow.BuildWindowIdentifier(purchaseOrder.Id));
			if (editor != null)
			{
				editor.Activate();
			}
			else
			{
				DoOpenPurchaseOrder(purchaseOrder, EditableObjectChangeType.Existing);
			}
		}

		/// <summary>
		/// Opens an existing <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/> by Id.
		/// </summary>
		/// <param name="purchaseOrderId">The Id of the <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/> to open.</param>
		/// <seealso cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>
		public void OpenPurchaseOrder(Int32 purchaseOrderId)
		{
			IEditor editor = TDE.FindOpenedEditor(PurchaseOrderDetailWindow.BuildWindowIdentifier(purchaseOrderId));
			if (editor != null)
			{
				editor.Activate();
			}
			else
			{
				// The database fetch happens only when no editor is open; if it yields null,
				// DoOpenPurchaseOrder does nothing.
				DoOpenPurchaseOrder(FetchPurchaseOrder(purchaseOrderId), EditableObjectChangeType.Existing);
			}
		}

		/// <summary>
		/// Fetches the specified <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/> given its ID.
		/// </summary>
		/// <param name="purchaseOrderId">The ID of the <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/> to load.</param>
		/// <returns>The loaded <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>.</returns>
		/// <remarks>The resulting <see cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/> is detached from its <see
		/// cref="BrariVan.Core.DataAccess.DBSession"/> after loading.</remarks>
		/// <seealso cref="BrariVan.Core.BOM.Purchasing.PurchaseOrder"/>
		/// <seealso cref="BrariVan.Core.DataAccess.DBSession"/>
		public static PurchaseOrder FetchPurchaseOrder(Int32 purchaseOrderId)
		{
			PurchaseOrder purchaseOrder;

			// Declared outside the try so the finally block can close it. Connect's result
			// replaces the variable and is disposed by the using block, after which Close runs on
			// that same connected session, even if the fetch throws.
			DBSession session = null;
			try
			{
				session = DBSession.OpenNew(TDE.Credentials);
				using (session = session.Connect())
				{
					purchaseOrder = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrder(session, purchaseOrderId, true);
					// Detached so the order stays usable after the session is closed.
					session.Detach(purchaseOrder);
				}
			}
			finally
			{
				if (session != null) session.Close();
			}

			return purchaseOrder;
		}

		private void DoOpenPurchaseOrder(PurchaseOrder purchaseOrder, EditableObjectChangeType changeType)
		{
			// A null order is ignored without any message.
			if (purchaseOrder != null)
			{
				// The value from the timer's Stop is passed to Log.Timing, recording how long
				// creating and activating the entity took.
				Stopwatch processingTimer = new Stopwatch();
				PurchaseOrderEntity purchaseOrderEntity = new PurchaseOrderEntity(purchaseOrder, changeType);
				purchaseOrderEntity.Activate();
				Log.Timing(processingTimer.Stop(), "Opened software purchaseOrder {0} by reference.", purchaseOrder.Id);
			}
		}

		/// <summary>
		/// Returns true whenever no exception escapes; a failure surfaces as an exception, not as
		/// false. The session handling matches FetchPurchaseOrder.
		/// </summary>
		internal Boolean Unlock(PurchaseOrder purchaseOrder)
		{
			DBSession session = null;
			try
			{
				session = DBSession.OpenNew(TDE.Credentials);
				using (session = session.Connect())
				{
					PurchasingAddIn.Instance.PurchasingModule.Service.UnlockPurchaseOrder(session, purchaseOrder);
				}
			}
			finally
			{
				if (session != null)
					session.Close();
			}
			return true;
		}

		/// <summary>
		/// Same session pattern and return rule as Unlock.
		/// </summary>
		internal Boolean Lock(PurchaseOrder purchaseOrder)
		{			
			DBSession session = null;
			
			try
			{
				session = DBSession.OpenNew(TDE.Credentials);
				using (session = session.Connect())
				{
					PurchasingAddIn.Instance.PurchasingModule.Service.LockPurchaseOrder(session, purchaseOrder);
				}
			}
			finally
			{
				if (session != null)
					session.Close();
			}
			return true;
		}

		public void NotifyUserOfPurchaseOrderLockedByOtherUsers(PurchaseOrder order)
		{
			if (order != null)
			{
				// The order number and the LockedBy value are passed as formatting arguments for
				// the localized message.
				PurchasingAddIn.Instance.ShowDialog(LockedPOMessage, LockedPOCaption, System.Windows.Forms.MessageBoxButtons.OK,
				                                    System.Windows.Forms.MessageBoxIcon.Warning, order.Number, order.LockedBy);
			}
		}

		#endregion
	}
}
