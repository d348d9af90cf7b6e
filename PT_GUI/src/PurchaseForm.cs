/*
 * Shows a filtered list of purchases with summary statistics, and lets the user edit or delete
 * entries. The constructor loads the customer, product, adjustment and tax lists, fills the combo
 * boxes, copies the saved filter into the controls and builds the list. After that, every filter
 * control follows one cycle: PushToConfig copies the controls into the filter and stores the
 * configuration, PullFromConfig writes the filter back into the controls, and UpdatePurchaseList
 * reloads the matching purchases. UpdatePurchaseList then rebuilds every statistics tab from the
 * rows now in the purchase list, so the tabs always describe exactly what is displayed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using PT_Serialization;
using PT_Logic;
using PT_DataManager;

using PT_Common;

namespace PT_GUI
{
    public partial class PurchaseForm : Form
    {

        /// <summary>
        /// Loaded and sorted once in InitializeLists; they fill the combo boxes and also decide
        /// which IDs get a slot in the statistics dictionaries, so an ID missing here cannot be
        /// counted.
        /// </summary>
        private List<Customer> _customers = new List<Customer>();
        private List<Product> _products = new List<Product>();
        private List<Adjustment> _adjustments = new List<Adjustment>();
        private List<Adjustment> _taxes = new List<Adjustment>();
        /// <summary>
        /// Taken from Configuration.data.filter; it is what DataManager.GetPurchaseList filters by,
        /// and PushToConfig writes into it before calling Configuration.Store.
        /// </summary>
        private DataFilter _dataFilter;
        /// <summary>
        /// Maps customer ID to Customer so FillListViewItem can show a name for each purchase row
        /// without searching the list.
        /// </summary>
        private Dictionary<uint, Customer> _customerDict;

        /// <summary>
        /// Stays false while the constructor fills and sets controls, so the change events those
        /// writes raise do not push half-set values or reload the list; it is set true as the
        /// constructor's last step.
        /// </summary>
        private bool _enableGUI = false;


        #region InitializeLists
        /// <summary>
        /// Fetches the four lists from DataManager, sorts each by its own type's ordering (which
        /// sets the order of the combo boxes and stat tabs), and indexes customers by ID; returns
        /// false and shows the error if any fetch throws.
        /// </summary>
        private bool InitializeLists()
        {
            try
            {
                _customers = DataManager.GetCustomerList();
                _customers.Sort();
                _products = DataManager.GetProductList();
                _products.Sort();
                _adjustments = DataManager.GetAdjustmentList();
                _adjustments.Sort();
                _taxes = DataManager.GetTaxItemList();
                _taxes.Sort();                
                _customerDict = new Dictionary<uint, Customer>();
                foreach (Customer c in _customers)
                {
                    // Indexer assignment rather than Add, so a duplicate customer ID keeps the
                    // last customer instead of throwing.
                    _customerDict[c.ID] = c;
                }
            }
            catch (Exception Ex)
            {
                Common.DisplayException(Ex, "Retrive Data Lists");
                return false;
            }

            return true;
        }
        #endregion InitializeLists


        #region FillComboBoxes
        /// <summary>
        /// Passes each list together with the saved filter ID so Utilities.FillComboBox can fill
        /// the combo and work out the selection; it must run after InitializeLists and after
        /// _dataFilter is assigned.
        /// </summary>
        public void FillComboBoxes()
        {

            Utilities.FillComboBox(cmbCustomers, _customers, _dataFilter.customerID);

            Utilities.FillComboBox(cmbProducts, _products, _dataFilter.productID);

            Utilities.FillComboBox(cmbTaxes, _taxes, _dataFilter.taxID);

            Utilities.FillComboBox(cmbAdjustments, _adjustments, _dataFilter.adjustmentID);

        }
        #endregion FillComboBoxes


        #region Constructor
        /// <summary>
        /// Order matters: the filter must be assigned before the combos are filled, the combos
        /// filled before PullFromConfig, and the list built before _enableGUI lets handlers run.
        /// </summary>
        public PurchaseForm()
        {
            InitializeComponent();

            _dataFilter = Configuration.data.filter;

            // If the lookup lists cannot be loaded the form is closed once it has loaded (closing
            // before the window exists would dispose it under the caller's ShowDialog), and the
            // rest of setup is skipped, since the combos and statistics depend on them.
            if (!InitializeLists())
            {
                this.Load += delegate { this.Close(); };
                return;
            }

            FillComboBoxes();

            PullFromConfig();

            UpdatePurchaseList();

            _enableGUI = true;
        }
        #endregion Constructor


        #region Help
        /// <summary>
        /// Builds the help text and shows it in a modal InfoForm; it has no effect on filter state.
        /// </summary>
        private void ShowHelp()
        {
            string helpText = "";
            helpText += "This form allows you to view all your purchases. ";
            helpText += "The filters on the left give you fine-grain control over which purchases are displayed.  Place a check in the ";
            helpText += "filter you wish to apply and only the data which matches the filter will be displayed.  When you filter for a specific ";
            helpText += "product, only purchases with that product in it will be displayed.\n";
            helpText += "\n";
            helpText += "To delete a purchase, select it and press the Delete key.\n";
            helpText += "To view/edit the information for a purchase Double-Click on it.\n";
            helpText += "\n";
            helpText += "Each time the list is displayed, the \"Statistics\" list shows important information about the purchses displayed.\n";
            helpText += "The remaining tabs on the right show the breakdown of the information in the purchases:\n";
            helpText += "\n";
            helpText += "\"Products\" shows the number of units and total value for each product in all the purchases.  This is useful, for example, if ";
            helpText += "you have set the filters for a certain date range and want to know exactly how much of a product was sold in that time frame.\n";
            helpText += "\n";
            helpText += "\"Customers\" shows the number of purchases made by each customer and the total value of their purchases.\n";
            helpText += "\n";
            helpText += "\"Other Items\" shows the breakdown of taxes and adjustments for the purchases displayed.\n";

            InfoForm dlg = new InfoForm("View Purchases", helpText);
            dlg.ShowDialog();
            dlg.Dispose();
        }
        #endregion Help


        #region Config
        /// <summary>
        /// Writes the filter into the controls; each combo box and both date pickers are enabled
        /// only when their filter is on, so disabled controls still show the saved choice.
        /// </summary>
        private void PullFromConfig()
        {
            dteMaxDatePicker.Enabled = _dataFilter.filterByDate;
            dteMinDatePicker.Enabled = _dataFilter.filterByDate;
            cmbAdjustments.Enabled = _dataFilter.filterByAdjustement;
            cmbCustomers.Enabled = _dataFilter.filterByCustomer;
            cmbProducts.Enabled = _dataFilter.filterByProduct;
            cmbTaxes.Enabled = _dataFilter.filterByTax;

            // Once _enableGUI is true these assignments can raise the pickers' ValueChanged
            // handlers, which run the same push/pull/refresh cycle again.
            dteMinDatePicker.Value = _dataFilter.startDate;
            dteMaxDatePicker.Value = _dataFilter.endDate;

            chkFilterAdjustment.Checked = _dataFilter.filterByAdjustement;
            chkFilterCustomer.Checked = _dataFilter.filterByCustomer;
            chkFilterDate.Checked = _dataFilter.filterByDate;
            chkFilterProduct.Checked = _dataFilter.filterByProduct;
            chkFilterTax.Checked = _dataFilter.filterByTax;
        }

        /// <summary>
        /// Reads every filter control into _dataFilter and stores the configuration; callers follow
        /// it with PullFromConfig so the controls show the normalised values.
        /// </summary>
        private void PushToConfig()
        {
            // Snaps the range to whole days: a minimum of 14:25 becomes 00:00:00 on the same day
            // and a maximum of 09:10 becomes 23:59:59, so purchases at any time on either end day
            // fall inside.
            System.DateTime minDate = dteMinDatePicker.Value;
            dteMinDatePicker.Value = new System.DateTime(minDate.Year, minDate.Month, minDate.Day, 0, 0, 0);
            System.DateTime maxDate = dteMaxDatePicker.Value;
            dteMaxDatePicker.Value = new System.DateTime(maxDate.Year, maxDate.Month, maxDate.Day, 23, 59, 59);

            _dataFilter.filterByTax = chkFilterTax.Checked;
            _dataFilter.filterByProduct = chkFilterProduct.Checked;
            _dataFilter.filterByDate = chkFilterDate.Checked;
            _dataFilter.filterByCustomer = chkFilterCustomer.Checked;
            _dataFilter.filterByAdjustement = chkFilterAdjustment.Checked;

            _dataFilter.startDate = dteMinDatePicker.Value;
            _dataFilter.endDate = dteMaxDatePicker.Value;

            // A combo with nothing selected leaves its saved ID unchanged instead of clearing it,
            // so the last chosen ID survives an empty selection.
            ISerializableItem item = cmbCustomers.SelectedItem as ISerializableItem;
            if (null != item)
            {
                _dataFilter.customerID = item.ID;
            }

            item = cmbProducts.SelectedItem as ISerializableItem;
            if (null != item)
            {
                _dataFilter.productID = item.ID;
            }

            item = cmbTaxes.SelectedItem as ISerializableItem;
            if (null != item)
            {
                _dataFilter.taxID = item.ID;
            }

            item = cmbAdjustments.SelectedItem as ISerializableItem;
            if (null != item)
            {
                _dataFilter.adjustmentID = item.ID;
            }

            // Runs on every filter change, so the chosen filters are saved immediately rather than
            // when the form closes.
            Configuration.Store();
        }
        #endregion Config


        #region GUI EventHandlers

        #region Menu Handlers

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
        #endregion Menu Handlers


        #region Quick Filter Method Handlers
        /// <summary>
        /// Quick range ending today at 23:59:59 and starting 30 days earlier; PushToConfig then
        /// moves the start to 00:00:00, so the window spans 31 calendar days including today.
        /// </summary>
        private void btn30Days_Click(object sender, EventArgs e)
        {
            System.DateTime now = System.DateTime.Now;
            // Turning the date filter on may raise chkFilterDate_CheckedChanged, and each picker
            // assignment raises ValueChanged, so the list can refresh more than once; the explicit
            // push/pull/refresh at the end leaves filter, controls and list in agreement.
            chkFilterDate.Checked = true;
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            dteMinDatePicker.Value = dteMaxDatePicker.Value.AddDays(-30);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
        }

        private void btn60Days_Click(object sender, EventArgs e)
        {
            System.DateTime now = System.DateTime.Now;
            chkFilterDate.Checked = true;
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            dteMinDatePicker.Value = dteMaxDatePicker.Value.AddDays(-60);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
        }

        private void btn1Year_Click(object sender, EventArgs e)
        {
            System.DateTime now = System.DateTime.Now;
            chkFilterDate.Checked = true;
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            // A fixed 365 days, so when the window includes a 29 February it starts one calendar
            // day later than the same date last year.
            dteMinDatePicker.Value = dteMaxDatePicker.Value.AddDays(-365);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
        }

        /// <summary>
        /// Sets both pickers to today, from midnight to 23:59:59.
        /// </summary>
        private void btnToday_Click(object sender, EventArgs e)
        {
            System.DateTime now = System.DateTime.Now;
            chkFilterDate.Checked = true;
            dteMinDatePicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
        }

        /// <summary>
        /// Moves both ends back one day, keeping the current span; PushToConfig then snaps the ends
        /// to 00:00:00 and 23:59:59.
        /// </summary>
        private void btnPrevDay_Click(object sender, EventArgs e)
        {
            chkFilterDate.Checked = true;
            dteMinDatePicker.Value = dteMinDatePicker.Value.AddDays(-1);
            dteMaxDatePicker.Value = dteMaxDatePicker.Value.AddDays(-1);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
        }

        private void btnNextDay_Click(object sender, EventArgs e)
        {
            chkFilterDate.Checked = true;
            dteMinDatePicker.Value = dteMinDatePicker.Value.AddDays(1);
            dteMaxDatePicker.Value = dteMaxDatePicker.Value.AddDays(1);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
        }

        /// <summary>
        /// Whole current month: the 1st at 00:00:00 through the last day at 23:59:59.
        /// </summary>
        private void btnThisMonth_Click(object sender, EventArgs e)
        {
            System.DateTime now = System.DateTime.Now;
            chkFilterDate.Checked = true;
            dteMinDatePicker.Value = new System.DateTime(now.Year, now.Month, 1, 0, 0, 0);
            // DaysInMonth gives the last day, so the end lands on the 28th, 29th, 30th or 31st as
            // the month requires.
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, System.DateTime.DaysInMonth(now.Year, now.Month), 23, 59, 59);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();
            
        }

        /// <summary>
        /// Steps the start back one month and then rebuilds both ends from the month it lands in,
        /// so a window that was not a whole month becomes the whole previous month.
        /// </summary>
        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            chkFilterDate.Checked = true;
            // AddMonths clamps the day to the target month's length, e.g. the 31st stepped into a
            // 30-day month becomes the 30th; the day is then reset to the 1st, so the clamp does
            // not change the result.
            dteMinDatePicker.Value = dteMinDatePicker.Value.AddMonths(-1);
            System.DateTime now = dteMinDatePicker.Value;
            dteMinDatePicker.Value = new System.DateTime(now.Year, now.Month, 1, 0, 0, 0);
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, System.DateTime.DaysInMonth(now.Year, now.Month), 23, 59, 59);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();                 
        }

        /// <summary>
        /// Mirror of btnPrevMonth: moves the start forward one month and spans that whole month.
        /// </summary>
        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            chkFilterDate.Checked = true;
            dteMinDatePicker.Value = dteMinDatePicker.Value.AddMonths(1);
            System.DateTime now = dteMinDatePicker.Value;
            dteMinDatePicker.Value = new System.DateTime(now.Year, now.Month, 1, 0, 0, 0);
            dteMaxDatePicker.Value = new System.DateTime(now.Year, now.Month, System.DateTime.DaysInMonth(now.Year, now.Month), 23, 59, 59);
            PushToConfig();
            PullFromConfig();
            UpdatePurchaseList();                       
        }
        #endregion Quick Filter Method Handlers


        #region Filter Toggle Handlers
        /// <summary>
        /// Every filter checkbox runs the same cycle, but only after construction; the guard keeps
        /// the constructor's own writes from triggering stores and reloads.
        /// </summary>
        private void chkFilterDate_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }


        private void chkFilterCustomer_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }
        
        
        private void chkFilterProduct_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }


        private void chkFilterAdjustment_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }


        private void chkFilterTax_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }
        #endregion Filter Toggle Handlers


        #region Combo Box Handlers
        /// <summary>
        /// A change of combo selection refreshes the list even when that filter is unchecked, since
        /// PushToConfig saves the selected ID either way.
        /// </summary>
        private void cmbCustomers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }

        private void cmbProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }

        private void cmbAdjustments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }

        private void cmbTaxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }
        #endregion Combo Box Handlers


        #region Date Pickers
        /// <summary>
        /// Fires both for user edits and for the programmatic assignments in the quick-range
        /// handlers and in PushToConfig.
        /// </summary>
        private void dteMinDatePicker_ValueChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }

        private void dteMaxDatePicker_ValueChanged(object sender, EventArgs e)
        {
            if (_enableGUI)
            {
                PushToConfig();
                PullFromConfig();
                UpdatePurchaseList();
            }
        }
        #endregion Date Pickers


        #region ListView Handlers
        /// <summary>
        /// Only the Delete key starts a delete; all other keys are ignored.
        /// </summary>
        private void lstPurchases_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            DeletePurchase();
        }

        /// <summary>
        /// Confirms with the user and then removes the first selected purchase; nothing happens
        /// when no row is selected or the row carries no Purchase in its Tag.
        /// </summary>
        private void DeletePurchase()
        {
            if (Utilities.IsItemSelected(lstPurchases))
            {
                // Only the first selected row is used, even when several rows are selected.
                Purchase p = lstPurchases.SelectedItems[0].Tag as Purchase;
                if (null == p)
                {
                    return;
                }

                string message = "Are you sure you wish to delete this purchase?";

                if (MessageBox.Show(message, "Delete Purchase", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // The list is reloaded only after a removal that does not throw; if it
                        // throws, the error is shown and the rows stay as they were.
                        DataManager.RemovePurchase(p.ID);
                        UpdatePurchaseList();
                    }
                    catch (Exception Ex)
                    {
                        Common.DisplayException(Ex, "Remove Purchase");
                    }
                }
            }
        }

        private void lstPurchases_DoubleClick(object sender, EventArgs e)
        {
            EditPurchase();
        }

        /// <summary>
        /// Opens AddPurchaseForm on a new Purchase built from the selected one; only when the
        /// dialog returns OK is that object sent to DataManager.UpdatePurchase and the list
        /// reloaded.
        /// </summary>
        private void EditPurchase()
        {
            if (Utilities.IsItemSelected(lstPurchases))
            {
                Purchase p = lstPurchases.SelectedItems[0].Tag as Purchase;
                if (null == p)
                {
                    return;
                }

                Purchase editPurchase = new Purchase(p);
                AddPurchaseForm dlg = new AddPurchaseForm(editPurchase);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        DataManager.UpdatePurchase(editPurchase);
                        UpdatePurchaseList();
                    }
                    catch (Exception Ex)
                    {
                        Common.DisplayException(Ex, "Update Purchase");
                    }
                }
                dlg.Dispose();
            }
        }
        #endregion ListView Handlers


        #region Method Handlers
        /// <summary>
        /// Reloads the purchases that match _dataFilter, rebuilds the rows and recomputes the
        /// statistics; any exception from the fetch, the rows or the statistics is shown instead of
        /// being thrown.
        /// </summary>
        private void UpdatePurchaseList()
        {
            try
            {
                // The fetch happens before Clear, so if GetPurchaseList throws the old rows stay
                // on screen.
                List<Purchase> list = DataManager.GetPurchaseList(_dataFilter);
                lstPurchases.Items.Clear();
                ListViewItem lvItem;
                foreach (Purchase p in list)
                {
                    lvItem = new ListViewItem();
                    FillListViewItem(p, lvItem);
                    lstPurchases.Items.Add(lvItem);
                }

                // Must follow the row fill, because UpdateStatList reads purchases back from
                // lstPurchases.Items instead of from the fetched list.
                UpdateStatList();
            }
            catch (Exception Ex)
            {
                Common.DisplayException(Ex, "Update Purchase List");
            }
        }


        /// <summary>
        /// Fills the Date, Customer and Total columns in the designer's column order and keeps the
        /// Purchase in Tag, which the edit, delete and statistics code read back.
        /// </summary>
        private void FillListViewItem(Purchase p, ListViewItem lvItem)
        {
            lvItem.SubItems.Clear();
            lvItem.Text = p.createDate.ToShortDateString();

            // A customer ID not found in the lookup shows a placeholder asking the user to edit
            // the purchase, instead of throwing.
            if (_customerDict.ContainsKey(p.customerID))
            {
                lvItem.SubItems.Add(_customerDict[p.customerID].ToString());
            }
            else
            {
                lvItem.SubItems.Add("  -- ERROR - Edit To Correct --");
            }

            lvItem.SubItems.Add(Common.FormatDollars(p.valueTotal));
            lvItem.Tag = p;
        }


        /// <summary>
        /// Clears all six statistics lists, then accumulates every displayed purchase into
        /// _purStats and writes the totals and breakdowns; when there are no rows the lists are
        /// left empty.
        /// </summary>
        private void UpdateStatList()
        {
            lstStats.Items.Clear();
            lstProductStats.Items.Clear();
            lstCustomerStats.Items.Clear();
            lstPreTaxAdjStats.Items.Clear();
            lstPostTaxAdjStats.Items.Clear();
            lstTaxStats.Items.Clear();

            if (0 == lstPurchases.Items.Count)
            {
                return;
            }

            // Reset gives every known customer, product, adjustment and tax a zeroed entry, so the
            // lookups below find every ID from the same lists.
            _purStats.Reset(_customers, _products, _adjustments, _taxes);

            foreach(ListViewItem lvItem in lstPurchases.Items)
            {
                Purchase p = lvItem.Tag as Purchase;
                
                if (null == p)
                {
                    continue;
                }

                // A purchase whose product, adjustment or tax ID is not in the loaded lists makes
                // a dictionary indexer throw KeyNotFoundException, which UpdatePurchaseList
                // catches and displays; an unknown customer is left out of the customer rows.
                _purStats.Update(p);                
            }

            ListViewItem li;

            // Summary rows: count, sum and mean of purchase totals, then the tax, pre-tax and
            // post-tax adjustment sums.
            li = new ListViewItem("Number of Purchases");
            li.SubItems.Add(_purStats.purchaseStats.count.ToString());
            lstStats.Items.Add(li);

            li = new ListViewItem("Value of Purchases");
            li.SubItems.Add(Common.FormatDollars(_purStats.purchaseStats.sum));
            lstStats.Items.Add(li); 
            
            li = new ListViewItem("Average Purchase Value");
            li.SubItems.Add(Common.FormatDollars(_purStats.purchaseStats.mean));
            lstStats.Items.Add(li);

            li = new ListViewItem("Total Taxes");
            li.SubItems.Add(Common.FormatDollars(_purStats.taxStats.sum));
            lstStats.Items.Add(li);

            li = new ListViewItem("Total Pre-Tax Adjustments");
            li.SubItems.Add(Common.FormatDollars(_purStats.preTaxAdjStats.sum));
            lstStats.Items.Add(li);

            li = new ListViewItem("Total Post-Tax Adjustments");
            li.SubItems.Add(Common.FormatDollars(_purStats.postTaxAdjStats.sum));
            lstStats.Items.Add(li);

            // Products are listed in sorted order, and only those that appear in at least one
            // displayed purchase; count is shown as units and sum as value.
            foreach (Product p in _products)
            {
                if (_purStats.prodStatsDict[p.ID].count > 0)
                {
                    li = new ListViewItem(p.name);
                    li.SubItems.Add(_purStats.prodStatsDict[p.ID].count.ToString());
                    li.SubItems.Add(Common.FormatDollars(_purStats.prodStatsDict[p.ID].sum));

                    // The row for the item the active filter selects is tinted CadetBlue; with
                    // that filter off, no row is highlighted.
                    if (_dataFilter.filterByProduct && p.ID == _dataFilter.productID)
                    {
                        li.BackColor = Color.CadetBlue;
                    }

                    lstProductStats.Items.Add(li);
                }
            }

            foreach (Customer c in _customers)
            {
                if (_purStats.custStatsDict[c.ID].count > 0)
                {
                    li = new ListViewItem(c.ToString());
                    li.SubItems.Add(_purStats.custStatsDict[c.ID].count.ToString());
                    li.SubItems.Add(Common.FormatDollars(_purStats.custStatsDict[c.ID].sum));

                    if (_dataFilter.filterByCustomer && c.ID == _dataFilter.customerID)
                    {
                        li.BackColor = Color.CadetBlue;
                    }

                    lstCustomerStats.Items.Add(li);
                }
            }

            // Adjustments attached to line items, as collected in PurchaseStatData.Update.
            foreach (Adjustment a in _adjustments)
            {
                if (_purStats.preTaxAdjStatsDict[a.ID].count > 0)
                {
                    li = new ListViewItem(a.description);
                    li.SubItems.Add(_purStats.preTaxAdjStatsDict[a.ID].count.ToString());
                    li.SubItems.Add(Common.FormatDollars(_purStats.preTaxAdjStatsDict[a.ID].sum));

                    if (_dataFilter.filterByAdjustement && a.ID == _dataFilter.adjustmentID)
                    {
                        li.BackColor = Color.CadetBlue;
                    }

                    lstPreTaxAdjStats.Items.Add(li);
                }
            }

            // Adjustments attached to the purchase itself; the same adjustment ID can appear and
            // be highlighted in both the pre-tax and post-tax lists.
            foreach (Adjustment a in _adjustments)
            {
                if (_purStats.postTaxAdjStatsDict[a.ID].count > 0)
                {
                    li = new ListViewItem(a.description);
                    li.SubItems.Add(_purStats.postTaxAdjStatsDict[a.ID].count.ToString());
                    li.SubItems.Add(Common.FormatDollars(_purStats.postTaxAdjStatsDict[a.ID].sum));

                    if (_dataFilter.filterByAdjustement && a.ID == _dataFilter.adjustmentID)
                    {
                        li.BackColor = Color.CadetBlue;
                    }

                    lstPostTaxAdjStats.Items.Add(li);
                }
            }

            // Tax items use their own dictionary keyed by the IDs from the tax list.
            foreach (Adjustment a in _taxes)
            {
                if (_purStats.taxStatsDict[a.ID].count > 0)
                {
                    li = new ListViewItem(a.description);
                    li.SubItems.Add(_purStats.taxStatsDict[a.ID].count.ToString());
                    li.SubItems.Add(Common.FormatDollars(_purStats.taxStatsDict[a.ID].sum));

                    if (_dataFilter.filterByTax && a.ID == _dataFilter.taxID)
                    {
                        li.BackColor = Color.CadetBlue;
                    }

                    lstTaxStats.Items.Add(li);
                }
            }
        }

        /// <summary>
        /// Accumulator for one refresh: grand totals in single StatValues and per-item breakdowns
        /// in dictionaries keyed by ID; Reset must be called before any Update.
        /// </summary>
        private class PurchaseStatData
        {
            public Dictionary<uint, StatValue> taxStatsDict;
            public Dictionary<uint, StatValue> preTaxAdjStatsDict;
            public Dictionary<uint, StatValue> postTaxAdjStatsDict;
            public Dictionary<uint, StatValue> prodStatsDict;
            public Dictionary<uint, StatValue> custStatsDict;

            public StatValue productStats;
            public StatValue preTaxAdjStats;
            public StatValue postTaxAdjStats;
            public StatValue taxStats;
            public StatValue customerStats;
            public StatValue purchaseStats;

            /// <summary>
            /// Replaces every dictionary and total with new zeroed objects, so values from the
            /// previous refresh never carry over, and creates one entry for each ID in the lists
            /// passed in.
            /// </summary>
            public void Reset(List<Customer> customers, List<Product> products, List<Adjustment> adjustments, List<Adjustment> taxes)
            {
                taxStatsDict = new Dictionary<uint, StatValue>();
                preTaxAdjStatsDict = new Dictionary<uint, StatValue>();
                postTaxAdjStatsDict = new Dictionary<uint, StatValue>();
                prodStatsDict = new Dictionary<uint, StatValue>();
                custStatsDict = new Dictionary<uint, StatValue>();

                productStats = new StatValue();
                preTaxAdjStats = new StatValue();
                postTaxAdjStats = new StatValue();
                taxStats = new StatValue();
                customerStats = new StatValue();
                purchaseStats = new StatValue();

                foreach (Customer c in customers)
                {
                    custStatsDict[c.ID] = new StatValue();
                }

                foreach (Product p in products)
                {
                    prodStatsDict[p.ID] = new StatValue();
                }

                foreach (Adjustment a in adjustments)
                {
                    // Each adjustment gets both a pre-tax and a post-tax slot because the same
                    // adjustment can be applied to a line item or to a whole purchase.
                    preTaxAdjStatsDict[a.ID] = new StatValue();
                    postTaxAdjStatsDict[a.ID] = new StatValue();
                }

                foreach (Adjustment a in taxes)
                {
                    taxStatsDict[a.ID] = new StatValue();
                }
            }

            /// <summary>
            /// Adds one purchase: the purchase-level values go into the grand totals, the purchase
            /// total goes to its customer, the purchase's own adjustments count as post-tax, its
            /// taxes per tax item, and each line item's adjustments as pre-tax.
            /// </summary>
            public void Update(Purchase p)
            {
                taxStats.Update(p.valueTaxes);
                postTaxAdjStats.Update(p.valueAdjustments);
                productStats.Update(p.valueProducts);
                purchaseStats.Update(p.valueTotal);
                preTaxAdjStats.Update(p.valuePreTaxAdjustments);
                // A purchase without a known customer (ID 0) counts in no customer's row.
                if (custStatsDict.ContainsKey(p.customerID))
                {
                    custStatsDict[p.customerID].Update(p.valueTotal);
                }
                
                foreach(Adjustment a in p.adjustments)
                {
                    postTaxAdjStatsDict[a.ID].Update(a.value);
                }

                foreach (Adjustment a in p.taxes)
                {
                    taxStatsDict[a.ID].Update(a.value);
                }

                foreach (LineItem li in p.items)
                {
                    // A line item's value is quantity times price (3 units at 2.50 gives 7.50);
                    // quantity is passed as the second argument, and the Products tab shows the
                    // resulting count under Total Units.
                    prodStatsDict[li.productID].Update(li.quantity * li.price, li.quantity);
                    foreach (Adjustment a in li.adjustments)
                    {
                        preTaxAdjStatsDict[a.ID].Update(a.value);
                    }
                }
            }
        }

        /// <summary>
        /// A single instance reused across refreshes; UpdateStatList resets it each time before
        /// accumulating.
        /// </summary>
        PurchaseStatData _purStats = new PurchaseStatData();
        #endregion Method Handlers

        #endregion GUI EventHandlers

        /// <summary>
        /// Same path as double-clicking a row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditPurchase();
        }

        /// <summary>
        /// Same path as pressing Delete in the list.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            DeletePurchase();
        }
    }
}
