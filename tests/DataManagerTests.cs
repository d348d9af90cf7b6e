/*
 * Exercises DataManager through its public calls. These cover loading and first-run defaults, and
 * adding, updating and removing customers, products, adjustments, taxes, alerts, stock
 * transactions and purchases. They also check the refusals for duplicates, unknown IDs and records
 * still in use. Further tests cover how purchases move stock, the unlicensed purchase limit,
 * action items derived from data and e-mail settings, filters and stock values, backups, version 1
 * import, plugin data and item handlers. Records come from the NewCustomer, NewPurchase and
 * AddProduct helpers. The expected numbers follow from each purchase line taking two units, as the
 * -2 sale transactions show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PT_DataManager;
using PT_Plugins;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class DataManagerTests : DataTestBase
    {
        [Fact]
        public void InitializeStartsWithDefaultsAndReloadsTheDataFile()
        {
            Assert.True(DataManager.IsFirstRun());
            // A first run is expected to start with three default adjustments and one default tax.
            Assert.Equal(3u, DataManager.adjustmentCount);
            Assert.Equal(1u, DataManager.taxItemCount);
            // The padded names are stored trimmed, and the add writes the data file, so the run is
            // no longer a first run.
            DataManager.AddCustomer(new Customer { firstName = " Ann ", lastName = "Lee " });

            Assert.False(DataManager.IsFirstRun());
            Assert.True(DataManager.Initialize());
            Customer reloaded = DataManager.GetCustomerList().Single();
            Assert.Equal("Ann", reloaded.firstName);
            Assert.Equal("Lee", reloaded.lastName);

            File.WriteAllText("PTData.xml", "not xml");
            // An unreadable data file makes Initialize return false and leaves no customers
            // loaded.
            Assert.False(DataManager.Initialize());
            Assert.Equal(0u, DataManager.customerCount);
        }

        [Fact]
        public void CustomersAreAddedUpdatedAndRemovedWithTheirRefusals()
        {
            uint id = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            // A second customer with the same first and last name is refused.
            Assert.Throws<Exception>(() => DataManager.AddCustomer(NewCustomer("Ann", "Lee")));
            // A new customer that already carries an ID is refused.
            Assert.Throws<Exception>(() => DataManager.AddCustomer(new Customer { ID = 99, firstName = "Bo" }));

            // The copy constructor gives an edited copy; UpdateCustomer matches it to the stored
            // record by ID.
            Customer changed = new Customer(DataManager.GetCustomer(id)) { phone = "555" };
            DataManager.UpdateCustomer(changed);
            Assert.Equal("555", DataManager.GetCustomer(id).phone);
            Assert.Throws<Exception>(() => DataManager.UpdateCustomer(new Customer { ID = 999 }));

            uint product = AddProduct("Soap", 1m, 5);
            DataManager.AddPurchase(NewPurchase(id, product));
            // A customer referenced by a purchase cannot be removed.
            Assert.Throws<Exception>(() => DataManager.RemoveCustomer(id));

            uint other = DataManager.AddCustomer(NewCustomer("Bo", "Ng"));
            DataManager.RemoveCustomer(other);
            Assert.Throws<Exception>(() => DataManager.GetCustomer(other));
            Assert.Throws<Exception>(() => DataManager.RemoveCustomer(other));
        }

        [Fact]
        public void ProductsKeepABaseStockLevelAndTheirTaxableFlag()
        {
            List<string> changes = new List<string>();
            DataManager.SetChangeNotificationFunction((type, itemID) => changes.Add(type + " " + itemID));
            uint id = AddProduct("Soap", 2m, 10);
            // The notification text is the change type followed by the item ID.
            Assert.Contains("PRODUCT " + id, changes);
            Assert.Equal(10, DataManager.GetProduct(id).stockLevel);
            // The opening stock of 10 is recorded as the only transaction, of type
            // QUANTITY_CHANGE.
            StockTransaction stocking = DataManager.GetStockTransactions(new DataFilter()).Single();
            Assert.Equal(StockTransaction.TRANSACTION_TYPE.QUANTITY_CHANGE, stocking.type);
            Assert.Throws<Exception>(() => AddProduct("Soap", 1m, 1));

            Product changed = new Product(DataManager.GetProduct(id)) { isTaxable = false, salePrice = 7m };
            DataManager.UpdateProduct(changed);
            Assert.False(DataManager.GetProduct(id).isTaxable);
            Assert.Equal(7m, DataManager.GetProduct(id).salePrice);

            uint customer = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            uint used = AddProduct("Brush", 1m, 3);
            DataManager.AddPurchase(NewPurchase(customer, used));
            // A product used in a purchase line cannot be removed.
            Assert.Throws<Exception>(() => DataManager.RemoveProduct(used));

            DataManager.RemoveProduct(id);
            // Removing a product also removes its stock transactions.
            Assert.DoesNotContain(DataManager.GetStockTransactions(new DataFilter()), t => t.productID == id);
            Assert.Throws<Exception>(() => DataManager.RemoveProduct(id));
            Assert.Throws<Exception>(() => DataManager.UpdateProduct(new Product { ID = 0 }));
        }

        [Fact]
        public void AdjustmentsAndTaxesAreAddedUpdatedAndRemovedUnlessInUse()
        {
            Adjustment fee = new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.FIXED, 2m, "Wrap");
            DataManager.AddAdjustment(fee);
            // AddAdjustment gives the object its ID on the first add, and adding the same object
            // again is refused.
            Assert.Throws<Exception>(() => DataManager.AddAdjustment(fee));
            DataManager.UpdateAdjustment(new Adjustment(fee) { parameter = 3m });
            Assert.Equal(3m, DataManager.GetAdjustment(fee.ID).parameter);

            Adjustment tax = new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 5m, "City tax");
            DataManager.AddTax(tax);
            DataManager.UpdateTax(new Adjustment(tax) { description = "Town tax" });
            Assert.Equal("Town tax", DataManager.GetTaxItem(tax.ID).description);

            Purchase purchase = NewPurchase(DataManager.AddCustomer(NewCustomer("Ann", "Lee")), AddProduct("Soap", 1m, 5));
            // The purchase carries copies of the adjustment and the tax, and that is enough to
            // block removing the originals.
            purchase.adjustments.Add(new Adjustment(DataManager.GetAdjustment(fee.ID)));
            purchase.taxes.Add(new Adjustment(DataManager.GetTaxItem(tax.ID)));
            DataManager.AddPurchase(purchase);
            Assert.Throws<Exception>(() => DataManager.RemoveAdjustment(fee.ID));
            Assert.Throws<Exception>(() => DataManager.RemoveTax(tax.ID));

            // Any other adjustment is one of the unused defaults, so it can be removed; a second
            // removal is then refused.
            uint unused = DataManager.GetAdjustmentList().First(a => a.ID != fee.ID).ID;
            DataManager.RemoveAdjustment(unused);
            Assert.Throws<Exception>(() => DataManager.RemoveAdjustment(unused));
            uint defaultTax = DataManager.GetTaxItemList().First(t => t.ID != tax.ID).ID;
            DataManager.RemoveTax(defaultTax);
            Assert.Throws<Exception>(() => DataManager.UpdateTax(new Adjustment { ID = defaultTax }));
        }

        [Fact]
        public void AlertsAreStoredAndOnlyDueOnesAreActive()
        {
            // The alert built here is due now, while the copy below is moved three days ahead.
            Alert due = new Alert(Alert.PRIORITY.HIGH, Alert.CORRECTION_OPTION.NO_ACTION, "Call Ann", "Refill", "", true);
            Alert later = new Alert(due) { message = "Later", executeDate = DateTime.Now.AddDays(3) };
            DataManager.AddAlert(due);
            DataManager.AddAlert(later);
            Assert.Throws<Exception>(() => DataManager.AddAlert(due));
            Assert.Equal("Refill", due.extMessage);

            // Only alerts whose executeDate has passed are active, so the three-day alert is left
            // out until it is moved to yesterday.
            Assert.Equal(new[] { "Call Ann" }, DataManager.GetActiveAlerts().Select(a => a.message));
            DataManager.UpdateAlert(new Alert(later) { executeDate = DateTime.Now.AddDays(-1) });
            Assert.Equal(2, DataManager.GetActiveAlerts().Count);

            DataManager.RemoveAlert(due.ID);
            Assert.Single(DataManager.GetAlerts());
            Assert.Throws<Exception>(() => DataManager.RemoveAlert(due.ID));
            // An alert that was never added is refused on update.
            Assert.Throws<Exception>(() => DataManager.UpdateAlert(new Alert()));
        }

        [Fact]
        public void StockTransactionsChangeStockLevels()
        {
            uint product = AddProduct("Soap", 2m, 10);
            uint id = DataManager.AddStockTransaction(new StockTransaction { productID = product, quantity = 5, stockPrice = 2m });
            // Opening stock 10 plus the added 5 gives 15.
            Assert.Equal(15, DataManager.GetProduct(product).stockLevel);
            Assert.Throws<Exception>(() => DataManager.AddStockTransaction(new StockTransaction { productID = 999, quantity = 1 }));

            StockTransaction change = new StockTransaction(DataManager.GetStockTransactions(new DataFilter()).Single(t => t.ID == id)) { quantity = -4 };
            // The update replaces the transaction's quantity instead of adding to it: 10 − 4 = 6.
            DataManager.UpdateStockTransaction(change);
            Assert.Equal(6, DataManager.GetProduct(product).stockLevel);

            DataManager.RemoveStockTransaction(id);
            // Removing the transaction takes its effect out again, back to the opening 10.
            Assert.Equal(10, DataManager.GetProduct(product).stockLevel);
            Assert.Throws<Exception>(() => DataManager.RemoveStockTransaction(id));
            Assert.Throws<Exception>(() => DataManager.UpdateStockTransaction(change));
        }

        [Fact]
        public void PurchasesTakeStockAndUpdateOrRemovePutsItBack()
        {
            uint customer = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            uint soap = AddProduct("Soap", 2m, 10);
            uint brush = AddProduct("Brush", 3m, 10);
            uint id = DataManager.AddPurchase(NewPurchase(customer, soap, brush));

            // Each line takes 2, so Soap falls from 10 to 8.
            Assert.Equal(8, DataManager.GetProduct(soap).stockLevel);
            Purchase stored = DataManager.GetPurchase(id);
            List<StockTransaction> sales = DataManager.GetStockTransactions(new DataFilter()).Where(t => t.purchaesID == id).ToList();
            Assert.Equal(2, sales.Count);
            // Each purchase line is linked through inventoryTransID to its own sale transaction of
            // -2.
            Assert.All(stored.items, li => Assert.Contains(sales, t => t.ID == li.inventoryTransID && t.quantity == -2));

            Purchase changed = new Purchase(stored);
            changed.items.RemoveAt(1);
            changed.items[0].quantity = 5;
            // Dropping the Brush line gives its 2 back (10), and raising Soap to 5 leaves 10 − 5 =
            // 5.
            DataManager.UpdatePurchase(changed);
            Assert.Equal(5, DataManager.GetProduct(soap).stockLevel);
            Assert.Equal(10, DataManager.GetProduct(brush).stockLevel);

            DataManager.RemovePurchase(id);
            // Removing the purchase returns all of Soap's stock, back to 10.
            Assert.Equal(10, DataManager.GetProduct(soap).stockLevel);
            Assert.Equal(0u, DataManager.purchaseCount);
            Assert.Throws<Exception>(() => DataManager.RemovePurchase(id));
            // A purchase that already carries an ID is refused.
            Assert.Throws<Exception>(() => DataManager.AddPurchase(new Purchase { ID = 5 }));
        }

        [Fact]
        public void WithoutALicenceThe101stPurchaseIsRefused()
        {
            uint customer = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            // Zero stock does not stop the purchases; only the count limit is tested.
            uint product = AddProduct("Soap", 1m, 0);
            for (int i = 0; i < 100; i++)
            {
                DataManager.AddPurchase(NewPurchase(customer, product));
            }
            // Without a licence the 101st purchase is refused with a message about the licence,
            // and the count stays at 100.
            Exception refused = Assert.Throws<Exception>(() => DataManager.AddPurchase(NewPurchase(customer, product)));
            Assert.Contains("license", refused.Message);
            Assert.Equal(100u, DataManager.purchaseCount);
        }

        static List<string> Messages()
        {
            return DataManager.GetActionItemList().Select(a => a.message).ToList();
        }

        [Fact]
        public void ActionItemsFollowTheData()
        {
            Assert.Contains("There are no customers defined.", Messages());
            Assert.Contains("There are no products defined.", Messages());
            // The first action item on an empty data set is expected to lead to the customers
            // window.
            Assert.Equal(Alert.CORRECTION_OPTION.CUSTOMERS_WINDOW, DataManager.GetActionItemList()[0].correctionOption);

            uint customer = DataManager.AddCustomer(new Customer { firstName = "Ann", lastName = "Lee", email = "bad" });
            // A stock of 1 is reported as low, while the bad e-mail address is ignored while SMTP
            // is off.
            uint product = AddProduct("Soap", 1m, 1);
            Assert.DoesNotContain("There are no customers defined.", Messages());
            Assert.Contains("Stock Levels for 'Soap' are low.", Messages());
            Assert.DoesNotContain("Invalid email address for Ann Lee", Messages());

            Configuration.data.emailModel.useSmtpServer = true;
            // Items are rebuilt explicitly here because only the configuration changed, not the
            // data.
            DataManager.CreateActionItems();
            Assert.Contains("Invalid email address for Ann Lee", Messages());
            Assert.Contains("Invalid salutation for Ann Lee", Messages());
            Configuration.data.emailModel.salMode = EMailModel.SALUTATION_MODE.SAL_FIRST_NAME;
            DataManager.CreateActionItems();
            Assert.DoesNotContain("Invalid salutation for Ann Lee", Messages());

            // No CreateActionItems call is needed here: adding the purchase with customer 0 brings
            // up its item, pointing at the purchase.
            uint id = DataManager.AddPurchase(NewPurchase(0, product));
            Alert noCustomer = DataManager.GetActionItemList().Single(a => a.message == "Purchase has invalid customer data.");
            Assert.Equal(id, noCustomer.purchaseID);
            Assert.Equal(Alert.CORRECTION_OPTION.PURCHASE_WINDOW, noCustomer.correctionOption);

            // Pointing the line at transaction 9999, which does not exist, should raise a stock
            // reconciliation item once the items are rebuilt.
            DataManager.GetPurchase(id).items[0].inventoryTransID = 9999;
            DataManager.CreateActionItems();
            Alert broken = DataManager.GetActionItemList().Single(a => a.correctionOption == Alert.CORRECTION_OPTION.RECONCILE_STOCK);
            Assert.Contains("Force Stock Reconciliation", broken.extMessage);
            Assert.Equal("", broken.otherString);

            DataManager.ReconcileStockTransactions();
            Assert.DoesNotContain(DataManager.GetActionItemList(), a => a.correctionOption == Alert.CORRECTION_OPTION.RECONCILE_STOCK);
            // Reconciliation clears the item and recounts stock: 1 in stock less the 2 on the
            // purchase gives -1.
            Assert.Equal(-1, DataManager.GetProduct(product).stockLevel);
        }

        [Fact]
        public void FiltersSelectPurchasesAndStockTransactions()
        {
            uint ann = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            uint bo = DataManager.AddCustomer(NewCustomer("Bo", "Ng"));
            uint soap = AddProduct("Soap", 2m, 10);
            uint brush = AddProduct("Brush", 3m, 10);
            Purchase old = NewPurchase(ann, soap);
            old.createDate = new DateTime(2020, 1, 10);
            DataManager.AddPurchase(old);
            DataManager.AddPurchase(NewPurchase(bo, brush));

            DataFilter filter = new DataFilter { filterByCustomer = true, customerID = ann };
            Assert.Equal(old.ID, DataManager.GetPurchaseList(filter).Single().ID);
            filter = new DataFilter { filterByProduct = true, productID = brush };
            Assert.Equal(bo, DataManager.GetPurchaseList(filter).Single().customerID);
            // Filtering by Brush finds two transactions: its opening stock and Bo's sale.
            Assert.Equal(2, DataManager.GetStockTransactions(filter).Count);
            filter = new DataFilter { filterByDate = true, startDate = new DateTime(2020, 1, 1), endDate = new DateTime(2020, 1, 31) };
            Assert.Equal(old.ID, DataManager.GetPurchaseList(filter).Single().ID);
            // Only the old purchase's sale falls in January 2020, because the opening stock
            // transactions are dated today.
            Assert.Equal(-2, DataManager.GetStockTransactions(filter).Single().quantity);

            // The flag decides whether the sale on 10 January itself counts: included, it is -2 ×
            // 2 = -4; left out, nothing remains.
            Assert.Equal(-4m, DataManager.GetStockValueBefore(new DateTime(2020, 1, 10), true));
            Assert.Equal(0m, DataManager.GetStockValueBefore(new DateTime(2020, 1, 10), false));
            // After that date: Soap stock 10 × 2 = 20, Brush stock 10 × 3 = 30 and Bo's Brush sale
            // -2 × 3 = -6, giving 44.
            Assert.Equal(44m, DataManager.GetStockValueAfter(new DateTime(2020, 1, 10)));
        }

        [Fact]
        public void CustomersForEMailMustWantItAndHaveAnAddressAndSalutation()
        {
            uint product = AddProduct("Soap", 2m, 10);
            uint good = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            uint optedOut = DataManager.AddCustomer(new Customer(NewCustomer("Bo", "Ng")) { receiveEmail = false });
            uint badMail = DataManager.AddCustomer(new Customer(NewCustomer("Cy", "Oh")) { email = "cy" });
            uint noSalutation = DataManager.AddCustomer(new Customer(NewCustomer("Di", "Po")) { salutation = "" });
            foreach (uint c in new[] { good, optedOut, badMail, noSalutation, 0u })
            {
                DataManager.AddPurchase(NewPurchase(c, product));
            }
            // Only Ann qualifies: Bo opted out, Cy's address is invalid, Di has no salutation and
            // customer 0 does not exist.
            Assert.Equal(new[] { good }, DataManager.GetCustomerListForEMail(new DataFilter()).Select(c => c.ID));
            Configuration.data.emailModel.salMode = EMailModel.SALUTATION_MODE.SAL_NONE;
            // With salutations not used, Di's missing salutation no longer excludes her.
            Assert.Equal(new[] { good, noSalutation }, DataManager.GetCustomerListForEMail(new DataFilter()).Select(c => c.ID));
        }

        [Fact]
        public void BackupsKeepFiveAndRestoreBringsTheDataBack()
        {
            // Seven older backups dated 1 to 7 January 2010 are created as empty files.
            for (int day = 1; day <= 7; day++)
            {
                File.WriteAllText(string.Format("PT Backup-201001{0:D2}.pba", day), "");
            }
            uint id = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            Configuration.data.emailModel.smtpServer = "mail.test";
            Assert.True(DataManager.CreateBackup());
            // With the new backup there would be eight; the oldest three (1 to 3 January) are
            // deleted, so the 4 January file is now the oldest kept.
            Assert.Equal(5, DataManager.GetBackupFiles().Count);
            Assert.False(File.Exists("PT Backup-20100103.pba"));
            Assert.True(File.Exists("PT Backup-20100104.pba"));
            Assert.True(File.Exists(DataManager.defaultBackupFileName));

            DataManager.RemoveCustomer(id);
            Configuration.data.emailModel.smtpServer = "";
            int notified = 0;
            DataManager.SetChangeNotificationFunction((type, changed) => notified++);
            // A restore brings back both the data and the configuration, and sends at least one
            // change notification.
            Assert.True(DataManager.RestoreFromBackup(DataManager.defaultBackupFileName));
            Assert.Equal("Ann", DataManager.GetCustomer(id).firstName);
            Assert.Equal("mail.test", Configuration.data.emailModel.smtpServer);
            Assert.True(notified > 0);
            Assert.False(DataManager.RestoreFromBackup("missing.pba"));
        }

        [Fact]
        public void ImportFromVersion1CopiesCustomersProductsAndPurchases()
        {
            PT_V1Data.Configuration.Load();
            PT_V1Data.Configuration.localData.smtpServer = "smtp.test";
            PT_V1Data.Configuration.localData.smtpPassword = "pw";
            PT_V1Data.Configuration.AddCustomer(new PT_V1Data.Customer { firstName = "Ann", lastName = "Lee", email = "ann@example.com" });
            PT_V1Data.Configuration.AddProduct(new PT_V1Data.Product { name = "Soap", price = 4m });
            PT_V1Data.Configuration.AddProduct(new PT_V1Data.Product { name = "Brush", price = 6m });
            DateTime date = new DateTime(2009, 5, 1);
            // Version 1 IDs start at 1 in add order, so these refer to Ann, Soap and Brush.
            PT_V1Data.Configuration.AddPurchase(new PT_V1Data.Purchase { customerID = 1, productID = 1, price = 4m, quantity = 2, date = date });
            PT_V1Data.Configuration.AddPurchase(new PT_V1Data.Purchase { customerID = 1, productID = 2, price = 6m, quantity = 1, date = date });
            PT_V1Data.Configuration.AddPurchase(new PT_V1Data.Purchase { customerID = 1, productID = 2, price = 6m, quantity = 1, date = date.AddDays(1) });

            // The two same-day purchases merge into one purchase, while the next day's stays
            // separate, giving two.
            Assert.True(DataManager.ImportFromVersion1());
            Assert.Equal("ann@example.com", DataManager.GetCustomerList().Single().email);
            Assert.Equal(2u, DataManager.productCount);
            Assert.Equal("smtp.test", Configuration.data.emailModel.smtpServer);
            // Setting a version 1 password should turn on password use for SMTP.
            Assert.True(Configuration.data.emailModel.smtpUsesPassword);
            List<Purchase> purchases = DataManager.GetPurchaseList(new DataFilter());
            Assert.Equal(2, purchases.Count);
            Purchase first = purchases.Single(p => p.createDate == date);
            // The merged purchase is worth 4 × 2 + 6 × 1 = 14.
            Assert.Equal(14m, first.valueProducts);
            // Brush starts with no stock and loses one per purchase: 0 − 1 − 1 = -2.
            Assert.Equal(-2, DataManager.GetProductList().Single(p => p.name == "Brush").stockLevel);
        }

        [Fact]
        public void ImportFromVersion1FailsWithoutItsFilesAndKeepsTheSettings()
        {
            Configuration.data.emailModel.smtpServer = "mail.test";
            // Without version 1 files the import fails and leaves the current settings untouched.
            Assert.False(DataManager.ImportFromVersion1());
            Assert.Equal("mail.test", Configuration.data.emailModel.smtpServer);
        }

        [Fact]
        public void PluginDataIsKeptByName()
        {
            Assert.Throws<Exception>(() => DataManager.GetPluginData("Counter"));
            PluginData data = new PluginData("Counter");
            data.Serialize(41);
            DataManager.SetPluginData(data);
            PluginData again = new PluginData("Counter");
            again.Serialize(42);
            // Setting data under an existing name replaces it, so 42 and not 41 is read back.
            DataManager.SetPluginData(again);

            // Reloading checks that plugin data is written with the data file.
            DataManager.Initialize();
            int value = 0;
            Assert.True(DataManager.GetPluginData("Counter").Deserialize(ref value));
            Assert.Equal(42, value);
        }

        [Fact]
        public void ItemHandlersAreCalledOnAddUpdateAndRemove()
        {
            List<string> calls = new List<string>();
            // One handler is registered for every operation and item type pair, and each logs its
            // pair and the item ID.
            foreach (ItemHandler.ITEM_OPERATION_TYPES operation in Enum.GetValues(typeof(ItemHandler.ITEM_OPERATION_TYPES)))
            {
                foreach (ItemHandler.ITEM_DELEGATE_TYPES type in Enum.GetValues(typeof(ItemHandler.ITEM_DELEGATE_TYPES)))
                {
                    DataManager.AddItemHandler(new ItemHandler(item => calls.Add(operation + " " + type + " " + item.ID), operation, type, "Test"));
                }
            }
            uint customer = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            uint product = AddProduct("Soap", 1m, 5);
            uint purchase = DataManager.AddPurchase(NewPurchase(customer, product));
            DataManager.UpdateCustomer(DataManager.GetCustomer(customer));
            DataManager.UpdateProduct(DataManager.GetProduct(product));
            DataManager.UpdatePurchase(new Purchase(DataManager.GetPurchase(purchase)));
            DataManager.RemovePurchase(purchase);
            DataManager.RemoveProduct(product);
            DataManager.RemoveCustomer(customer);

            // Each call fires only the handler matching its operation and item type, in call
            // order, so exactly nine entries are expected.
            Assert.Equal(new[] {
                "ADD CUSTOMER " + customer, "ADD PRODUCT " + product, "ADD PURCHASE " + purchase,
                "UPDATE CUSTOMER " + customer, "UPDATE PRODUCT " + product, "UPDATE PURCHASE " + purchase,
                "REMOVE PURCHASE " + purchase, "REMOVE PRODUCT " + product, "REMOVE CUSTOMER " + customer }, calls);
        }
    }
}
