/*
 * Edits one purchasing line item: ordered and received quantities, and whether receiving creates
 * tracked items or software licenses. The base dialog drives setup in order: PreBindFormToData
 * hooks the two spin boxes, BindFormToData points the binding sources at the line item and its
 * product information, and PostBindFormToData seeds the received value, radio buttons, limits,
 * enabled states and the license count validator. Each quantity change reruns SetBusinessRules and
 * then UpdateButtonStates. On OK the chosen license method and count are copied onto the line item
 * before it is saved or the dialog is closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	public partial class PurchasingLineItemDialog : BrariVanDialog
	{
		#region class fields

		private const double doubleZero = 0;

		// Metadata id for error message.
		private const int BundleLicenseCannotBeBlankMetadataId = 3312;
		private const int InvalidNumberOfLicensesMetadataId = 7435;
		/// <summary>
		/// Ids of the localized captions that PostApplyMetadata writes into the two read-only
		/// description boxes.
		/// </summary>
		private const int SingleLicenseMultiLineTextMetadataId = 3317;
		private const int BundleLicenseMultiLineTextMetadataId = 3318;

		// Stores the line item being edited
		private LineItem _lineItem;

		// Stores quantity previously received at load of dialog
		private int _previouslyReceived;

		// Determines if there is a title associated with this product
		// If not, will not create any software licenses
		private bool _hasTitle;

		// Stores the session of this dialog
		private DBSession _dbSession;

		#endregion

		/// <summary>
		/// Counts only what this dialog adds: the spin value minus the amount received before it
		/// opened, e.g. 7 shown with 3 previously received gives 4.
		/// </summary>
		public int NumberOfItemsReceived
		{
			get { return (int)quantityReceivedUpDown.Value - _previouslyReceived; }
		}

		/// <summary>
		/// Zero when license creation is off or no count is stored; otherwise the stored count,
		/// which okButton_Click sets to 1 for a single license.
		/// </summary>
		public int LicenseCount
		{
			get
			{
				return _lineItem.ShouldCreateSoftwareLicenses ? _lineItem.LicenseCount ?? 0 : 0;
			}
		}

		#region Ctor

		public PurchasingLineItemDialog()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The line item and session are stored before SetupHasTitle, which reads both.
		/// </summary>
		public PurchasingLineItemDialog(LineItem lineItem, DBSession dbSession, bool isReadOnly)
			: base(lineItem, dbSession)
		{
			InitializeComponent();
			this._lineItem = lineItem;
			this._dbSession = dbSession;
			this.SetupHasTitle();
			this.ReadOnly = isReadOnly;
			// A null received count becomes 0 so the sum and cast in PostBindFormToData have a
			// value to work with.
			if (_lineItem.ItemsReceivedCount == null)
				_lineItem.ItemsReceivedCount = 0;

			HideControlsForUnlicensedFeatures();
		}
		#endregion


		/// <summary>
		/// Hides all controls for software license creation if the software license feature is not licensed
		/// </summary>
		private void HideControlsForUnlicensedFeatures()
		{
			// The license controls are only hidden; the enabling logic below still runs on them.
			if (!TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
			{
				this.createSoftwareLicenseCheckBox.Visible = false;
				this.singleLicenseRadioButton.Visible = false;
				this.singleLicenseMultiLineText.Visible = false;
				this.bundleLicenseRadioButton.Visible = false;
				this.bundleLicenseMultiLineText.Visible = false;
				this.licenseCountTextBox.Visible = false;
			}
		}

		/// <summary>
		/// Sets whether or not this product is associated with a title
		/// </summary>
		protected void SetupHasTitle()
		{
			// The title lookup uses its own connected session, which is disposed as soon as the
			// answer is read.
			using (DBSession newSession = this._dbSession.Connect())
			{
				this._hasTitle = PurchasingAddIn.Instance.PurchasingModule.Service.IsAssociatedWithTitle(newSession, _lineItem);
			}
		}

		/// <summary>
		/// The handlers go on the inner UpDown's ValueChanged so every spin or typed change reaches
		/// SetBusinessRules.
		/// </summary>
		protected override void PreBindFormToData()
		{
			base.PreBindFormToData();

			// Register for events
			this.quantityReceivedUpDown.UpDown.ValueChanged += new EventHandler(quantityReceivedUpDown_ValueChanged);
			this.quantityOrderedUpDown.UpDown.ValueChanged += new EventHandler(quantityOrderedUpDown_ValueChanged);
		}

		protected override void BindFormToData()
		{
			base.BindFormToData();

			this.lineItemBindingSource.DataSource = _lineItem;
			this.productInfoBindingSource.DataSource = _lineItem.ProductInformation;
		}

		protected override void PostApplyMetadata()
		{
			base.PostApplyMetadata();
			this.singleLicenseMultiLineText.Text = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(SingleLicenseMultiLineTextMetadataId);
			this.bundleLicenseMultiLineText.Text = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(BundleLicenseMultiLineTextMetadataId);
		}

		protected override void PostBindFormToData()
		{
			base.PostBindFormToData();

			// The spin shows received-so-far plus this receipt, while _previouslyReceived keeps
			// only the earlier part, e.g. 3 already received and 2 pending show 5 with a baseline
			// of 3.
			this.quantityReceivedUpDown.Value = (decimal)(_lineItem.ItemsReceivedCount + _lineItem.CurrentItemReceiveCount);

			_previouslyReceived = (int)_lineItem.ItemsReceivedCount;

			// If the stored method is neither value, both buttons stay unchecked.
			this.singleLicenseRadioButton.Checked = _lineItem.LicenseCreationMethod == LicenseCreationMethod.SingleLicense;
			this.bundleLicenseRadioButton.Checked = _lineItem.LicenseCreationMethod == LicenseCreationMethod.BundleLicense;

			this.SetBusinessRules();
			this.UpdateButtonStates();
			ValidatorManager.RegisterCustomValidator(this, this.licenseCountTextBox, -1, this.licenseCountValidator_Validating);
		}

		/// <summary>
		/// Recomputes enabled states from ReadOnly, the title flag, the checkboxes and the ordered
		/// quantity.
		/// </summary>
		private void UpdateButtonStates()
		{
			this.quantityOrderedUpDown.Enabled = !this.ReadOnly;
			this.quantityReceivedUpDown.Enabled = !this.ReadOnly;
			// Must run before the license controls, since it may clear the license checkbox whose
			// Checked state they read.
			EnableReceiveInfoControls(!this.ReadOnly);
			EnableLicenseCreationControls( !this.ReadOnly);

			// Disable if ordered is 0 or if read only
			this.quantityReceivedUpDown.Enabled = !(this.quantityOrderedUpDown.Value == 0) && !this.ReadOnly;
		}

		private void EnableReceiveInfoControls(bool enable)
		{
			this.createTrackedItemsCheckBox.Enabled = enable;
			// Clearing the checkbox raises createSoftwareLicense_CheckedChanged, which runs
			// UpdateButtonStates again.
			this.createSoftwareLicenseCheckBox.Enabled = enable && this._hasTitle;
			if (!this._hasTitle)
				this.createSoftwareLicenseCheckBox.Checked = false;

		}

		private void EnableLicenseCreationControls( bool enable)
		{
			if ( enable)
			{
				this.singleLicenseRadioButton.Enabled = this.createSoftwareLicenseCheckBox.Checked;
				this.singleLicenseMultiLineText.Enabled = this.createSoftwareLicenseCheckBox.Checked;
				this.bundleLicenseRadioButton.Enabled = this.createSoftwareLicenseCheckBox.Checked;
				this.bundleLicenseMultiLineText.Enabled = this.createSoftwareLicenseCheckBox.Checked;
				// The count applies only to bundles, so it also needs the bundle button.
				this.licenseCountTextBox.Enabled = this.createSoftwareLicenseCheckBox.Checked && this.bundleLicenseRadioButton.Checked;
			}
			else
			{
				this.singleLicenseRadioButton.Enabled = false;
				this.singleLicenseMultiLineText.Enabled = false;
				this.bundleLicenseRadioButton.Enabled = false;
				this.bundleLicenseMultiLineText.Enabled = false;
				this.licenseCountTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Keeps the two spins consistent: with 2 previously received and 5 ordered, received is
		/// limited to 2 through 5, and ordered cannot drop below the received value. When nothing
		/// is left to receive, the received limits are left unchanged.
		/// </summary>
		private void SetBusinessRules()
		{
			// Set the maximum so the user cannot receive more than ordered
			if (this._previouslyReceived < this.quantityOrderedUpDown.Value)
			{
				this.quantityReceivedUpDown.Minimum = this._previouslyReceived;
				this.quantityReceivedUpDown.Maximum = this.quantityOrderedUpDown.Value;
			}

			// Set the minimum so the user cannot lower order number less than amount already received
			this.quantityOrderedUpDown.Minimum = this.quantityReceivedUpDown.Value;
		}

		#region Events

		private void createSoftwareLicense_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateButtonStates();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			int numOfLicenses;
			// The method and count are copied only when the licence box is enabled and either a
			// single licence is chosen or the count text parses as an integer. Otherwise the values
			// already bound to the line item stay as they are.
			if (this.createSoftwareLicenseCheckBox.Enabled && (int.TryParse(this.licenseCountTextBox.Text, out numOfLicenses) || this.singleLicenseRadioButton.Checked))
			{
				this._lineItem.LicenseCreationMethod = this.singleLicenseRadioButton.Checked ? LicenseCreationMethod.SingleLicense : LicenseCreationMethod.BundleLicense;
				// A single license always stores a count of 1; a bundle stores the parsed number.
				this._lineItem.LicenseCount = (this._lineItem.LicenseCreationMethod == LicenseCreationMethod.SingleLicense) ? 1 : numOfLicenses;
			}

			// Check for readonly
			if (!this.ReadOnly)
				this.SaveAndClose();
			else
				this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			this.Help();
		}

		private void quantityReceivedUpDown_ValueChanged(object sender, EventArgs e)
		{
			this.SetBusinessRules();
			this.UpdateButtonStates();
		}

		private void quantityOrderedUpDown_ValueChanged(object sender, EventArgs e)
		{
			this.SetBusinessRules();
			this.UpdateButtonStates();
			// The ordered quantity is written to the line item only after the limits and enabled
			// states are updated.
			_lineItem.Quantity = Convert.ToInt32(quantityOrderedUpDown.Value);
		}

		private void bundleLicense_CheckedChanged(object sender, EventArgs e)
		{
			// UpdateButtonStates then recomputes this box from both the checkbox and the bundle
			// button.
			this.licenseCountTextBox.Enabled = this.bundleLicenseRadioButton.Checked;
			this.UpdateButtonStates();
		}

		/// <summary>
		/// Validates the count only for bundle licenses with license creation checked. The trimmed
		/// text must be non-blank and parse as a nonzero unsigned integer, so "5" passes while "0",
		/// "-2" or "abc" give the invalid-number message.
		/// </summary>
		private void licenseCountValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			var count = this.licenseCountTextBox.Text.Trim();
			if (this.bundleLicenseRadioButton.Checked && this.createSoftwareLicenseCheckBox.Checked)
			{
				var validator = (CustomValidator)sender;
				if (count == string.Empty)
				{
					validator.ErrorMessage = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(BundleLicenseCannotBeBlankMetadataId);
					e.ValidationStatus = ControlValidationStatus.Invalid;
					return;
				}

				uint num = 0;
				if (!uint.TryParse(count, out num) || num == 0)
				{
					validator.ErrorMessage = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(InvalidNumberOfLicensesMetadataId);
					e.ValidationStatus = ControlValidationStatus.Invalid;
				}
			}
		}
		#endregion
	}
}
