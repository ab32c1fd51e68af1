/*
 * Shows a purchase order's Note in a multi-line memo. The form constructor casts the form's
 * EditableObject to PurchaseOrder, and BindPanelToData then points the binding source at it, so
 * the memo's Text binding to "Note" carries edits both ways. Nested panels give a white background
 * with a 5-pixel right margin.
 */
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using System.ComponentModel;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class PurchasingNotesPanel : BrariVanPanel 
    {
        #region fields

        private PurchaseOrder _purchaseOrder;

        private System.ComponentModel.IContainer components;
        private BrariVanMemo notes;
        private System.Windows.Forms.BindingSource notesBindingSource;
        private System.Windows.Forms.Panel rightMarginPanel;
        private System.Windows.Forms.Panel hiddenPanel;

        #endregion

        /// <summary>
        /// Leaves _purchaseOrder null, so BindPanelToData binds to null.
        /// </summary>
        public PurchasingNotesPanel()
        {
            InitializeComponent();
        }

        public PurchasingNotesPanel(BrariVanForm parentForm) : base(parentForm)
        {
            InitializeComponent();

            // Throws if EditableObject is not a PurchaseOrder.
            _purchaseOrder = (PurchaseOrder)parentForm.EditableObject;
        }

        #region BrariVanPanel Methods

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            notesBindingSource.DataSource = _purchaseOrder;
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MetadataLeaf notesMetadataLeaf = new MetadataLeaf();
            notes = new BrariVanMemo();
            notesBindingSource = new System.Windows.Forms.BindingSource(components);
            rightMarginPanel = new System.Windows.Forms.Panel();
            hiddenPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)notesBindingSource).BeginInit();
            rightMarginPanel.SuspendLayout();
            hiddenPanel.SuspendLayout();
            SuspendLayout();

            // notes
            notes.AcceptsReturn = true;
            notes.DataBindings.Add(new System.Windows.Forms.Binding("Text", notesBindingSource, "Note", true));
            notes.Dock = System.Windows.Forms.DockStyle.Fill;
            notes.Location = new System.Drawing.Point(0, 0);
            notes.Margin = new System.Windows.Forms.Padding(0);
            notes.Multiline = true;
            notes.Name = "notes";
            notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            notes.Size = new System.Drawing.Size(399, 413);
            notes.TabIndex = 0;

            // notesBindingSource
            notesBindingSource.DataSource = typeof(PurchaseOrder);

            // rightMarginPanel
            rightMarginPanel.Controls.Add(hiddenPanel);
            rightMarginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            rightMarginPanel.Margin = new System.Windows.Forms.Padding(0);
            rightMarginPanel.Name = "rightMarginPanel";
            rightMarginPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            rightMarginPanel.Size = new System.Drawing.Size(404, 413);
            rightMarginPanel.TabIndex = 1;

            // hiddenPanel
            hiddenPanel.BackColor = System.Drawing.Color.White;
            hiddenPanel.Controls.Add(notes);
            hiddenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            hiddenPanel.Location = new System.Drawing.Point(0, 0);
            hiddenPanel.Name = "hiddenPanel";
            hiddenPanel.Size = new System.Drawing.Size(399, 413);
            hiddenPanel.TabIndex = 1;

            // PurchasingNotesPanel
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScroll = true;
            Controls.Add(rightMarginPanel);
            Margin = new System.Windows.Forms.Padding(0);
            notesMetadataLeaf.ComponentName = "notes";
            notesMetadataLeaf.Id = 2948;
            notesMetadataLeaf.ThisComponent = notes;
            MetadataIds.Add(notesMetadataLeaf);
            Name = "PurchasingNotesPanel";
            Size = new System.Drawing.Size(404, 413);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)notesBindingSource).EndInit();
            rightMarginPanel.ResumeLayout(false);
            hiddenPanel.ResumeLayout(false);
            hiddenPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
