/*
 * Drives the customer and product list windows through their add, edit and delete dialogs, then
 * checks both what reached DataManager and what the list shows. Each handler for a dialog or
 * message box is registered with Gui before the click that opens it. The dialog is modal, so the
 * click does not return until the handler has answered it. Refusals are read from the message box
 * text, and the tests then check that the stored data did not change.
 */
using System.Linq;
using System.Windows.Forms;
using PT_DataManager;
using PT_GUI;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class CustomerFormTests : DataTestBase
    {
        [Fact]
        public void CustomersAreAddedEditedAndRemoved()
        {
            CustomerForm form = new CustomerForm();
            form.Show();
            // Registered before btnAdd is clicked, because the click opens the dialog modally and
            // would wait for an answer that never comes.
            Gui.WhenShown<AddCustomerForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtFirstName").Text = "Ann";
                Gui.Find<TextBox>(dialog, "txtLastName").Text = "Lee";
                Gui.Find<TextBox>(dialog, "txtEMail").Text = "ann@example.com";
                // Clearing the check box must reach the stored customer, as the receiveEmail
                // assert shows.
                Gui.Find<CheckBox>(dialog, "chkReceiveEMail").Checked = false;
                Gui.Click(dialog, "btnOK");
            });
            Gui.Click(form, "btnAdd");
            Customer added = DataManager.GetCustomerList().Single();
            Assert.Equal("ann@example.com", added.email);
            Assert.False(added.receiveEmail);

            string title = null;
            Gui.WhenShown<AddCustomerForm>(dialog =>
            {
                title = dialog.Text;
                Gui.Find<TextBox>(dialog, "txtPhone").Text = "555-0100";
                Gui.Click(dialog, "btnOK");
            });
            // A double click opens the same dialog class in edit mode, told apart only by its
            // title.
            Gui.DoubleClick(form, "lstItems", 0);
            Assert.Equal("Edit Customer", title);
            Assert.Equal("555-0100", DataManager.GetCustomer(added.ID).phone);
            // Column 1 of the list holds the phone number, so the list is expected to refresh
            // after the edit.
            Assert.Equal("555-0100", Gui.Find<ListView>(form, "lstItems").Items[0].SubItems[1].Text);

            // Delete asks for confirmation first, and Yes lets the removal go through.
            Gui.AnswerMessageBox("Yes");
            Gui.PressDelete(form, "lstItems", 0);
            Assert.Empty(DataManager.GetCustomerList());
            Assert.Empty(Gui.Find<ListView>(form, "lstItems").Items);
            form.Close();
        }

        [Fact]
        public void DataManagersRefusalsAreShownAndChangeNothing()
        {
            uint ann = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            DataManager.AddPurchase(NewPurchase(ann, AddProduct("Soap", 1m, 5)));
            CustomerForm form = new CustomerForm();
            form.Show();
            string refusal = null;
            // The refusal box appears only after the question box is answered, so its handler is
            // registered from inside the first answer.
            Gui.AnswerMessageBox("Yes", question => Gui.AnswerMessageBox("OK", text => refusal = text));
            Gui.Select(form, "lstItems", 0);
            Gui.Click(form, "btnRemove");
            Assert.Equal("Delete Customer: This customer is used in a purchase", refusal);

            // The duplicate-name refusal shows while the add dialog is open, so its handler is set
            // up from inside the dialog before OK is pressed.
            Gui.WhenShown<AddCustomerForm>(dialog =>
            {
                Gui.AnswerMessageBox("OK", text => refusal = text);
                Gui.Find<TextBox>(dialog, "txtFirstName").Text = "Ann";
                Gui.Find<TextBox>(dialog, "txtLastName").Text = "Lee";
                Gui.Click(dialog, "btnOK");
            });
            Gui.Click(form, "btnAdd");
            Assert.Equal("Add Customer: A customer with that first/last name already exists.", refusal);
            // Only the original ID remains, so neither the refused delete nor the refused add
            // changed the list.
            Assert.Equal(new[] { ann }, DataManager.GetCustomerList().Select(c => c.ID));
            form.Close();
        }
    }

    public class ProductFormTests : DataTestBase
    {
        [Fact]
        public void ProductsAreAddedEditedAndRemoved()
        {
            ProductForm form = new ProductForm();
            form.Show();
            Gui.WhenShown<AddProductForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtName").Text = "Soap";
                Gui.Find<TextBox>(dialog, "txtSalePrice").Text = "2.50";
                Gui.Find<TextBox>(dialog, "txtStockPrice").Text = "1.25";
                Gui.Find<CheckBox>(dialog, "chkTaxable").Checked = true;
                Gui.Find<TextBox>(dialog, "txtStockQuantity").Text = "12";
                Gui.Click(dialog, "btnOK");
            });
            Gui.Click(form, "btnAdd");
            Product added = DataManager.GetProductList().Single();
            // txtStockQuantity sets the starting stock level when a product is added.
            Assert.Equal(new object[] { 2.50m, 1.25m, true, 12 }, new object[] { added.salePrice, added.stockPrice, added.isTaxable, added.stockLevel });
            // The columns read name, part number (blank here), sale price and stock level,
            // followed by one more value the test also fixes.
            Assert.Equal(new[] { "Soap", "", "$2.50", "12", "1" }, Gui.Find<ListView>(form, "lstItems").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            Gui.WhenShown<AddProductForm>(dialog =>
            {
                Gui.Find<TextBox>(dialog, "txtPartNo").Text = "S-1";
                Gui.Find<TextBox>(dialog, "txtStockLevelMin").Text = "3";
                // In edit mode the entered quantity is added to the stock: 12 plus 4 gives the
                // expected 16.
                Gui.Find<TextBox>(dialog, "txtStockQuantity").Text = "4";
                Gui.Click(dialog, "btnOK");
            });
            Gui.Select(form, "lstItems", 0);
            Gui.Click(form, "btnEdit");
            Product edited = DataManager.GetProduct(added.ID);
            Assert.Equal(new object[] { "S-1", 3, 16 }, new object[] { edited.partNo, edited.stockLevelMin, edited.stockLevel });
            // The change is recorded as a single QUANTITY_CHANGE transaction of 4 at the product's
            // stock price of 1.25.
            StockTransaction stock = DataManager.GetStockTransactions(new DataFilter()).Single(t => t.quantity == 4);
            Assert.Equal(new object[] { StockTransaction.TRANSACTION_TYPE.QUANTITY_CHANGE, added.ID, 1.25m }, new object[] { stock.type, stock.productID, stock.stockPrice });

            Gui.AnswerMessageBox("Yes");
            Gui.PressDelete(form, "lstItems", 0);
            Assert.Empty(DataManager.GetProductList());
            form.Close();
        }

        [Fact]
        public void APriceThatIsNoNumberIsRefused()
        {
            Product product = new Product();
            // The dialog is built on a bare Product and shown modelessly, so Click returns and the
            // test can inspect the form afterwards.
            AddProductForm form = new AddProductForm(product);
            form.Show();
            Gui.Find<TextBox>(form, "txtName").Text = "Soap";
            Gui.Find<TextBox>(form, "txtSalePrice").Text = "";
            string shown = null;
            Gui.AnswerMessageBox("OK", text => shown = text);
            Gui.Click(form, "btnOK");
            Assert.StartsWith("Save Product: You must enter a number", shown);
            // The name stays empty, so nothing is copied into the product when validation fails.
            Assert.Equal("", product.name);
            // DialogResult stays None, which keeps the dialog open for the user to correct the
            // price.
            Assert.Equal(DialogResult.None, form.DialogResult);
            form.Close();
        }
    }
}
