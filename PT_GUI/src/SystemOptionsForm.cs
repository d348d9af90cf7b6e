/*
 * Loads the saved e-mail, refill and purchase-default models into a tabbed form, lets staff edit
 * them, and writes them back only when OK is clicked. Both constructors build the controls, may
 * switch tab, then call PullFromConfiguration, which copies each model into the controls and fills
 * the four adjustment lists. PushToConfiguration reads the controls back into the same model
 * fields and stores the configuration. The add and remove buttons edit the default adjustments and
 * taxes directly on _purchaseModel, and each change is followed by UpdateAdjustmentsPage, which
 * rebuilds all four list boxes and the button states. The isInitialized flag keeps checkbox events
 * raised during loading from acting like user clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PT_Common;

using PT_DataManager;
using PT_Serialization;

namespace PT_GUI
{
	public partial class SystemOptionsForm : Form
	{
		#region data members
		/// <summary>
		/// Stays false while the constructor loads values, so CheckedChanged events raised by that
		/// loading do not show the e-mail warning dialog.
		/// </summary>
		private bool isInitialized = false;
		/// <summary>
		/// The three model fields start as new models built from the configuration, and
		/// PullFromConfiguration reassigns them before the form is shown: the e-mail and refill
		/// models to Configuration.data's own, the purchase model to a copy, so the adjustment and
		/// tax buttons change Configuration.data only when PushToConfiguration runs on OK.
		/// </summary>
		private PurchaseModel _purchaseModel = new PurchaseModel( PT_DataManager.Configuration.data.purchaseModel );
		/// <summary>
		/// Items for the right-hand available lists; refilled from DataManager on load and sorted
		/// in place each time the page is rebuilt.
		/// </summary>
		private List<Adjustment> _availableAdjustements = new List<Adjustment>();
		private List<Adjustment> _avaiableTaxItems = new List<Adjustment>();
		private EMailModel _emailModel = new EMailModel( PT_DataManager.Configuration.data.emailModel );
		private RefillModel _refillModel = new RefillModel( PT_DataManager.Configuration.data.refillModel );
		#endregion

		#region public methods
		public SystemOptionsForm()
		{
			InitializeComponent();
			PullFromConfiguration();
			// Set last: from here on, ticking the e-mail checkbox counts as a user action.
			isInitialized = true;
		}

		/// <summary>
		/// Opens the form on the tab chosen for the reported problem; any other option leaves the
		/// first tab selected, as set in the designer.
		/// </summary>
		public SystemOptionsForm( Alert.CORRECTION_OPTION option )
		{
			InitializeComponent();
			switch ( option )
			{
				case Alert.CORRECTION_OPTION.EMAIL_OPTIONS:
					// go to the email page
					tbcOptions.SelectedTab = tbcOptions.TabPages[0];
					break;
				case Alert.CORRECTION_OPTION.ADJUSTMENT_OPTIONS:
					// Go to the adjustments & taxes page
					tbcOptions.SelectedTab = tbcOptions.TabPages[1];
					break;
			}
			PullFromConfiguration();
			isInitialized = true;
		}
		#endregion

		#region private methods

		// Take what is in this form and store it in the configuration
		private void PushToConfiguration()
		{
			// set the configuration options
			_emailModel.useSmtpServer = chkEnableEmail.Checked;
			// Text fields are trimmed before saving, except the password, which is kept exactly as
			// typed, and the refill subject and body further down.
			_emailModel.smtpServer = txtSmtpServer.Text.Trim();
			_emailModel.smtpPassword = txtSmtpPassword.Text;
			_emailModel.smtpUsername = txtSmtpUsername.Text.Trim();
			_emailModel.emailFrom = txtEmailFrom.Text.Trim();
			_emailModel.optOutMessage = txtOptOut.Text.Trim();
			_emailModel.smtpUsesPassword = chkSmtpUsesPassword.Checked;
			_emailModel.physicalAddress = txtPhysicalAddress.Text.Trim();

			// Combo index maps to salutation mode in item order: 0 none, 1 first name, 2
			// salutation and last name; with no selection (-1) salMode keeps its previous value.
			switch ( cmbSalutationMode.SelectedIndex )
			{
				case 0:
					_emailModel.salMode = EMailModel.SALUTATION_MODE.SAL_NONE;
					break;

				case 1:
					_emailModel.salMode = EMailModel.SALUTATION_MODE.SAL_FIRST_NAME;
					break;

				case 2:
					_emailModel.salMode = EMailModel.SALUTATION_MODE.SAL_LAST_NAME;
					break;
			}

			// An unparsable port is saved as 0 rather than failing the save; for example an empty
			// box makes Convert.ToInt32 throw FormatException, so smtpPort becomes 0, while "25"
			// saves as 25.
			try
			{
				_emailModel.smtpPort = Convert.ToInt32( txtSmtpPort.Text );
			}

			catch ( Exception )
			{
				_emailModel.smtpPort = 0;
			}

			_refillModel.enabled = chkEnableRefillAlerts.Checked;
			_refillModel.alwaysAskAfterPurchase = chkAlwaysAsk.Checked;
			_refillModel.resolvebyEMail = chkResolveByEmail.Checked;
			_refillModel.messageBody = txtAlertBody.Text;
			_refillModel.messageSubject = txtAlertSubject.Text;

			// Days later falls back to 30 when the text is not a valid unsigned number: "45" saves
			// as 45, but an empty box or "-5" throws inside Convert.ToUInt32 and saves 30.
			try
			{
				_refillModel.alertDaysLater = Convert.ToUInt32( txtDaysLater.Text );
			}
			catch ( Exception )
			{
				_refillModel.alertDaysLater = 30u;
			}

			// Models go back into Configuration.data before Store is called, so the stored data
			// includes this form's edits.
			Configuration.data.purchaseModel = _purchaseModel;
			Configuration.data.refillModel = _refillModel;
			Configuration.data.emailModel = _emailModel;
			Configuration.Store();
		}

		// Take the configuration and pull it to the display
		private void PullFromConfiguration()
		{
			// Any failure while loading is shown to the user, and the form stays open with
			// whatever controls were filled before the error.
			try
			{
				_emailModel = Configuration.data.emailModel;
				_refillModel = Configuration.data.refillModel;
				_purchaseModel = new PurchaseModel( Configuration.data.purchaseModel );

				// Available tax items and adjustments come from DataManager each time the form
				// loads; the applied ones come from the purchase model.
				_avaiableTaxItems = DataManager.GetTaxItemList();
				_availableAdjustements = DataManager.GetAdjustmentList();

				txtSmtpPassword.Text = _emailModel.smtpPassword;
				txtSmtpServer.Text = _emailModel.smtpServer;
				txtSmtpUsername.Text = _emailModel.smtpUsername;
				txtSmtpPort.Text = _emailModel.smtpPort.ToString();
				txtEmailFrom.Text = _emailModel.emailFrom;
				// Setting these checkboxes raises their CheckedChanged handlers, which enable or
				// disable dependent controls when the value changes.
				chkEnableEmail.Checked = _emailModel.useSmtpServer;
				chkSmtpUsesPassword.Checked = _emailModel.smtpUsesPassword;
				txtOptOut.Text = _emailModel.optOutMessage;
				txtPhysicalAddress.Text = _emailModel.physicalAddress;


				// Reverse of the mapping in PushToConfiguration; a mode outside these three leaves
				// the combo at its designer default of no selection.
				switch ( _emailModel.salMode )
				{
					case EMailModel.SALUTATION_MODE.SAL_NONE:
						cmbSalutationMode.SelectedIndex = 0;
						break;

					case EMailModel.SALUTATION_MODE.SAL_FIRST_NAME:
						cmbSalutationMode.SelectedIndex = 1;
						break;

					case EMailModel.SALUTATION_MODE.SAL_LAST_NAME:
						cmbSalutationMode.SelectedIndex = 2;
						break;
				}

				chkEnableRefillAlerts.Checked = _refillModel.enabled;
				chkAlwaysAsk.Checked = _refillModel.alwaysAskAfterPurchase;
				chkResolveByEmail.Checked = _refillModel.resolvebyEMail;
				txtAlertBody.Text = _refillModel.messageBody;
				txtAlertSubject.Text = _refillModel.messageSubject;
				txtDaysLater.Text = _refillModel.alertDaysLater.ToString();

				// Called explicitly because a checkbox that loads unchanged (false stays false)
				// raises no CheckedChanged, so its dependent controls would keep their designer
				// state; this also reapplies the password rule after the password checkbox handler
				// ran.
				EnableEmailControls( _emailModel.useSmtpServer );
				EnableRefillControls( _refillModel.enabled );

				UpdateAdjustmentsPage();
			}

			catch ( Exception ex )
			{
				Common.DisplayException( ex, "Retrieve Configuration Data" );
			}
		}

		// Enable or Disable the email controls, depending on whether
		// we want to send success and failure messages via email
		private void EnableEmailControls( bool enable )
		{
			// The password box needs both enable and a ticked uses-password box; for example,
			// enable true with the box unticked leaves it disabled. The lbl labels take the same
			// state as their fields.
			txtSmtpPort.Enabled = enable;
			txtSmtpServer.Enabled = enable;
			txtSmtpUsername.Enabled = enable;
			txtEmailFrom.Enabled = enable;
			chkSmtpUsesPassword.Enabled = enable;
			cmbSalutationMode.Enabled = enable;

			if ( chkSmtpUsesPassword.Checked )
			{
				txtSmtpPassword.Enabled = enable;
			}
			else
			{
				txtSmtpPassword.Enabled = false;
			}

			lblOptOutHelp.Enabled = enable;
			txtOptOut.Enabled = enable;

			lbl1.Enabled = enable;
			lbl2.Enabled = enable;
			lbl3.Enabled = enable;
			lbl4.Enabled = enable;
			lbl5.Enabled = enable;
			lbl6.Enabled = enable;
		}

		private void EnableRefillControls( bool enable )
		{
			// Only these option controls are toggled; chkEnableRefillAlerts itself and the
			// days-later box stay enabled.
			chkResolveByEmail.Enabled = enable;
			chkAlwaysAsk.Enabled = enable;
			txtAlertSubject.Enabled = enable;
			txtAlertBody.Enabled = enable;
		}

		#endregion

		#region event handlers
		// User wants to enable or disable email notification
		private void chkEnableEmail_CheckedChanged( object sender, EventArgs e )
		{
			// The warning appears only when the box becomes ticked after construction; unticking,
			// or ticking during loading, just updates the controls.
			if ( chkEnableEmail.Checked && isInitialized )
			{
				string txt = "";

				txt += "IF YOU FEEL THE URGE TO SKIP READING THIS MESSAGE, AT LEAST READ THE LAST COUPLE OF LINES\n\n";
				txt += "Purchase Tracker can send E-Mails to your customers on demand.\n\n";
				txt += "To help make sure your mails are not classified as SPAM (i.e. CAN-SPAM Act of 2003), you should ";
				txt += "makes sure to follow these guidelines:";
				txt += "\n\n";
				txt += " - Your message must not have a deceptive subject line. \n";
				txt += " - Your return E-Mail address must be valid. \n";
				txt += " - You must provide a mechanism for customers to stop receiving your messages. \n";
				txt += " - Your message must not have false or misleading header information.  This means your ";
				txt += "\"From\", \"To\", \"CC\", routing, etc. information must be correct and not modified to ";
				txt += "hide you from your mail recipients.  If you have received random emails from strangers ";
				txt += "advertising stock deals, viagra, cialis, etc., and looked at the originating information, ";
				txt += "you know what we mean.\n\n";
				txt += "You can visit this email address for more information:\n\n";
				txt += "http://www.ftc.gov/bcp/conline/pubs/buspubs/canspam.shtm";
				txt += "\n\n";
				txt += "*** It is YOUR responsibility to ensure that your email is not classified as SPAM ***\n\n";
				txt += "*** The fine for each infraction can be up $11,000 USD (yes, that is US Dollars, not Pesos or Yen). ***";

				InfoForm form = new InfoForm( "Automatic Mailing", txt );
				form.ShowDialog();
				form.Dispose();
			}
			EnableEmailControls( chkEnableEmail.Checked );
		}

		// User wants to save the configuration and close the form.
		private void btnOK_Click( object sender, EventArgs e )
		{
			// Saving happens only here; closing the window any other way does not call
			// PushToConfiguration.
			PushToConfiguration();
			Close();
		}

		private void chkSmtpUsesPassword_CheckedChanged( object sender, EventArgs e )
		{
			if ( chkSmtpUsesPassword.Checked )
			{
				txtSmtpPassword.Enabled = true;
			}

			else
			{
				txtSmtpPassword.Enabled = false;
			}
		}

		/// <summary>
		/// Builds help text for the tab currently shown; indexes 0 to 2 follow the tab order of
		/// e-mail, adjustments and taxes, then refill alerts, and any other index shows only the
		/// general line.
		/// </summary>
		private void helpToolStripMenuItem_Click( object sender, EventArgs e )
		{
			string txt = "";

			txt += "This form allows you to set the system options for Purchase Tracker.\n";
			txt += "\n";

			// Depending on what the current tab is that is showing...
			switch ( tbcOptions.SelectedIndex )
			{
				case 0:

					txt += "This tab allows you to configure the sending of E-Mail messages from inside Purchase Tracker.\n";
					txt += "\n";
					txt += "Most of the fields on this page will require you to speak to your IT Specialist for information ";
					txt += "regarding the SMTP Server which your facility uses to send E-Mail messages.\n";
					break;

				case 1:

					txt += "This tab allows you to configure the default Post Adjustments and Taxes that are applied to a purchase.\n";
					txt += "\n";
					txt += "When a purchase is first created, any default Adjustments and Tax Items set will be automatically appear on ";
					txt += "the form.  Select the Adjustments and Tax Items by using the \"<\" key to select one or more default items. ";
					break;

				case 2:

					txt += "This tab is used to configure Purchase Tracker so that it will automatically create a \"Refill Alert\" when a purchase is made.\n";
					txt += "\n";
					txt += "\"Create Alerts For Refills\" enables the automatic creation of the Refill Alerts.\n";
					txt += "\n";
					txt += "\"Ask For Each Purchase\" will force Purchase Tracker to ask you if you want to do this as each purchase is made.\n";
					txt += "\n";
					txt += "\"Use Customer E-Mailer\" affects how the Alert is resolved.  If the box is checked, when you Double-Click on the Alert ";
					txt += "on the Purchase Tracker Central form, the E-Mailer will be displayed and set up with information for the specific customer. ";
					txt += "Also, the default subject and message body will be set using the boxes on this form.\n";
					break;
			}

			txt += "\n";

			InfoForm form = new InfoForm( "System Options", txt );
			form.ShowDialog();
			form.Dispose();
		}
		#endregion

		private void btnRemoveAdj_Click( object sender, EventArgs e )
		{
			if ( lstAppliedAdj.SelectedItem == null )
			{
				MessageBox.Show( "You must select an Adjustment from the \"Applied Adjustments\" list first.", "Error Removing Adjustment" );
				return;
			}

			Adjustment adj = lstAppliedAdj.SelectedItem as Adjustment;
			// List.Remove drops the first entry equal to the selected item and does nothing if
			// none matches; the lists are then rebuilt from _purchaseModel.
			_purchaseModel.adjustments.Remove( adj );
			
			UpdateAdjustmentsPage();
		}

		private void btnAddAdj_Click( object sender, EventArgs e )
		{
			if ( lstAvailableAdj.SelectedItem == null )
			{
				MessageBox.Show( "You must select an Adjustment from the \"Available Adjustments\" list first.", "Error Adding Adjustment" );
				return;
			}

			Adjustment adj = lstAvailableAdj.SelectedItem as Adjustment;
			// A new Adjustment built from the selected one is added, so the default list never
			// holds the same instance as the available list; adding the same item twice gives two
			// entries.
			Adjustment adjCopy = new Adjustment( adj );
			_purchaseModel.adjustments.Add( adjCopy );
			
			UpdateAdjustmentsPage();
		}

		private void UpdateAdjustmentsPage()
		{
			// Available lists are rebuilt before applied ones, and button states come last because
			// they read the rebuilt item counts.
			UpdateAvailableAdjustmentList();
			UpdateAvailableTaxItemList();

			UpdateAppliedAdjustmentList();
			UpdateAppliedTaxItemList();

			UpdateAdjustmentControls();
		}

		private void UpdateAdjustmentControls()
		{
			// if there is no available adjustments, then disable the add adjustment 
			if ( lstAvailableAdj.Items.Count == 0 )
			{
				btnAddAdj.Enabled = false;
			}

			else
			{
				btnAddAdj.Enabled = true;
			}

			// A count of 1 or more enables Remove; only an empty applied list disables it. The tax
			// buttons are not touched here.
			switch ( lstAppliedAdj.Items.Count )
			{
				case 0:
					btnRemoveAdj.Enabled = false;
					break;

				case 1:
					btnRemoveAdj.Enabled = true;
					break;

				default:
					btnRemoveAdj.Enabled = true;
					break;
			}
		}

		private void UpdateAvailableAdjustmentList()
		{
			Adjustment lastSel = null;
			List<Adjustment> list = _availableAdjustements;

			// The selection is read before Items.Clear removes it, then restored when the same
			// item is met again while refilling.
			lastSel = lstAvailableAdj.SelectedItem as Adjustment;

			lstAvailableAdj.Items.Clear();
			// Sorts the stored list itself, using Adjustment's default comparison, so the sorted
			// order persists between rebuilds.
			list.Sort();

			for ( int i = 0; i < list.Count; i++ )
			{
				Adjustment tmp = list[ i ];
				lstAvailableAdj.Items.Add( tmp );

				if ( tmp == lastSel )
				{
					lstAvailableAdj.SelectedIndex = i;
				}
			}

			// Set the focus on the first item if there is no item selected
			if ( lstAvailableAdj.SelectedIndex == -1 && lstAvailableAdj.Items.Count > 0 )
			{
				// If the old item is gone, or nothing was selected, the first entry is selected so
				// Add has a target.
				lstAvailableAdj.SelectedIndex = 0;
			}
		}

		private void UpdateAvailableTaxItemList()
		{
			// Same rebuild as for the available adjustments, applied to the tax items.
			Adjustment lastSel = null;
			List<Adjustment> list = _avaiableTaxItems;

			lastSel = lstAvailableTaxItems.SelectedItem as Adjustment;

			lstAvailableTaxItems.Items.Clear();
			list.Sort();

			for ( int i = 0; i < list.Count; i++ )
			{
				Adjustment tmp = list[ i ];
				lstAvailableTaxItems.Items.Add( tmp );

				if ( tmp == lastSel )
				{
					lstAvailableTaxItems.SelectedIndex = i;
				}
			}

			// Set the focus on the first item if there is no item selected
			if ( lstAvailableTaxItems.SelectedIndex == -1 && lstAvailableTaxItems.Items.Count > 0 )
			{
				lstAvailableTaxItems.SelectedIndex = 0;
			}
		}

		private void UpdateAppliedAdjustmentList()
		{
			Adjustment lastSel = null;
			// Applied items are shown in the order they were added; unlike the available lists,
			// they are not sorted.
			List<Adjustment> list = _purchaseModel.adjustments;

			lastSel = lstAppliedAdj.SelectedItem as Adjustment;
			lstAppliedAdj.Items.Clear();

			{
				Adjustment tmp;

				for ( int i = 0; i < list.Count; i++ )
				{
					tmp = list[ i ];
					lstAppliedAdj.Items.Add( tmp );

					if ( tmp == lastSel )
					{
						lstAppliedAdj.SelectedIndex = i;
					}
				}
			}

			// Set the focus on the first item if there is no item selected
			if ( lstAppliedAdj.SelectedIndex == -1 && lstAppliedAdj.Items.Count > 0 )
			{
				lstAppliedAdj.SelectedIndex = 0;
			}
		}

		private void UpdateAppliedTaxItemList()
		{
			Adjustment lastSel = null;
			// Same rebuild as for the applied adjustments, over _purchaseModel.taxes.
			List<Adjustment> list = _purchaseModel.taxes;

			lastSel = lstAppliedTaxItems.SelectedItem as Adjustment;
			lstAppliedTaxItems.Items.Clear();

			{
				Adjustment tmp;

				for ( int i = 0; i < list.Count; i++ )
				{
					tmp = list[ i ];
					lstAppliedTaxItems.Items.Add( tmp );

					if ( tmp == lastSel )
					{
						lstAppliedTaxItems.SelectedIndex = i;
					}
				}
			}

			// Set the focus on the first item if there is no item selected
			if ( lstAppliedTaxItems.SelectedIndex == -1 && lstAppliedTaxItems.Items.Count > 0 )
			{
				lstAppliedTaxItems.SelectedIndex = 0;
			}
		}

		private void btnAddTaxItem_Click( object sender, EventArgs e )
		{
			// The tax add and remove buttons are never disabled, so these null checks are what
			// stop a click with nothing selected.
			if ( lstAvailableTaxItems.SelectedItem == null )
			{
				MessageBox.Show( "You must select a Tax Item from the \"Available Tax Items\" list first.", "Error Adding Tax Item" );
				return;
			}

			Adjustment adj = lstAvailableTaxItems.SelectedItem as Adjustment;
			// Copied as with adjustments, so each added tax is its own instance.
			Adjustment adjCopy = new Adjustment( adj );
			_purchaseModel.taxes.Add( adjCopy );
			
			UpdateAdjustmentsPage();
		}

		private void btnRemoveTaxItem_Click( object sender, EventArgs e )
		{
			if ( lstAppliedTaxItems.SelectedItem == null )
			{
				MessageBox.Show( "You must select a Tax Item from the \"Applied Tax Items\" list first.", "Error Removing Tax Item" );
				return;
			}

			Adjustment adj = lstAppliedTaxItems.SelectedItem as Adjustment;
			_purchaseModel.taxes.Remove( adj );
			
			UpdateAdjustmentsPage();
		}

		private void chkEnabled_CheckedChanged( object sender, EventArgs e )
		{
			// Only the refill option controls follow this box; their values stay in the controls
			// and are saved either way.
			EnableRefillControls( chkEnableRefillAlerts.Checked );
		}
	}
}
