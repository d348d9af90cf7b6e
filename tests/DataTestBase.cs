/*
 * Gives each test a fresh folder with Configuration loaded and DataManager initialized, and builds
 * customers, products and purchases with fixed values that the reports tests depend on.
 */
using PT_DataManager;
using PT_Serialization;

namespace PT_Tests
{
    /// <summary>
    /// A fresh folder with the data parts started as the program starts them.
    /// </summary>
    public abstract class DataTestBase : TestFolder
    {
        protected DataTestBase()
        {
            // The change hooks are set through static calls, so each test clears them before
            // loading and initializing.
            Configuration.SetChangeNotificationFunction(null);
            DataManager.SetChangeNotificationFunction(null);
            Configuration.Load();
            DataManager.Initialize();
        }

        protected static Customer NewCustomer(string first, string last)
        {
            return new Customer { firstName = first, lastName = last, email = first + "@example.com", salutation = "Mx." };
        }

        protected static uint AddProduct(string name, decimal stockPrice, uint stock)
        {
            // The sale price is always twice the stock price, and stock becomes the product's
            // starting stock level.
            return DataManager.AddProduct(new Product { name = name, stockPrice = stockPrice, salePrice = stockPrice * 2 }, stock);
        }

        protected static Purchase NewPurchase(uint customerID, params uint[] productIDs)
        {
            Purchase purchase = new Purchase { customerID = customerID };
            foreach (uint id in productIDs)
            {
                // Every line is two units at 10 and taxable, so each product adds 20 to a purchase
                // before any adjustment.
                purchase.items.Add(new LineItem { productID = id, quantity = 2, price = 10m, isTaxable = true });
            }
            return purchase;
        }
    }
}
