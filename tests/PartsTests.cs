/*
 * Exercises the older Configuration store, the statistics value, plug-in data serialization and
 * the e-mail check through their public calls. V1DataTests start from a fresh TestFolder without
 * DataTestBase, so the first Load finds nothing stored. The second class needs no folder.
 */
using System;
using System.Linq;
using PT_Logic;
using PT_Plugins;
using PT_V1Data;
using Xunit;

namespace PT_Tests
{
    public class V1DataTests : TestFolder
    {
        [Fact]
        public void LoadReadsWhatStoreWrote()
        {
            // With no stored file Load returns false, yet adding and storing still work
            // afterwards.
            Assert.False(Configuration.Load());
            Configuration.AddCustomer(new Customer { firstName = "Ann", lastName = "Lee" });
            Configuration.localData.smtpServer = "smtp.test";
            Configuration.Store();

            // IDs start at 1, so the first stored customer is read back as customer 1.
            Assert.True(Configuration.Load());
            Assert.Equal("Ann", Configuration.GetCustomer(1).firstName);
            Assert.Equal("smtp.test", Configuration.localData.smtpServer);
            // Store writes SharedData.xml, which can be loaded by name, while a missing file makes
            // Load return false.
            Assert.True(Configuration.Load("SharedData.xml"));
            Assert.Equal(1u, Configuration.GetCustomerCount());
            Assert.False(Configuration.Load("missing.xml"));
        }

        [Fact]
        public void ItemsInUseAreNotDeleted()
        {
            Configuration.Load();
            Customer ann = new Customer { firstName = "Ann" };
            Customer bo = new Customer { firstName = "Bo" };
            Product soap = new Product { name = "Soap" };
            Product brush = new Product { name = "Brush" };
            Configuration.AddCustomer(ann);
            Configuration.AddCustomer(bo);
            Configuration.AddProduct(soap);
            Configuration.AddProduct(brush);
            Purchase purchase = new Purchase { customerID = ann.id, productID = soap.id };
            Configuration.AddPurchase(purchase);

            // A customer or product still used by a purchase is left in place, while the unused
            // ones are removed.
            Configuration.DeleteCustomer(ann);
            Configuration.DeleteProduct(soap);
            Configuration.DeleteCustomer(bo);
            Configuration.DeleteProduct(brush);
            Assert.Equal(new[] { "Ann" }, Configuration.GetCustomers().Select(c => c.firstName));
            Assert.Equal(new[] { "Soap" }, Configuration.GetProducts().Select(p => p.name));

            // Once the purchase that used it is gone, the customer can be deleted.
            Configuration.DeletePurchase(purchase);
            Configuration.DeleteCustomer(ann);
            Assert.Equal(0u, Configuration.GetCustomerCount());
        }

        [Fact]
        public void PurchaseFiltersSelectByDateCustomerAndProduct()
        {
            Configuration.Load();
            DateTime day = new DateTime(2009, 5, 1, 15, 0, 0);
            Configuration.AddPurchase(new Purchase { customerID = 1, productID = 1, date = day });
            Configuration.AddPurchase(new Purchase { customerID = 2, productID = 1, date = day.AddDays(5) });
            Configuration.AddPurchase(new Purchase { customerID = 1, productID = 2, date = day.AddDays(20) });

            Configuration.localData.filterByDate = true;
            // maxDate is midnight, yet the purchase at 15:00 on that day still counts, so the
            // upper bound covers the whole day.
            Configuration.localData.minDate = day.Date;
            Configuration.localData.maxDate = day.AddDays(5).Date;
            Assert.Equal(2, Configuration.GetFilteredPurchases().Count);
            Configuration.localData.filterByCustomer = true;
            Configuration.localData.customerID = 1;
            Assert.Equal(day, Configuration.GetFilteredPurchases().Single().date);
            Configuration.localData.filterByDate = false;
            Configuration.localData.filterByProduct = true;
            // With the date filter off, only the third purchase has product 2, and IDs follow the
            // order of adding, so its ID is 3.
            Configuration.localData.productID = 2;
            Assert.Equal(3u, Configuration.GetFilteredPurchases().Single().id);
        }
    }

    public class LogicAndPluginDataTests
    {
        [Fact]
        public void StatValueKeepsSumMinMaxCountAndMean()
        {
            StatValue stat = new StatValue();
            // The second argument adds to count but not to sum: sum 4+10+1 is 15, count 2+1+1 is
            // 4, and the mean is 15/4 = 3.75.
            stat.Update(4m, 2u);
            stat.Update(10m);
            stat.Update(1m, 1);
            Assert.Equal(15m, stat.sum);
            Assert.Equal(1m, stat.min);
            Assert.Equal(10m, stat.max);
            Assert.Equal(4m, stat.count);
            Assert.Equal(3.75m, stat.mean);
            // After Reset the count is 0, and the mean is 0 rather than a division by zero.
            stat.Reset();
            Assert.Equal(0m, stat.count);
            Assert.Equal(0m, stat.mean);
        }

        [Fact]
        public void PluginDataRoundTripsAndRefusesBadData()
        {
            PluginData data = new PluginData("Counter");
            // Serialize writes the array into xmlData, and Deserialize fills the ref argument from
            // it.
            Assert.True(data.Serialize(new[] { 1, 2 }));
            int[] back = null;
            Assert.True(data.Deserialize(ref back));
            Assert.Equal(new[] { 1, 2 }, back);

            // Malformed XML makes Deserialize return false instead of throwing.
            data.xmlData = "<broken";
            Assert.False(data.Deserialize(ref back));
        }

        [Fact]
        public void EMailAddressesAreChecked()
        {
            // The expected results refuse a domain without a dot, an address containing a space,
            // and an empty string.
            Assert.True(Logic.IsValidEmail("ann@example.com"));
            Assert.False(Logic.IsValidEmail("ann@example"));
            Assert.False(Logic.IsValidEmail("ann example@x.org"));
            Assert.False(Logic.IsValidEmail(""));
        }
    }
}
