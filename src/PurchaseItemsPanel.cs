/*
 * Shows a purchase order's line items in a read-only grid and lets the user add, open and delete
 * them from a toolbar. The Add and Delete actions, and the received count returned by the line
 * dialog, are ignored while the detail window is read-only. The grid reads the order's LineItems
 * through a BindingSource that stays typed to LineItem until BindPanelToData points it at the real
 * list. Columns with no bound property, and the Received column, are filled in the CellFormatting
 * handler. Receiving takes two steps: the line dialog or ReceiveAllItems sets a pending
 * CurrentItemReceiveCount on each line, and CommitReceivedItems then folds it into
 * ItemsReceivedCount and clears it. Button states are recomputed after binding, on list and
 * current-row changes, and when software titles are redrawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Lists the line items of the purchase order that its detail window edits, and adds, opens,
    /// deletes and receives them.
    /// </summary>
    public class PurchaseItemsPanel : BrariVanPanel
    {
        #region fields

        /// <summary>
        /// The owning detail window; its ReadOnly flag is read again on every action and button
        /// refresh, so the panel never keeps its own copy of it.
        /// </summary>
        private readonly PurchaseOrderDetailWindow _window;
        /// <summary>
        /// Taken from the window once, in the constructor; every read and change of line items in
        /// this panel goes through this reference.
        /// </summary>
        private PurchaseOrder _purchaseOrder;

        private System.ComponentModel.IContainer components;
        private ToolStrip itemsToolStrip;
        private ToolStripButton addItemButton;
        private ToolStripButton openItemButton;
        private ToolStripButton deleteItemButton;
        private DataGridView lineItemsGrid;
        private BindingSource lineItemsBindingSource;

        #endregion

        /// <summary>
        /// Both fields are set before InitializeComponent because the handlers it wires call
        /// UpdateButtonStates, which reads _window.
        /// </summary>
        public PurchaseItemsPanel(PurchaseOrderDetailWindow parentForm) : base(parentForm)
        {
            _window = parentForm;
            _purchaseOrder = parentForm.PurchaseOrder;
            InitializeComponent();
        }

        #region BrariVanPanel Methods

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // Replaces the typeof(LineItem) schema set in InitializeComponent with the order's
            // real list, so rows appear only from this point on.
            lineItemsBindingSource.DataSource = _purchaseOrder.LineItems;
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            UpdateButtonStates();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Redraws the rows so that each line shows its product's software title as it stands now.
        /// </summary>
        public void DisplaySoftwareTitles()
        {
            // Invalidate repaints the grid, which raises CellFormatting again, so each row reads
            // its title afresh from its ProductInformation.
            lineItemsGrid.Invalidate();
            UpdateButtonStates();
        }

        /// <summary>
        /// Marks every line fully received and commits it.
        /// </summary>
        public void ReceiveAllItems(DBSession session)
        {
            foreach (LineItem lineItem in _purchaseOrder.LineItems)
            {
                // Sets the pending count to whatever is still outstanding, with a null received
                // count taken as 0. For example, Quantity 10 with 3 received gives 7, and the
                // commit below then makes the count 10 and the pending count 0.
                lineItem.CurrentItemReceiveCount = lineItem.Quantity - (lineItem.ItemsReceivedCount ?? 0);
            }
            CommitReceivedItems(session);
        }

        /// <summary>
        /// Adds what each line received in this window to its received count.
        /// </summary>
        public void CommitReceivedItems(DBSession session)
        {
            foreach (LineItem lineItem in _purchaseOrder.LineItems)
            {
                // Null counts act as 0, so 3 received and 2 pending gives 5. Clearing the pending
                // count afterwards keeps a second commit from adding the same items twice.
                lineItem.ItemsReceivedCount = (lineItem.ItemsReceivedCount ?? 0) + (lineItem.CurrentItemReceiveCount ?? 0);
                lineItem.CurrentItemReceiveCount = 0;
            }
        }

        #endregion

        #region Line Item Actions

        private LineItem SelectedLineItem
        {
            get
            {
                int position = lineItemsBindingSource.Position;
                // Position is -1 when the list is empty. The range check and the as cast give null
                // instead of an exception, and every caller tests for that null.
                return position >= 0 && position < lineItemsBindingSource.Count ? lineItemsBindingSource[position] as LineItem : null;
            }
        }

        private void AddLineItems()
        {
            if (_window.ReadOnly)
            {
                return;
            }
            try
            {
                using (ModuleSearchDialog searchDialog = new ModuleSearchDialog())
                {
                    searchDialog.EntitySearchItem = PurchasingSearchItems.MasterItemsSearchItem;
                    if (searchDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // One session is opened for the whole selection and is disposed once every
                    // chosen master item id has been passed to the service.
                    using (DBSession session = ParentDBSession.Connect())
                    {
                        foreach (int masterItemId in searchDialog.SelectedIds)
                        {
                            PurchasingAddIn.Instance.PurchasingModule.Service.AddLineItem(session, _purchaseOrder, masterItemId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in the dialog, the session or the service is rewrapped with the
                // AddLineItem error code.
                throw new ApplicationErrorException(e, PurchasingModuleErrorCode.AddLineItem);
            }
        }

        private void OpenLineItem()
        {
            LineItem lineItem = SelectedLineItem;
            if (lineItem == null)
            {
                return;
            }
            try
            {
                using (PurchasingLineItemDialog lineItemDialog = new PurchasingLineItemDialog(lineItem, ParentDBSession, _window.ReadOnly))
                {
                    if (lineItemDialog.ShowDialog(this) == DialogResult.OK && !_window.ReadOnly)
                    {
                        // This only stores the count as pending; it reaches ItemsReceivedCount
                        // when CommitReceivedItems runs. The grid redraw below makes the Received
                        // column show the new count at once.
                        lineItem.CurrentItemReceiveCount = lineItemDialog.NumberOfItemsReceived;
                    }
                }
                lineItemsGrid.Invalidate();
            }
            catch (Exception e)
            {
                throw new ApplicationErrorException(e, PurchasingModuleErrorCode.OpenLineItem);
            }
        }

        private void DeleteLineItem()
        {
            LineItem lineItem = SelectedLineItem;
            if (lineItem == null || _window.ReadOnly)
            {
                return;
            }
            try
            {
                _purchaseOrder.LineItems.Remove(lineItem);
            }
            catch (Exception e)
            {
                throw new ApplicationErrorException(e, PurchasingModuleErrorCode.DeleteLineItem);
            }
        }

        private void UpdateButtonStates()
        {
            bool writable = !_window.ReadOnly;
            addItemButton.Enabled = writable;
            // Open stays enabled in read-only mode because the line dialog is then opened
            // read-only and its count is ignored.
            deleteItemButton.Enabled = writable && SelectedLineItem != null;
            openItemButton.Enabled = SelectedLineItem != null;
        }

        #endregion

        #region Event Handlers

        private void addItemButton_Click(object sender, EventArgs e)
        {
            AddLineItems();
        }

        private void openItemButton_Click(object sender, EventArgs e)
        {
            OpenLineItem();
        }

        private void deleteItemButton_Click(object sender, EventArgs e)
        {
            DeleteLineItem();
        }

        private void lineItemsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicking a column header opens nothing.
            if (e.RowIndex >= 0)
            {
                OpenLineItem();
            }
        }

        /// <summary>
        /// InitializeComponent also wires this handler to CurrentChanged, so moving the selection
        /// refreshes the buttons too. Its plain EventArgs parameter lets it accept both events.
        /// </summary>
        private void lineItemsBindingSource_ListChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void lineItemsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The product columns read through ProductInformation, which a flat binding cannot reach;
            // Received also counts what this window received and has not saved yet.
            LineItem lineItem = e.RowIndex >= 0 ? lineItemsGrid.Rows[e.RowIndex].DataBoundItem as LineItem : null;
            if (lineItem == null)
            {
                return;
            }
            // These names must match those passed to AddColumn in InitializeComponent; any other
            // column keeps its bound value unchanged.
            string columnName = lineItemsGrid.Columns[e.ColumnIndex].Name;
            if (columnName == "receivedColumn")
            {
                // This overrides the bound ItemsReceivedCount. With 3 items saved as received and
                // 2 pending, the cell shows 5.
                e.Value = (lineItem.ItemsReceivedCount ?? 0) + (lineItem.CurrentItemReceiveCount ?? 0);
            }
            else if (columnName == "partNumberColumn")
            {
                e.Value = lineItem.ProductInformation.PartNumber;
            }
            else if (columnName == "nameColumn")
            {
                e.Value = lineItem.ProductInformation.Name;
            }
            else if (columnName == "softwareTitleColumn")
            {
                e.Value = lineItem.ProductInformation.SoftwareTitle;
            }
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The BindingSource was created with this container, so disposing the container
                // disposes the BindingSource as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A null dataPropertyName leaves the column unbound, so its cells show only what
        /// CellFormatting sets. The column is returned so a caller can set its format, as the N2
        /// columns do: 1234.5 shows as 1,234.50 under an English culture.
        /// </summary>
        private DataGridViewTextBoxColumn AddColumn(string name, string headerText, string dataPropertyName)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            lineItemsGrid.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the seven declared columns appear. The grid is added
        /// before the toolbar because WinForms docks later-added controls first, so the toolbar
        /// takes the top edge and the filling grid gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MetadataLeaf itemsGridMetadataLeaf = new MetadataLeaf();
            itemsToolStrip = new ToolStrip();
            addItemButton = new ToolStripButton();
            openItemButton = new ToolStripButton();
            deleteItemButton = new ToolStripButton();
            lineItemsGrid = new DataGridView();
            lineItemsBindingSource = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)lineItemsGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineItemsBindingSource).BeginInit();
            SuspendLayout();

            // itemsToolStrip
            itemsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            itemsToolStrip.Items.AddRange(new ToolStripItem[] { addItemButton, openItemButton, deleteItemButton });
            itemsToolStrip.Name = "itemsToolStrip";

            // addItemButton
            addItemButton.Name = "addItemButton";
            addItemButton.Text = "Add";
            addItemButton.Click += new EventHandler(addItemButton_Click);

            // openItemButton
            openItemButton.Name = "openItemButton";
            openItemButton.Text = "Open";
            openItemButton.Click += new EventHandler(openItemButton_Click);

            // deleteItemButton
            deleteItemButton.Name = "deleteItemButton";
            deleteItemButton.Text = "Delete";
            deleteItemButton.Click += new EventHandler(deleteItemButton_Click);

            // lineItemsGrid
            lineItemsGrid.AllowUserToAddRows = false;
            lineItemsGrid.AllowUserToDeleteRows = false;
            lineItemsGrid.AutoGenerateColumns = false;
            lineItemsGrid.BackgroundColor = System.Drawing.Color.White;
            lineItemsGrid.Dock = DockStyle.Fill;
            lineItemsGrid.MultiSelect = false;
            lineItemsGrid.Name = "lineItemsGrid";
            lineItemsGrid.ReadOnly = true;
            lineItemsGrid.RowHeadersVisible = false;
            lineItemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AddColumn("partNumberColumn", "Part Number", null);
            AddColumn("nameColumn", "Name", null);
            AddColumn("quantityColumn", "Quantity", "Quantity");
            AddColumn("receivedColumn", "Received", "ItemsReceivedCount");
            AddColumn("priceColumn", "Price", "Price").DefaultCellStyle.Format = "N2";
            AddColumn("totalColumn", "Total", "Total").DefaultCellStyle.Format = "N2";
            AddColumn("softwareTitleColumn", "Software Title", null);
            lineItemsGrid.DataSource = lineItemsBindingSource;
            lineItemsGrid.CellDoubleClick += new DataGridViewCellEventHandler(lineItemsGrid_CellDoubleClick);
            lineItemsGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(lineItemsGrid_CellFormatting);

            // lineItemsBindingSource
            lineItemsBindingSource.DataSource = typeof(LineItem);
            lineItemsBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(lineItemsBindingSource_ListChanged);
            lineItemsBindingSource.CurrentChanged += new EventHandler(lineItemsBindingSource_ListChanged);

            // PurchaseItemsPanel
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(lineItemsGrid);
            Controls.Add(itemsToolStrip);
            Margin = new Padding(0);
            itemsGridMetadataLeaf.ComponentName = "lineItemsGrid";
            itemsGridMetadataLeaf.Id = 2916;
            itemsGridMetadataLeaf.ThisComponent = lineItemsGrid;
            MetadataIds.Add(itemsGridMetadataLeaf);
            Name = "PurchaseItemsPanel";
            Size = new System.Drawing.Size(404, 413);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)lineItemsGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineItemsBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
