/*
 * Runs a form that builds or edits one Purchase, made of line items with per-item adjustments plus
 * purchase-wide taxes and post adjustments, and saves it through DataManager. Both constructors
 * finish in Initialize, which loads the customer, product, adjustment and tax lists, fills the
 * combo boxes and records a fingerprint of the purchase as it stands. Every edit changes _purchase
 * directly and then calls UpdateDisplay, which recalculates the totals and rebuilds every list
 * from the model. The list views keep the model objects in Tag, so delete and double-click
 * handlers act on the exact object shown. Edits go to a copy first and are written back with
 * CopyTo only when the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System. Windows.Forms;
using PT_Common;
using PT_DataManager;
using PT_Serialization;
using PT_Reports;

namespace PT_GUI
{
	public partial class AddPurchaseForm : Form
	{
		/// <summary>
		/// The purchase being edited. In edit mode this is the caller's own object, so every change
		/// made here is visible to the caller even without a save.
		/// </summary>
		Purchase _purchase;
		/// <summary>
		/// Master lists loaded from DataManager in Initialize. They feed the combo boxes and are
		/// never written back.
		/// </summary>
		List<Customer> _customers = new List<Customer>();
		List<Product> _products = new List<Product>();
		List<Adjustment> _adjustments = new List<Adjustment>();
		List<Adjustment> _taxes = new List<Adjustment>();

		/// <summary>
		/// Lookup by ID. Because it is filled with indexer assignment, a duplicate ID keeps the
		/// last entry and does not throw.
		/// </summary>
		Dictionary<uint, Product> _productDict = new Dictionary<uint, Product>();
		Dictionary<uint, Adjustment> _adjustmentDict = new Dictionary<uint, Adjustment>();
		Dictionary<uint, Adjustment> _taxDict = new Dictionary<uint, Adjustment>();

		/// <summary>
		/// Fingerprint taken in Initialize, used by IsDataChanged as the unchanged baseline.
		/// </summary>
		uint _orgFingerprint;

		/// <summary>
		/// Edit mode. It shows only the Save Changes button and does not load the default purchase
		/// model, so the stored taxes and adjustments stay as they are.
		/// </summary>
		public AddPurchaseForm( Purchase purchase )
		{
			InitializeComponent();
			_purchase = purchase;

			this.Text = "Edit Purchase";
			btnSaveChanges.Visible = true;
			btnSaveAndStartNew.Visible = false;
			btnClear.Visible = false;
			btnOK.Visible = false;

			Initialize();
		}

		/// <summary>
		/// Add mode. The default taxes and adjustments are loaded before Initialize, so they are
		/// already part of the baseline fingerprint.
		/// </summary>
		public AddPurchaseForm()
		{
			InitializeComponent();
			_purchase = new Purchase();
			LoadPurachaseModel();

			this.Text = "Add New Purchase";
			btnSaveChanges.Visible = false;
			btnSaveAndStartNew.Visible = true;
			btnClear.Visible = true;
			btnOK.Visible = true;

			Initialize();
		}

		/// <summary>
		/// The shared setup for both constructors and for Reset. The order matters: the fingerprint
		/// is taken before any control events can change the purchase.
		/// </summary>
		void Initialize()
		{
			txtPrice.allowDecimalPoint = true;
			// Prepares the purchase before its fingerprint is read, so the baseline is computed
			// the same way IsDataChanged computes it later.
			_purchase.PrepareForStorage();
			_orgFingerprint = _purchase.fingerprint;

			// If loading fails, the error is shown and the form still opens. The lists keep
			// whatever they held before, which is empty on first use.
			try
			{
				_customers = DataManager.GetCustomerList();
				_products = DataManager.GetProductList();
				_adjustments = DataManager.GetAdjustmentList();
				_taxes = DataManager.GetTaxItemList();

				_productDict = new Dictionary<uint,Product>();
				foreach( Product p in _products )
				{
					_productDict[p.ID] = p;
				}

				foreach( Adjustment a in _adjustments )
				{
					_adjustmentDict[a.ID] = a;
				}

				foreach( Adjustment t in _taxes )
				{
					_taxDict[t.ID] = t;
				}
			}
			catch( Exception e )
			{
				Common.DisplayException( e, "Initialize Purchase Data" );
			}

			// Runs after the lists load, so the combo boxes show the fresh data.
			FillComboBoxes();

			dtePurchaseDate.Value = _purchase.createDate;
			txtQuantity.Text = "1";
			UpdateDisplay();
		}

		/// <summary>
		/// Adds copies of the configured default taxes and adjustments to the purchase. Edits made
		/// in this form therefore never change the configuration's own objects.
		/// </summary>
		void LoadPurachaseModel()
		{
			PurchaseModel model = Configuration.data.purchaseModel;

			foreach( Adjustment adj in model.taxes )
			{
				_purchase.taxes.Add( new Adjustment(adj) );
			}

			foreach( Adjustment adj in model.adjustments )
			{
				_purchase.adjustments.Add( new Adjustment(adj) );
			}
		}

		/// <summary>
		/// Rebuilds the product rows from _purchase.items. The name comes from _productDict, so
		/// every line item's productID must be in the loaded product list or the lookup throws.
		/// </summary>
		void UpdateProducts()
		{
			lstPurchaseProducts.Items.Clear();
			ListViewItem item;
			foreach( LineItem li in _purchase.items )
			{
				item = new ListViewItem( _productDict[li.productID].name );
				item.Tag = li;
				item.SubItems.Add( li.quantity.ToString() );
				item.SubItems.Add( Common.FormatDollars( li.price ) );
				// The subtotal column shows the value from the line item's own calculation, not
				// price times quantity worked out here.
				item.SubItems.Add( Common.FormatDollars( li.CalculateValue() ) );
				item.SubItems.Add( li.notes );
				lstPurchaseProducts.Items.Add( item );
			}
		}

		void UpdateTaxItemsList()
		{
			lstTaxItems.Items.Clear();
			ListViewItem item;
			foreach( Adjustment taxItem in _purchase.taxes )
			{
				item = new ListViewItem( taxItem.description );
				item.Tag = taxItem;
				item.SubItems.Add( Common.FormatDollars( taxItem.value ) );
				lstTaxItems.Items.Add( item );
			}
		}

		void UpdateAdditionalAdjustmentsList()
		{
			lstFees.Items.Clear();
			ListViewItem item;
			foreach( Adjustment adjustment in _purchase.adjustments )
			{
				item = new ListViewItem( adjustment.description );
				item.Tag = adjustment;
				item.SubItems.Add( Common.FormatDollars( adjustment.value ) );
				lstFees.Items.Add( item );
			}
        }

		/// <summary>
		/// Shows the pre-tax adjustments of the selected line item. In UpdateDisplay this runs
		/// after UpdateProducts has cleared the product rows. The selection is gone by then, so the
		/// list is emptied until a row is selected again.
		/// </summary>
		void UpdatePurchaseAdjustments()
		{
			if( lstPurchaseProducts.SelectedItems.Count > 0 )
			{
				LineItem li = lstPurchaseProducts.SelectedItems[0].Tag as LineItem;
				lstPurchaseAdjustments.Items.Clear();
				if( li != null )
				{
					ListViewItem item;
					foreach( Adjustment a in li.adjustments )
					{
						item = new ListViewItem( a.description );
						item.SubItems.Add( Common.FormatDollars( a.value ) );
						item.Tag = a;
						lstPurchaseAdjustments.Items.Add( item );
					}
				}
			}
			else
			{
				lstPurchaseAdjustments.Items.Clear();
			}
		}

		/// <summary>
		/// CalculateValue must run first, because the value fields read below are the results it
		/// leaves on the purchase.
		/// </summary>
		void UpdateTotals()
		{
			_purchase.CalculateValue();
			txtTotal.Text = Common.FormatDollars( _purchase.valueTotal );
			txtProductTotal.Text = Common.FormatDollars( _purchase.valueProducts );
			txtTaxTotal.Text = Common.FormatDollars( _purchase.valueTaxes );
			txtPostTaxAdj.Text = Common.FormatDollars( _purchase.valueAdjustments );
			txtPreTaxAdj.Text = Common.FormatDollars( _purchase.valuePreTaxAdjustments );
		}

		void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		void ShowHelp()
		{
			String message = "";
			
			message += "This form allows you to add, remove, or edit the information for a specific purchase.\n";
			message += "\n";
			message += "To delete a product in the purchase, select it and press the delete key.\n";
			message += "To edit the information for a product, adjustment, or tax item, double-click on it.\n";
			message += "\n";
			message += "A Purchase is broken down into several parts:\n";
			message += "(1) The \"General Information\" about the purchase such as when the purchase was made and the name of the customer.\n";
			message += "(2) The \"Products\" purchased.  Each line item in a purchase is a specific product with a quantity and price paid for it.  ";
			message += "The default price chosen for the product is drawn from the master products list.  You can edit the specific price charged ";
			message += "by either entering the value in the \"Price\" box before adding it to the purchase or editing the line item by Double-Clicking on it ";
			message += "after it has been added.\n";
			message += "Each line item can have \"Pre-Tax Adjustments\" applied to it, such as a discount.  This modifies the total value of the line item before ";
			message += "taxes (if the product is taxable) are applied.\n";
			message += "(3) The \"Post Adjustments\" are applied to the overall purchase regardless of taxes and are not taxed.  This is usually used for a ";
			message += "general charge such as shipping which is calculated outside of taxes.\n";
			message += "(4) The \"Taxes\" are applied to all the line items and added together.\n";
			message += "\n";
			message += "The Pre-Tax Adjustments, Product Totals, Post Adjustments, and Taxes are added together to form the \"Grand Total\".  ";
			message += "You can see the break down of the values from each contribution in the \"Totals\" panel on the right side.";

			InfoForm form = new InfoForm("Purchase Form",message);
			form.ShowDialog();
			form.Dispose();
		}

		/// <summary>
		/// Returns false only when DataManager throws. An empty purchase shows a notice and returns
		/// true without saving, and so does a declined confirmation, so callers go on as if it had
		/// saved.
		/// </summary>
		bool SavePurchase()
		{
			bool bSaveData = true;
			bool bSuccess = true;

			if( _purchase.items.Count == 0 )
			{
				MessageBox.Show( "There is no data for this purchase...it will not be saved.", "Saving Purchase" );
				return true;
			}

			// Only an existing purchase can prompt here, because IsDataChanged reports no change
			// while ID is 0.
			if( IsDataChanged() )
			{
				String message = "Are you sure you want to save your changes?";
				DialogResult result = MessageBox.Show( message, "Save Changed Purchase", MessageBoxButtons.YesNo );
				if( result != DialogResult.Yes )
				   bSaveData = false;
			}

			if( bSaveData )
			{
				try
				{
					// An ID of 0 means the purchase has not been stored yet, so it is added. Any
					// other ID is updated in place.
					if( _purchase.ID == 0 )
					{
						DataManager.AddPurchase( _purchase );
						if( Configuration.data.refillModel.enabled )
						{
							// Short-circuit: when alwaysAskAfterPurchase is off, the question is
							// skipped and the alert dialog opens directly.
							if( !Configuration.data.refillModel.alwaysAskAfterPurchase ||
							    MessageBox.Show( String.Format("Would you like to create a Customer Refill Alert so that you call them back in {0} days?",
							                                   Configuration.data.refillModel.alertDaysLater),
							                    "Create Refill Alert",MessageBoxButtons.YesNo) == DialogResult.Yes )
							{
								Alert alert = new Alert();
								alert.customerID = _purchase.customerID;
								alert.alertType = Alert.ALERT_TYPE.CUSTOMER_REFILL;
								// Adds the configured number of days to the executeDate the new
								// Alert starts with. For example, with alertDaysLater = 30 the
								// date moves 30 days past that value.
								alert.executeDate = alert.executeDate.AddDays(Configuration.data.refillModel.alertDaysLater);
								// Reads the customer from the combo box, not from
								// _purchase.customerID, for the name text; with no customer
								// selected the name is left blank.
								alert.message = String.Format("Call/E-Mail {0} for an order refill.", cmbCustomers.SelectedItem );
								alert.extMessage = alert.message;
								alert.priority = Alert.PRIORITY.MEDIUM;

								AddAlertForm alertForm = new AddAlertForm(alert);
								// The alert is stored only when the alert dialog returns OK.
								// Cancelling there still leaves the purchase saved.
								if( alertForm.ShowDialog() == DialogResult.OK )
								{
									DataManager.AddAlert(alert);
								}
								alertForm.Dispose();
							}
						}
					}
					else
					{
						DataManager.UpdatePurchase( _purchase );
					}
				}
				catch( Exception e )
				{
					bSuccess = false;
					if( _purchase.ID == 0 )
					{
						Common.DisplayException( e, "Adding Purchase" );
					}
					else
					{
						Common.DisplayException( e, "Updating Purchase" );
					}
				}
			}

			return bSuccess;
		}

		/// <summary>
		/// Recomputes the fingerprint and compares it with the snapshot from Initialize. A purchase
		/// with ID 0 always counts as unchanged.
		/// </summary>
		bool IsDataChanged()
		{
			if( _purchase.ID == 0 )
				return false;

			_purchase.PrepareForStorage();
			return _purchase.fingerprint != _orgFingerprint;
		}

		/// <summary>
		/// Swaps in a new empty purchase and runs Initialize again. The defaults are loaded
		/// afterwards, so when reloadPurchaseModel is true they are not part of the new baseline
		/// fingerprint.
		/// </summary>
		void Reset( bool reloadPurchaseModel )
		{
			_purchase = new Purchase();
			Initialize();

			if( reloadPurchaseModel )
			{
				LoadPurachaseModel();
			}

			UpdateDisplay();
		}

		/// <summary>
		/// This function makes sure all the lists are up to date with the _purchase model.
		/// </summary>
		void UpdateDisplay()
		{
			UpdateTotals();
			UpdateProducts();
			UpdatePurchaseAdjustments();
			UpdateTaxItemsList();
			UpdateAdditionalAdjustmentsList();
		}

		/// <summary>
		/// The form closes only when SavePurchase returns true. A DataManager failure leaves it
		/// open with the data intact.
		/// </summary>
		void btnOK_Click(object sender, EventArgs e)
		{
			if( SavePurchase() )
			{
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// The price and quantity are read from the text boxes at click time, and a box that does
		/// not hold a number is refused with a message. isTaxable is copied
		/// from the product when it is added, so a later change to the product does not change this
		/// line.
		/// </summary>
		void btnAddToPurchase_Click(object sender, EventArgs e)
		{
			Product selectedProduct = cmbProducts.SelectedItem as Product;
			if( selectedProduct != null )
			{
				decimal price;
				uint quantity;
				if( !decimal.TryParse( txtPrice.Text, out price ) || !uint.TryParse( txtQuantity.Text, out quantity ) )
				{
					MessageBox.Show( "You must enter a number for the Quantity and the Price.", "Add To Purchase" );
					return;
				}

				LineItem item = new LineItem();
				item.productID = selectedProduct.ID;
				item.price = price;
				item.quantity = quantity;
				item.notes = txtNotes.Text;
				item.isTaxable = selectedProduct.isTaxable;

				_purchase.items.Add( item );
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Adds a copy of the chosen adjustment to the selected line item only. The copy keeps
		/// edits to it from reaching the master list or other line items.
		/// </summary>
		void btnApplyAdjustmentToProduct_Click(object sender, EventArgs e)
		{
			if( cmbProductAdjustments.SelectedItem == null )
			{
				MessageBox.Show( "You must select an Adjustment first.", "Apply Adjustment" );
				return;
			}

			if( lstPurchaseProducts.SelectedItems.Count == 0 )
			{
				MessageBox.Show( "You must select a product from the purchased products list first.", "Apply Adjustment" );
				return;
			}

			Adjustment a = cmbProductAdjustments.SelectedItem as Adjustment;
			LineItem li = lstPurchaseProducts.SelectedItems[0].Tag as LineItem;
			if( a != null && li != null )
			{
				li.adjustments.Add( new Adjustment(a) );
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Each line item gets its own copy. Applying the same adjustment twice adds it twice to
		/// every item.
		/// </summary>
		void btnApplyAdjustmentToProducts_Click(object sender, EventArgs e)
		{
			if( cmbProductAdjustments.SelectedItem == null )
			{
				MessageBox.Show( "You must select an Adjustment first.", "Apply Adjustment" );
				return;
			}

			Adjustment a = cmbProductAdjustments.SelectedItem as Adjustment;
			foreach( LineItem li in _purchase.items )
			{
				Adjustment adjustment = new Adjustment(a);
				li.adjustments.Add( adjustment );
			}

			UpdateDisplay();
		}

		/// <summary>
		/// When the purchase differs from the fingerprint Initialize took, it asks twice: first
		/// whether to discard the changes, then whether to reapply the default taxes and
		/// adjustments. The choice is passed to Reset. IsDataChanged is not used, because the
		/// new purchase this button is shown with always counts as unchanged there.
		/// </summary>
		void btnClear_Click(object sender, EventArgs e)
		{
			_purchase.PrepareForStorage();
			if( _purchase.fingerprint != _orgFingerprint )
			{
				String message = "Are you sure you want to throw away your changes?";
				DialogResult result = MessageBox.Show( message, "Clear Purchase Data", MessageBoxButtons.YesNo );
				if( result == DialogResult.Yes )
				{
					bool bLoadPurchaseModel = false;
					if( MessageBox.Show( "Do you wish to apply the default Adjustments and Tax Items for this purchase?","Set Purchase Defaults", 
					                    MessageBoxButtons.YesNo ) == DialogResult.Yes )
					   bLoadPurchaseModel = true;

					Reset( bLoadPurchaseModel );
				}
			}
		}

		/// <summary>
		/// The customer combo is given _purchase.customerID, and the combos for product adjustments
		/// and post adjustments share the same adjustment list.
		/// </summary>
		void FillComboBoxes()
		{
			Utilities.FillComboBox<Customer>( cmbCustomers, _customers, _purchase.customerID );
			Utilities.FillComboBox<Product>(cmbProducts,_products );
			Utilities.FillComboBox<Adjustment>(cmbProductAdjustments, _adjustments );
			Utilities.FillComboBox<Adjustment>(cmbFees, _adjustments );
			Utilities.FillComboBox<Adjustment>(cmbTaxItems, _taxes );
		}

		/// <summary>
		/// After a successful save it starts a fresh purchase with the defaults reloaded, so the
		/// next entry begins from the configured model.
		/// </summary>
		void btnSaveAndStartNew_Click(object sender, EventArgs e)
		{
			if( SavePurchase() )
			{
				Reset( true );
			}
		}

		void btnApplyTax_Click(object sender, EventArgs e)
		{
			Adjustment a = cmbTaxItems.SelectedItem as Adjustment;
			if( a != null )
			{
				_purchase.taxes.Add( new Adjustment(a) );
				UpdateDisplay();
			}
		}

		void btnApplyAdjustment_Click(object sender, EventArgs e)
		{
			Adjustment a = cmbFees.SelectedItem as Adjustment;
			if( a != null )
			{
				_purchase.adjustments.Add( new Adjustment(a) );
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Edits a copy of the post adjustment. The original changes only through CopyTo after OK,
		/// so Cancel leaves the purchase untouched.
		/// </summary>
		void lstAdjustmentItems_DoubleClick(object sender, EventArgs e)
		{
			if( lstFees.SelectedItems.Count == 0 )
			{
				MessageBox.Show( "You must select an adjustment first." );
				return;
			}

			Adjustment adjustment = lstFees.SelectedItems[0].Tag as Adjustment;
			if( adjustment != null )
			{
				Adjustment adjustmentCopy = new Adjustment(adjustment);
				AddAdjustmentForm adjForm = new AddAdjustmentForm(adjustmentCopy);
				if( adjForm.ShowDialog() == DialogResult.OK )
				{
					adjustmentCopy.CopyTo(adjustment);
					UpdateDisplay();
				}
				adjForm.Dispose();
			}
		}

		/// <summary>
		/// Delete removes the exact Adjustment object stored in the row's Tag from the purchase's
		/// post adjustments.
		/// </summary>
		void lstAdjustmentItems_KeyUp(object sender, KeyEventArgs e)
		{
			if( lstFees.SelectedItems.Count > 0 && e.KeyCode == Keys.Delete )
			{
				Adjustment adjustment = lstFees.SelectedItems[0].Tag as Adjustment;
				if( adjustment != null )
				{
					_purchase.adjustments.Remove(adjustment);
					UpdateDisplay();
				}
			}
		}

		void lstTaxItems_KeyUp(object sender, KeyEventArgs e)
		{
			if( lstTaxItems.SelectedItems.Count > 0 && e.KeyCode == Keys.Delete )
			{
				Adjustment adjustment = lstTaxItems.SelectedItems[0].Tag as Adjustment;
				if( adjustment != null )
				{
					_purchase.taxes.Remove(adjustment);
					UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// The same edit-a-copy pattern as for post adjustments, applied to a tax item.
		/// </summary>
		void lstTaxItems_DoubleClick(object sender, EventArgs e)
		{
			if( lstTaxItems.SelectedItems.Count == 0 )
			{
				MessageBox.Show( "You must select a tax item first." );
				return;
			}

			Adjustment taxItem = lstTaxItems.SelectedItems[0].Tag as Adjustment;
			if( taxItem != null )
			{
				Adjustment taxItemCopy = new Adjustment( taxItem );
				AddAdjustmentForm adjForm = new AddAdjustmentForm( taxItemCopy );
				if( adjForm.ShowDialog() == DialogResult.OK )
				{
					taxItemCopy.CopyTo( taxItem );
					UpdateDisplay();
				}
				adjForm.Dispose();
			}
		}

		/// <summary>
		/// The line item dialog edits a copy, and CopyTo writes the result back to the original
		/// only on OK.
		/// </summary>
		void lstPurchaseProducts_DoubleClick(object sender, EventArgs e)
		{
			LineItem item = lstPurchaseProducts.SelectedItems[0].Tag as LineItem;
			if( item != null )
			{
				LineItem copyItem = new LineItem(item);
				LineItemForm itemForm = new LineItemForm( copyItem );
				if( itemForm.ShowDialog() == DialogResult.OK )
				{
					copyItem.CopyTo( item );
					UpdateDisplay();
				}
				itemForm.Dispose();
			}
		}

		void lstPurchaseProducts_KeyUp(object sender, KeyEventArgs e)
		{
			if( lstPurchaseProducts.SelectedItems.Count > 0 && e.KeyCode == Keys.Delete )
			{
				LineItem item = lstPurchaseProducts.SelectedItems[0].Tag as LineItem;
				if( item != null )
				{
					_purchase.items.Remove(item);
					UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Removes every pre-tax adjustment whose ID matches the selection, on all line items.
		/// Matching uses ID, since the items hold separate Adjustment objects made from the
		/// selection. The matches are collected first and removed afterwards, because a List cannot
		/// change while foreach walks it.
		/// </summary>
		void btnRemoveFromAll_Click(object sender, EventArgs e)
		{
			if( cmbProductAdjustments.SelectedItem == null )
			{
				MessageBox.Show( "You must select an Adjustment first." );
				return;
			}

			Adjustment a = cmbProductAdjustments.SelectedItem as Adjustment;
			if( a != null )
			{
				List<Adjustment> removeAdj = new List<Adjustment>();
				foreach( LineItem li in _purchase.items )
				{
					removeAdj.Clear();
					foreach( Adjustment liAdj in li.adjustments )
					{
						if( liAdj.ID == a.ID )
						{
							removeAdj.Add(liAdj);
						}
					}

					foreach( Adjustment removeAdjust in removeAdj )
					{
						li.adjustments.Remove( removeAdjust );
					}
				}
			}

			UpdateDisplay();
		}

		/// <summary>
		/// Fills the price box with the product's sale price, written without the currency sign.
		/// The user can still override it before adding.
		/// </summary>
		void cmbProducts_SelectedIndexChanged(object sender, EventArgs e)
		{
			Product selectedProduct = cmbProducts.SelectedItem as Product;
			if( selectedProduct != null )
			{
				txtPrice.Text = Common.FormatDollarsNoSign( selectedProduct.salePrice );
			}
		}
		
		/// <summary>
		/// Keeps _purchase.customerID in step with the combo. A null selection leaves the previous
		/// ID in place.
		/// </summary>
		void cmbCustomers_SelectedIndexChanged(object sender, EventArgs e)
		{
			Customer selected = cmbCustomers.SelectedItem as Customer;
			if( selected != null )
			{
				_purchase.customerID = selected.ID; 
			}
		}

		void dtePurchaseDate_ValueChanged(object sender, EventArgs e)
		{
			_purchase.createDate = dtePurchaseDate.Value;
		}

		/// <summary>
		/// Refreshes the pre-tax adjustment list whenever the product selection changes, including
		/// when it becomes empty.
		/// </summary>
		void lstPurchaseProducts_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdatePurchaseAdjustments();
		}

		/// <summary>
		/// Removes all post adjustments at once, with no confirmation.
		/// </summary>
		void btnClearAdjustments_Click( object sender, EventArgs e )
		{
			_purchase.adjustments.Clear();
			UpdateDisplay();
		}

		void btnClearTaxItems_Click( object sender, EventArgs e )
		{
			_purchase.taxes.Clear();
			UpdateDisplay();
		}

		/// <summary>
		/// Closes with OK without calling SavePurchase. The edited _purchase is the object the
		/// caller passed in.
		/// </summary>
		void btnSaveChanges_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Needs a selected product as well as a selected adjustment, because the adjustment is
		/// removed from that line item's list.
		/// </summary>
		void lstPurchaseAdjustments_KeyUp(object sender, KeyEventArgs e)
		{
			if( lstPurchaseProducts.SelectedItems.Count > 0 && lstPurchaseAdjustments.SelectedItems.Count > 0 && e.KeyCode == Keys.Delete )
			{
				Adjustment eAdj = lstPurchaseAdjustments.SelectedItems[0].Tag as Adjustment;
				LineItem rLI = lstPurchaseProducts.SelectedItems[0].Tag as LineItem;
				if( eAdj != null && rLI != null )
				{
					rLI.adjustments.Remove( eAdj );
					UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Edits the selected pre-tax adjustment through a copy and writes it back only when the
		/// dialog returns OK.
		/// </summary>
		void lstPurchaseAdjustments_DoubleClick(object sender, EventArgs e)
		{
			if( lstPurchaseProducts.SelectedItems.Count > 0 && lstPurchaseAdjustments.SelectedItems.Count > 0 )
			{
				Adjustment eAdj = lstPurchaseAdjustments.SelectedItems[0].Tag as Adjustment;
				if( eAdj != null )
				{
					Adjustment copyAdj = new Adjustment(eAdj);
					AddAdjustmentForm  addAdj = new AddAdjustmentForm( copyAdj );
					if( addAdj.ShowDialog() == DialogResult.OK )
					{
						copyAdj.CopyTo( eAdj );
						UpdateDisplay();
					}
					addAdj.Dispose();
				}
			}
		}
	}
}
