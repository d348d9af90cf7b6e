/*
 * Drives the purchase entry window through the Gui helpers, using data seeded in the constructor,
 * and checks the totals it shows, what it stores on OK and the prompts it raises. Most tests start
 * from FillPurchase. It picks Ann Lee, adds two Soap and one Brush, and puts the 10% Coupon on the
 * Soap line. It then applies the 10% sales tax to the purchase and the 3.00 Shipping fee after
 * tax. Message-box answers and dialog handlers are registered before the click that opens them.
 * The assertions then read the form's text boxes or query DataManager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PT_DataManager;
using PT_GUI;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    /// <summary>
    /// Each test gets the DataTestBase set-up plus the customer, two products, two adjustments and
    /// one tax added in the constructor.
    /// </summary>
    public class AddPurchaseFormTests : DataTestBase
    {
        public AddPurchaseFormTests()
        {
            DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            DataManager.AddProduct(new Product { name = "Soap", salePrice = 10m }, 10);
            // Brush is marked not taxable while Soap keeps the Product default, so the sales tax
            // is expected to fall on the Soap line alone.
            DataManager.AddProduct(new Product { name = "Brush", salePrice = 5m, isTaxable = false }, 10);
            DataManager.AddAdjustment(new Adjustment(Adjustment.ADJUSTMENT_TYPE.DISCOUNT, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 10m, "Coupon"));
            DataManager.AddAdjustment(new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.FIXED, 3m, "Shipping"));
            DataManager.AddTax(new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 10m, "Sales tax"));
            // Refill alerts are switched off so that btnOK saves the purchase without refill
            // prompts; the two refill tests switch them back on before filling the form.
            Configuration.data.refillModel.enabled = false;
        }

        static AddPurchaseForm FillPurchase()
        {
            AddPurchaseForm form = new AddPurchaseForm();
            form.Show();
            Gui.Pick(form, "cmbCustomers", "Ann Lee");
            Gui.Pick(form, "cmbProducts", "Soap");
            Gui.Find<TextBox>(form, "txtQuantity").Text = "2";
            Gui.Click(form, "btnAddToPurchase");
            Gui.Pick(form, "cmbProducts", "Brush");
            Gui.Find<TextBox>(form, "txtQuantity").Text = "1";
            Gui.Click(form, "btnAddToPurchase");
            // Index 0 is the Soap line because it was added first, so the Coupon that follows is
            // applied to Soap only.
            Gui.Select(form, "lstPurchaseProducts", 0);
            Gui.Pick(form, "cmbProductAdjustments", "Coupon");
            Gui.Click(form, "btnApplyAdjustmentToProduct");
            Gui.Pick(form, "cmbTaxItems", "Sales tax");
            Gui.Click(form, "btnApplyTax");
            Gui.Pick(form, "cmbFees", "Shipping");
            Gui.Click(form, "btnApplyAdjustment");
            return form;
        }

        static string Total(Form form, string box)
        {
            return Gui.Find<TextBox>(form, box).Text;
        }

        [Fact]
        public void ANewPurchaseShowsItsTotalsAndIsStoredOnOK()
        {
            AddPurchaseForm form = FillPurchase();
            // Worked totals: Soap 2 × 10 = 20, less the 10% Coupon 2 = 18, plus Brush 5 gives 23.
            // Tax is 10% of 18 = 1.80 because Brush is not taxable. The total is 23 + 1.80 + 3
            // Shipping = 27.80, so the -2 shown as the pre-tax adjustment is already inside the
            // 23.
            Assert.Equal("$23.00", Total(form, "txtProductTotal"));
            Assert.Equal("-$2.00", Total(form, "txtPreTaxAdj"));
            Assert.Equal("$1.80", Total(form, "txtTaxTotal"));
            Assert.Equal("$3.00", Total(form, "txtPostTaxAdj"));
            Assert.Equal("$27.80", Total(form, "txtTotal"));

            // With the quantity emptied, the next add is refused with the warning captured below,
            // and the totals must stay at 27.80.
            Gui.Find<TextBox>(form, "txtQuantity").Text = "";
            string warned = null;
            Gui.AnswerMessageBox("OK", text => warned = text);
            Gui.Click(form, "btnAddToPurchase");
            Assert.Equal("Add To Purchase: You must enter a number for the Quantity and the Price.", warned);
            Assert.Equal("$27.80", Total(form, "txtTotal"));

            Gui.Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Purchase stored = DataManager.GetPurchaseList(new DataFilter()).Single();
            Assert.Equal(27.8m, stored.valueTotal);
            Assert.Equal("Ann", DataManager.GetCustomer(stored.customerID).firstName);
            // Soap started with 10 in stock and the stored purchase took 2, leaving 8.
            Assert.Equal(8, DataManager.GetProductList().Single(p => p.name == "Soap").stockLevel);
        }

        [Fact]
        public void EditingALineAndATaxChangesTheTotals()
        {
            AddPurchaseForm form = FillPurchase();
            // The handler is registered before the double-click that opens the line dialog; it
            // sets the Soap quantity to 3 and confirms.
            Gui.WhenShown<LineItemForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtQuantity").Text = "3";
                Gui.Click(dialog, "btnOK");
            });
            Gui.DoubleClick(form, "lstPurchaseProducts", 0);
            // Soap 3 × 10 = 30, less 10% = 27, plus Brush 5 gives 32.
            Assert.Equal("$32.00", Total(form, "txtProductTotal"));

            Gui.WhenShown<AddAdjustmentForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtParameter").Text = "20";
                Gui.Click(dialog, "btnOK");
            });
            // Double-clicking the tax line opens it in AddAdjustmentForm; the handler raises the
            // rate to 20%.
            Gui.DoubleClick(form, "lstTaxItems", 0);
            // Tax is now 20% of the 27 taxable Soap amount, 5.40, and the total is 32 + 5.40 + 3 =
            // 40.40.
            Assert.Equal("$5.40", Total(form, "txtTaxTotal"));
            Assert.Equal("$40.40", Total(form, "txtTotal"));
            form.Close();
        }

        [Fact]
        public void ClearPurchaseThrowsTheLinesAwayOnlyWhenConfirmed()
        {
            AddPurchaseForm form = FillPurchase();
            ListView lines = Gui.Find<ListView>(form, "lstPurchaseProducts");

            // Every question text is collected, so the assertion below can check both how many
            // were asked and in what order.
            List<string> asked = new List<string>();
            // Answering No to the clear question must leave both lines in place.
            Gui.AnswerMessageBox("No", asked.Add);
            Gui.Click(form, "btnClear");
            Assert.Equal(2, lines.Items.Count);

            // The first Yes handler registers a second Yes answer for the follow-up question, so
            // both questions of the second clear are answered.
            Gui.AnswerMessageBox("Yes", question => { asked.Add(question); Gui.AnswerMessageBox("Yes", asked.Add); });
            Gui.Click(form, "btnClear");
            // Split keeps the text before the first colon, the caption part of each message. The
            // first entry comes from the refused clear, and the last two from the confirmed one.
            Assert.Equal(new[] { "Clear Purchase Data", "Clear Purchase Data", "Set Purchase Defaults" }, asked.Select(q => q.Split(':')[0]));
            Assert.Empty(lines.Items);
            Assert.Equal("$0.00", Total(form, "txtTotal"));
            form.Close();
        }

        [Fact]
        public void SavingOffersTheRefillAlertWhenRefillAlertsAreOn()
        {
            // With 30 days set, the alert's executeDate is expected 30 days from today, compared
            // by date only below.
            Configuration.data.refillModel.enabled = true;
            Configuration.data.refillModel.alertDaysLater = 30;
            AddPurchaseForm form = FillPurchase();
            // Both answers are set up before btnOK because the prompt and the alert dialog appear
            // during that click.
            Gui.WhenShown<AddAlertForm>(dialog => Gui.Click(dialog, "btnOK"));
            Gui.AnswerMessageBox("Yes");
            Gui.Click(form, "btnOK");

            Alert alert = DataManager.GetAlerts().Single();
            Assert.Equal(Alert.ALERT_TYPE.CUSTOMER_REFILL, alert.alertType);
            Assert.Equal(Alert.PRIORITY.MEDIUM, alert.priority);
            Assert.Equal("Call/E-Mail Ann Lee for an order refill.", alert.message);
            Assert.Equal(System.DateTime.Now.AddDays(30).Date, alert.executeDate.Date);
            Assert.Equal(DataManager.GetCustomerList().Single().ID, alert.customerID);
        }

        [Fact]
        public void APurchaseWithoutACustomerIsStoredAndItsRefillAlertAsksForOne()
        {
            // Removing the only customer leaves nothing to pick in cmbCustomers, and Soap is added
            // without typing a quantity.
            DataManager.RemoveCustomer(DataManager.GetCustomerList().Single().ID);
            Configuration.data.refillModel.enabled = true;
            AddPurchaseForm form = new AddPurchaseForm();
            form.Show();
            Gui.Pick(form, "cmbProducts", "Soap");
            Gui.Click(form, "btnAddToPurchase");
            string message = null, warned = null;
            Gui.WhenShown<AddAlertForm>(dialog =>
            {
                message = Gui.Find<TextBox>(dialog, "txtMessage").Text;
                // btnOK is refused with the warning captured below, so the handler closes the
                // dialog itself.
                Gui.Click(dialog, "btnOK");
                dialog.Close();
            });
            Gui.AnswerMessageBox("Yes");
            Gui.AnswerMessageBox("OK", text => warned = text);
            Gui.Click(form, "btnOK");

            // The double space is where the customer's name would go.
            Assert.Equal("Call/E-Mail  for an order refill.", message);
            Assert.Equal("Save Alert: You must select a Customer or Product for the Alert.", warned);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The purchase is still stored, with customerID 0, even though its refill alert was
            // refused.
            Assert.Equal(0u, DataManager.GetPurchaseList(new DataFilter()).Single().customerID);
            Assert.Empty(DataManager.GetAlerts());
        }
    }
}
