/*
 * Drives the Windows Forms screens through the Gui helper against data set up in DataTestBase. It
 * covers the purchase list with its filters and statistics, editing and deleting a purchase,
 * adding, editing, refusing and removing alerts, storing system options, and two GUI utilities. A
 * dialog opened by a click is handled by a callback registered with Gui.WhenShown before that
 * click. Message boxes are answered ahead of time with Gui.AnswerMessageBox. Results are checked
 * both in the controls and in DataManager or Configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PT_DataManager;
using PT_GUI;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class PurchaseFormTests : DataTestBase
    {
        uint _ann, _soap;

        /// <summary>
        /// Two customers and two products, each product with a stock of 10. Ann buys soap in
        /// January and Bo buys brush and soap in February, so each filter below leaves a different
        /// subset.
        /// </summary>
        public PurchaseFormTests()
        {
            _ann = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            uint bo = DataManager.AddCustomer(NewCustomer("Bo", "Ng"));
            _soap = AddProduct("Soap", 2m, 10);
            uint brush = AddProduct("Brush", 3m, 10);
            Purchase january = NewPurchase(_ann, _soap);
            january.createDate = new DateTime(2020, 1, 10, 12, 0, 0);
            DataManager.AddPurchase(january);
            Purchase february = NewPurchase(bo, brush, _soap);
            february.createDate = new DateTime(2020, 2, 5, 12, 0, 0);
            DataManager.AddPurchase(february);
        }

        /// <summary>
        /// Returns the text of one sub-item column of the named ListView, in row order. Column 0 is
        /// the first column.
        /// </summary>
        static List<string> Column(Form form, string list, int column)
        {
            return Gui.Find<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToList();
        }

        [Fact]
        public void TheListAndItsStatisticsFollowTheFilters()
        {
            PurchaseForm form = new PurchaseForm();
            form.Show();
            // The February purchase is listed first, so rows run newest first. Column 1 holds the
            // customer name.
            Assert.Equal(new[] { "Bo Ng", "Ann Lee" }, Column(form, "lstPurchases", 1));
            Assert.Equal(new[] { "2", "$60.00" }, Column(form, "lstStats", 1).Take(2));
            Assert.Equal(new[] { "2", "4" }, Column(form, "lstProductStats", 1));

            Gui.Find<CheckBox>(form, "chkFilterCustomer").Checked = true;
            Gui.Pick(form, "cmbCustomers", "Ann Lee");
            // With the customer filter on, only Ann's purchase remains, and the product statistics
            // shrink to the one product it holds.
            Assert.Equal(new[] { "$20.00" }, Column(form, "lstPurchases", 2));
            Assert.Equal(new[] { "Soap" }, Column(form, "lstProductStats", 0));
            // Each filter is switched off again before the next one, so only one filter applies at
            // a time.
            Gui.Find<CheckBox>(form, "chkFilterCustomer").Checked = false;

            Gui.Find<CheckBox>(form, "chkFilterProduct").Checked = true;
            Gui.Pick(form, "cmbProducts", "Brush");
            Assert.Equal(new[] { "Bo Ng" }, Column(form, "lstPurchases", 1));
            Gui.Find<CheckBox>(form, "chkFilterProduct").Checked = false;

            Gui.Find<CheckBox>(form, "chkFilterDate").Checked = true;
            Gui.Find<DateTimePicker>(form, "dteMinDatePicker").Value = new DateTime(2020, 1, 1);
            Gui.Find<DateTimePicker>(form, "dteMaxDatePicker").Value = new DateTime(2020, 1, 31);
            Assert.Equal(new[] { "Ann Lee" }, Column(form, "lstPurchases", 1));
            Assert.True(Configuration.data.filter.filterByDate);
            // The form stores the chosen maximum date as the last second of that day, so purchases
            // made later on 31 January still pass. The filter is written into the shared
            // Configuration.
            Assert.Equal(new DateTime(2020, 1, 31, 23, 59, 59), Configuration.data.filter.endDate);
            form.Close();
        }

        [Fact]
        public void APurchaseIsEditedAndDeleted()
        {
            PurchaseForm form = new PurchaseForm();
            form.Show();
            Form[] dialogs = new Form[2];
            // The handlers are registered before the double-click that opens the purchase. The
            // inner one drives the line item dialog opened from inside the purchase dialog. Each
            // dialog is stored so the test can later check it was disposed.
            Gui.WhenShown<AddPurchaseForm>(dialog =>
            {
                Gui.WhenShown<LineItemForm>(line =>
                {
                    Gui.Find<TextBox>(line, "txtQuantity").Text = "5";
                    Gui.Click(line, "btnOK");
                    dialogs[1] = line;
                });
                Gui.DoubleClick(dialog, "lstPurchaseProducts", 0);
                Gui.Click(dialog, "btnSaveChanges");
                dialogs[0] = dialog;
            });
            // Row 1 is Ann's January purchase, because rows run newest first.
            Gui.DoubleClick(form, "lstPurchases", 1);
            // Left to the finalizer, a closed dialog brings Mono down.
            Assert.All(dialogs, dialog => Assert.True(dialog.IsDisposed));
            Assert.Equal("$50.00", Column(form, "lstPurchases", 2)[1]);
            // The stock must reflect the edited quantity of 5, so saving the purchase updates
            // stock levels.
            Assert.Equal(10 - 5 - 2, DataManager.GetProduct(_soap).stockLevel);

            // The answer is set before the delete so the confirmation box is accepted without
            // waiting.
            Gui.AnswerMessageBox("Yes");
            Gui.PressDelete(form, "lstPurchases", 1);
            Assert.Equal(new[] { "Bo Ng" }, Column(form, "lstPurchases", 1));
            Assert.DoesNotContain(DataManager.GetPurchaseList(new DataFilter()), p => p.customerID == _ann);
            form.Close();
        }
    }

    public class AlertFormTests : DataTestBase
    {
        [Fact]
        public void AlertsAreAddedEditedAndRemoved()
        {
            AlertForm form = new AlertForm();
            form.Show();
            Form shown = null;
            Gui.WhenShown<AddAlertForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtMessage").Text = "Order soap";
                Gui.Click(dialog, "btnOK");
                shown = dialog;
            });
            Gui.Click(form, "btnAdd");
            Assert.True(shown.IsDisposed);
            // Single also proves exactly one alert was stored. An alert added from this form is of
            // type CUSTOM.
            Alert added = DataManager.GetAlerts().Single();
            Assert.Equal("Order soap", added.extMessage);
            Assert.Equal(Alert.ALERT_TYPE.CUSTOM, added.alertType);

            Gui.WhenShown<AddAlertForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtMessage").Text = "Order brushes";
                // Index 2 of the priority list is expected to store PRIORITY.LOW.
                Gui.Find<ComboBox>(dialog, "cmbPriority").SelectedIndex = 2;
                Gui.Click(dialog, "btnOK");
            });
            Gui.Select(form, "lstAlerts", 0);
            Gui.Click(form, "btnEdit");
            Assert.Equal(new[] { "Order brushes" }, DataManager.GetAlerts().Select(a => a.message));
            Assert.Equal(Alert.PRIORITY.LOW, DataManager.GetAlerts()[0].priority);

            Gui.AnswerMessageBox("Yes");
            Gui.Select(form, "lstAlerts", 0);
            Gui.Click(form, "btnRemove");
            Assert.Empty(DataManager.GetAlerts());
            Assert.Empty(Gui.Find<ListView>(form, "lstAlerts").Items);
            form.Close();
        }

        [Fact]
        public void AnEmptyMessageIsRefused()
        {
            AlertForm form = new AlertForm();
            form.Show();
            bool stayedOpen = false;
            Gui.WhenShown<AddAlertForm>(dialog =>
            {
                // The warning about the empty message is answered in advance. The dialog must
                // still be visible after OK, and the test closes it itself.
                Gui.AnswerMessageBox("OK");
                Gui.Click(dialog, "btnOK");
                stayedOpen = dialog.Visible;
                dialog.Close();
            });
            Gui.Click(form, "btnAdd");
            Assert.True(stayedOpen);
            Assert.Empty(DataManager.GetAlerts());
            form.Close();
        }

        [Fact]
        public void ARefillAlertWithNothingToPickIsRefusedAndAnAlertOfAnotherTypeIsNotOpened()
        {
            // A refill alert with neither a customer nor a product chosen must be refused, with
            // the exact warning text checked below.
            AddAlertForm dialog = new AddAlertForm(new Alert { alertType = Alert.ALERT_TYPE.CUSTOMER_REFILL, message = "Call back" });
            dialog.Show();
            string warned = null;
            Gui.AnswerMessageBox("OK", text => warned = text);
            Gui.Click(dialog, "btnOK");
            Assert.Equal("Save Alert: You must select a Customer or Product for the Alert.", warned);
            dialog.Close();

            // An alert built with the six-argument constructor is not of a type the editor can
            // open. Editing it reports an index error and leaves its message unchanged.
            DataManager.AddAlert(new Alert(Alert.PRIORITY.LOW, Alert.CORRECTION_OPTION.NO_ACTION, "From a plug-in", "", "", true));
            AlertForm form = new AlertForm();
            form.Show();
            string reported = null;
            Gui.AnswerMessageBox("OK", text => reported = text);
            Gui.Select(form, "lstAlerts", 0);
            Gui.Click(form, "btnEdit");
            Assert.Equal("Retrieve Customer/Product Lists: Invalid Index for Alert Type", reported);
            Assert.Equal("From a plug-in", DataManager.GetAlerts().Single().message);
            form.Close();
        }
    }

    public class SystemOptionsFormTests : DataTestBase
    {
        [Fact]
        public void SettingsAreStoredOnOK()
        {
            SystemOptionsForm form = new SystemOptionsForm();
            form.Show();
            // Any InfoForm that appears while the options are changed is dismissed with OK.
            Gui.WhenShown<InfoForm>(warning => Gui.Click(warning, "btnOK"));
            Gui.Find<CheckBox>(form, "chkEnableEmail").Checked = true;
            // The surrounding spaces must be trimmed before the server name is stored.
            Gui.Find<TextBox>(form, "txtSmtpServer").Text = " mail.test ";
            Gui.Find<TextBox>(form, "txtSmtpPort").Text = "587";
            Gui.Find<ComboBox>(form, "cmbSalutationMode").SelectedIndex = 1;
            Gui.Find<CheckBox>(form, "chkEnableRefillAlerts").Checked = false;
            Gui.Find<TextBox>(form, "txtDaysLater").Text = "45";
            ListBox available = Gui.Find<ListBox>(form, "lstAvailableAdj");
            available.SelectedItem = available.Items.Cast<object>().Single(i => i.ToString() == "Shipping Charges (10%)");
            Gui.Click(form, "btnAddAdj");
            ListBox taxes = Gui.Find<ListBox>(form, "lstAvailableTaxItems");
            taxes.SelectedIndex = 0;
            Gui.Click(form, "btnAddTaxItem");
            Gui.Click(form, "btnOK");

            // Reloading the configuration proves that OK wrote the settings to storage, not just
            // to memory.
            Configuration.Load();
            Assert.True(Configuration.data.emailModel.useSmtpServer);
            Assert.Equal("mail.test", Configuration.data.emailModel.smtpServer);
            Assert.Equal(587, Configuration.data.emailModel.smtpPort);
            // Index 1 of the salutation list is expected to store SAL_FIRST_NAME.
            Assert.Equal(EMailModel.SALUTATION_MODE.SAL_FIRST_NAME, Configuration.data.emailModel.salMode);
            Assert.False(Configuration.data.refillModel.enabled);
            Assert.Equal(45u, Configuration.data.refillModel.alertDaysLater);
            Assert.Equal("Shipping Charges (10%)", Configuration.data.purchaseModel.adjustments.Single().description);
            Assert.Equal("8.25% Sales Tax", Configuration.data.purchaseModel.taxes.Single().description);
        }

        [Fact]
        public void AnAdjustmentAppliedAndClosedWithoutOKIsNotKept()
        {
            SystemOptionsForm form = new SystemOptionsForm();
            form.Show();
            Gui.Find<ListBox>(form, "lstAvailableAdj").SelectedIndex = 0;
            Gui.Click(form, "btnAddAdj");
            Assert.Single(Gui.Find<ListBox>(form, "lstAppliedAdj").Items);
            // Closing without OK must leave the applied adjustment out of the configuration,
            // although the list on the form showed it.
            form.Close();
            Assert.Empty(Configuration.data.purchaseModel.adjustments);
        }

        [Fact]
        public void ItOpensOnTheTabThatFixesTheProblem()
        {
            // The correction option passed to the constructor picks which tab is open when the
            // form is shown.
            SystemOptionsForm form = new SystemOptionsForm(Alert.CORRECTION_OPTION.EMAIL_OPTIONS);
            Assert.Equal("E-Mail Options", Gui.Find<TabControl>(form, "tbcOptions").SelectedTab.Text);
            form = new SystemOptionsForm(Alert.CORRECTION_OPTION.ADJUSTMENT_OPTIONS);
            Assert.Equal("Adjustments & Taxes", Gui.Find<TabControl>(form, "tbcOptions").SelectedTab.Text);
        }
    }

    public class GuiUtilitiesTests : DataTestBase
    {
        [Fact]
        public void ImageContainerFindsHelpWhateverItsCase()
        {
            // The lookup ignores case and returns null for an unknown name.
            Assert.NotNull(ImageContainer.Get("help"));
            Assert.NotNull(ImageContainer.Get("HELP"));
            Assert.Null(ImageContainer.Get("nothing"));
        }

        [Fact]
        public void FillComboBoxKeepsTheSelectedItemAcrossARefill()
        {
            // Cy has ID 3, Al has ID 0 and Bo has ID 5. Al does not appear in the combo, and the
            // rest are ordered by name, not by list order.
            List<Customer> customers = new List<Customer> { new Customer { ID = 3, firstName = "Cy" }, new Customer { ID = 0, firstName = "Al" }, new Customer { ID = 5, firstName = "Bo" } };
            ComboBox combo = new ComboBox();
            // The third argument selects the customer with ID 3.
            PT_GUI.Utilities.FillComboBox(combo, customers, 3);
            Assert.Equal(new[] { "Bo ", "Cy " }, combo.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal("Cy ", combo.SelectedItem.ToString());

            combo.SelectedIndex = 0;
            // Without an ID, refilling keeps the item that was selected before, here Bo.
            PT_GUI.Utilities.FillComboBox(combo, customers);
            Assert.Equal("Bo ", combo.SelectedItem.ToString());
        }
    }
}
