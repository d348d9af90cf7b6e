/*
 * Holds the program's one in-memory data set as static state: shared records (customers, products,
 * purchases and id counters) and local settings, each read from and written to its own XML file.
 * Callers change records through the Add, Delete and Update methods, which assign ids and keep the
 * lists sorted; Add and a completed Delete also write everything to disk. Three dictionaries keyed
 * by id mirror the lists for direct lookup. They are rebuilt by CreateLookups, which Load and both
 * Store overloads run, so they match the lists only as of the last rebuild. Purchase listings can
 * be narrowed by the date, customer and product filters kept in the local settings.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PT_V1Data
{
    static public class Configuration
    {
        /// <summary>
        /// Replaced as a whole by Load. The lists handed out by GetCustomers, GetProducts and
        /// GetAllPurchases are the live lists inside it, so references taken before a Load still
        /// point at the old data.
        /// </summary>
        static private SharedData sharedData = new SharedData();
        /// <summary>
        /// Public, so callers edit settings in place. The changes reach disk only through Store or
        /// StoreLocalConfiguration.
        /// </summary>
        static public LocalData localData = new LocalData();

        static public readonly string sharedDataFile = "SharedData.xml";
        static public readonly string localDataFile = "LocalData.xml";

        /// <summary>
        /// Values are the same objects held in the shared lists, not copies, so an edit made
        /// through either is seen by both.
        /// </summary>
        static private Dictionary<uint, Product> productLookup = new Dictionary<uint, Product>();
        static private Dictionary<uint, Customer> customerLookup = new Dictionary<uint, Customer>();
        static private Dictionary<uint, Purchase> purchaseLookup = new Dictionary<uint, Purchase>();

        static public string GetSharedVersion()
        {
            return String.Format("{0}.{1}.{2}", sharedData.verMajor, sharedData.verMinor, sharedData.verTiny);
        }

        static public string GetLocalVersion()
        {
            return String.Format("{0}.{1}.{2}",
                localData.verMajor,
                localData.verMinor,
                localData.verTiny);
        }

        /// <summary>
        /// Each enabled filter must pass, and disabled filters are ignored. With no filter enabled
        /// every purchase passes.
        /// </summary>
        static public bool PassesFilters(Purchase purchase)
        {
            if (localData.filterByDate)
            {
                if (purchase.date < localData.minDate || purchase.date > localData.maxDate)
                {
                    // A purchase outside the range by exact time still passes if its short date
                    // text matches either bound. For example, with minDate at 10:00 on some day, a
                    // purchase at 08:00 that day fails the test above but passes here.
                    if (purchase.date.ToShortDateString() != localData.minDate.ToShortDateString() &&
                        purchase.date.ToShortDateString() != localData.maxDate.ToShortDateString())
                    {
                        return false;
                    }
                }
            }
            if (localData.filterByCustomer)
            {
                if (purchase.customerID != localData.customerID)
                    return false;
            }
            if (localData.filterByProduct)
            {
                if (purchase.productID != localData.productID)
                    return false;
            }

            return true;
        }

        static public void AddCustomer(Customer customer)
        {
            // Overwrites any id the caller set with the next counter value, so ids are never
            // reused while the counter only grows.
            customer.id = sharedData.nextCustomerID;
            ++sharedData.nextCustomerID;
            sharedData.customers.Add(customer);
            // Sorts by Customer.CompareTo, so the new customer lands in last-name, first-name
            // order rather than at the end.
            sharedData.customers.Sort();
            CreateLookups();
            Store();
        }

        static public void DeleteCustomer(Customer customer)
        {
            // A customer named by any purchase is kept. The call then returns silently and writes
            // nothing.
            if (IsCustomerInUse(customer.id))
                return;
            // Customer does not override Equals, so Remove matches by reference and needs the
            // instance taken from GetCustomers.
            sharedData.customers.Remove(customer);
            CreateLookups();
            Store();
        }

        static public void AddProduct(Product product)
        {
            product.id = sharedData.nextProductID;
            ++sharedData.nextProductID;
            sharedData.products.Add(product);
            sharedData.products.Sort();
            CreateLookups();
            Store();
        }

        static public void DeleteProduct(Product product)
        {
            if (IsProductInUse(product.id))
                return;
            sharedData.products.Remove(product);
            CreateLookups();
            Store();
        }

        static public void AddPurchase(Purchase purchase)
        {
            purchase.id = sharedData.nextPurchaseID;
            ++sharedData.nextPurchaseID;
            sharedData.purchases.Add(purchase);
            sharedData.purchases.Sort();
            // Does not call CreateLookups itself. Store rebuilds the lookups, so GetPurchase finds
            // the new id afterwards.
            Store();
        }

        static public void DeletePurchase(Purchase purchase)
        {
            sharedData.purchases.Remove(purchase);
            Store();
        }

        /// <summary>
        /// Returns false if either file could not be read. That part falls back to defaults and
        /// loading still goes on, so the program always ends up with usable data.
        /// </summary>
        static public bool Load()
        {
            bool returnCode = true;

            sharedData = Utilities.XMLFileSerializer<SharedData>.Deserialize(sharedDataFile);
            if (sharedData == null)
            {
                sharedData = new SharedData();
                returnCode = false;
            }
            localData = Utilities.XMLFileSerializer<LocalData>.Deserialize(localDataFile);
            if (localData == null)
            {
                localData = new LocalData();
                returnCode = false;
            }

            // Stamps the current version numbers whatever the files contained.
            sharedData.Upgrade();
            localData.Upgrade();

            CreateLookups();
            sharedData.SortAll();
            return returnCode;
        }

        /// <summary>
        /// Imports shared data only. On failure the current state is left untouched. On success the
        /// in-memory local settings (filters, mail settings, license) are reset to defaults.
        /// </summary>
        static public bool Load(string fileName)
        {
            SharedData data = Utilities.XMLFileSerializer<SharedData>.Deserialize(fileName);
            if (data == null)
            {
                return false;
            }
            sharedData = data;
            localData = new LocalData();
            sharedData.Upgrade();
            localData.Upgrade();

            CreateLookups();
            sharedData.SortAll();
            return true;
        }

        /// <summary>
        /// Writes only the shared data. The local file and the dated backup are not touched.
        /// </summary>
        static public void Store(string fileName)
        {
            Utilities.XMLFileSerializer<SharedData>.Serialize(fileName, sharedData);
            CreateLookups();
        }

        static public void Store()
        {
            Utilities.XMLFileSerializer<SharedData>.Serialize(sharedDataFile, sharedData);
            Utilities.XMLFileSerializer<LocalData>.Serialize(localDataFile, localData);
            CreateLookups();
            DateTime n = DateTime.Now;
            // The month and day take two digits and the year four. A store in month 3, day 5
            // writes "backup-0305" plus the year and ".xml", so later stores on the same day
            // overwrite that day's backup.
            string backupName = String.Format("{0}-{1:D2}{2:D2}{3:D4}.xml", "backup", n.Month, n.Day, n.Year);
            Utilities.XMLFileSerializer<SharedData>.Serialize(backupName, sharedData);
        }

        static public void StoreLocalConfiguration()
        {
            Utilities.XMLFileSerializer<LocalData>.Serialize(localDataFile, localData);
        }

        static public List<Customer> GetCustomers()
        {
            return sharedData.customers;
        }

        static public List<Product> GetProducts()
        {
            return sharedData.products;
        }

        static public List<Purchase> GetAllPurchases()
        {
            return sharedData.purchases;
        }

        static public uint GetCustomerCount()
        {
            return (uint)sharedData.customers.Count;
        }

        static public uint GetProductCount()
        {
            return (uint)sharedData.products.Count;
        }

        static public uint GetPurchaseCount()
        {
            return (uint)sharedData.purchases.Count;
        }

        /// <summary>
        /// Builds a new list each call, but its items are the stored objects themselves.
        /// </summary>
        static public List<Purchase> GetFilteredPurchases()
        {
            List<Purchase> purchases = new List<Purchase>();
            foreach (Purchase p in sharedData.purchases)
            {
                if (PassesFilters(p))
                    purchases.Add(p);
            }
            return purchases;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so shared data holding two
        /// records with the same id makes this throw.
        /// </summary>
        static public void CreateLookups()
        {
            productLookup.Clear();
            foreach (Product p in sharedData.products)
            {
                productLookup.Add(p.id, p);
            }

            customerLookup.Clear();
            foreach (Customer c in sharedData.customers)
            {
                customerLookup.Add(c.id, c);
            }

            purchaseLookup.Clear();
            foreach (Purchase p in sharedData.purchases)
            {
                purchaseLookup.Add(p.id, p);
            }
        }

        static public bool IsCustomerInUse(uint id)
        {
            bool rc = false;
            foreach (Purchase p in sharedData.purchases)
            {
                if (p.customerID == id)
                {
                    rc = true;
                    break;
                }
            }
            return rc;
        }

        static public bool IsProductInUse(uint id)
        {
            bool rc = false;
            foreach (Purchase p in sharedData.purchases)
            {
                if (p.productID == id)
                {
                    rc = true;
                    break;
                }
            }
            return rc;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException when the id is absent from the last
        /// rebuild.
        /// </summary>
        static public Customer GetCustomer(uint id)
        {
            return customerLookup[id];
        }

        static public Product GetProduct(uint id)
        {
            return productLookup[id];
        }

        static public Purchase GetPurchase(uint id)
        {
            return purchaseLookup[id];
        }

        /// <summary>
        /// Copies the edited fields onto the stored instance found by id, then re-sorts because the
        /// name may have changed. Nothing is written to disk until a later Store.
        /// </summary>
        static public void UpdateProduct(Product product)
        {
            product.CopyTo(productLookup[product.id]);
            sharedData.products.Sort();
        }

        static public void UpdatePurchase(Purchase purchase)
        {
            purchase.CopyTo(purchaseLookup[purchase.id]);
            sharedData.purchases.Sort();
        }

        static public void UpdateCustomer(Customer customer)
        {
            customer.CopyTo(customerLookup[customer.id]);
            sharedData.customers.Sort();
        }

    }
}
