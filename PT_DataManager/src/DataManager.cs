/*
 * Keeps all of the program's records in one in-memory Database, read from and written to an XML
 * file in the working directory. Static methods add, update, remove and query customers, products,
 * purchases, adjustments, taxes, stock transactions, alerts and plugin data. Each list has an ID
 * dictionary rebuilt from it, product stock levels are found by replaying stock transactions, and
 * a separate action-item list is recomputed from current state. Initialize, a restore or an import
 * must run first, because they fill the handler buckets, indexes and stock levels. The
 * fastProcessing flag skips storing and refreshing for bulk work that finishes those steps itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PT_Plugins;
using PT_Common;
using PT_Serialization;

namespace PT_DataManager {
    /// <summary>
    /// Every member is static, so there is exactly one data set per process and every caller sees
    /// the same lists and indexes.
    /// </summary>
    public static class DataManager {
        /////////////////////////////////////////////////////////
        // private & internal stuff
        /////////////////////////////////////////////////////////
        public static readonly UInt32 VERSION_DATAMANAGER = 200;
        /// <summary>
        /// The live data set. Initialize, RestoreFromBackup and ImportFromVersion1 replace it
        /// wholesale, and each of them rebuilds the indexes afterwards because the dictionaries
        /// below would otherwise still describe the old object.
        /// </summary>
        private static Database _database= new Database();
        /// <summary>
        /// The single change listener set by SetChangeNotificationFunction; while it is null,
        /// NotifyUser does nothing.
        /// </summary>
        private static DataChangedDelegate _dataChangedDelegate= null;

        /// <summary>
        /// Handlers keyed by record kind and then by operation. The add, update and remove methods
        /// index straight into this, so every combination must exist; InitializeItemHandlers
        /// creates them, and until it runs AddItemHandler would hit a missing key.
        /// </summary>
        private static Dictionary<ItemHandler.ITEM_DELEGATE_TYPES, Dictionary<ItemHandler.ITEM_OPERATION_TYPES, List<ItemHandler>>> _itemHandlers = new Dictionary<ItemHandler.ITEM_DELEGATE_TYPES, Dictionary<ItemHandler.ITEM_OPERATION_TYPES, List<ItemHandler>>>();

        /// <summary>
        /// ID lookups built from the matching _database lists. Get..., Is... and the update methods
        /// all go through these, so they are rebuilt whenever list membership changes; a stale one
        /// misses new items or still finds removed ones.
        /// </summary>
        private static Dictionary<UInt32, Customer> _customerDict = new Dictionary<UInt32, Customer>();
        private static Dictionary<UInt32, Adjustment> _adjustmentDict = new Dictionary<UInt32, Adjustment>();
        /// <summary>
        /// Tax items use the Adjustment type but live in their own list and index, separate from
        /// ordinary adjustments.
        /// </summary>
        private static Dictionary<UInt32, Adjustment> _taxDict = new Dictionary<UInt32, Adjustment>();
        private static Dictionary<UInt32, Product> _productDict = new Dictionary<UInt32, Product>();
        private static Dictionary<UInt32, Purchase> _purchaseDict = new Dictionary<UInt32, Purchase>();
        /// <summary>
        /// Besides lookups, CreateActionItems uses this to find line items whose inventoryTransID
        /// names no stock transaction, so it must be rebuilt before that check to avoid false or
        /// missed warnings.
        /// </summary>
        private static Dictionary<UInt32, StockTransaction> _stockDict = new Dictionary<UInt32, StockTransaction>();
        private static Dictionary<UInt32, Alert> _alertDict = new Dictionary<UInt32, Alert>();
        
        /// <summary>
        /// Derived warnings that are never stored; CreateActionItems throws this list away and
        /// builds a new one each time.
        /// </summary>
        private static List<Alert> _actionItems = new List<Alert>();

        // Smart Stuff
        private const string DATA_FILE = "PTData.xml";
        /// <summary>
        /// How many of the newest backups RemoveOldBackups keeps.
        /// </summary>
        private const int MAX_BACKUPS = 5;
        /// <summary>
        /// The data file path is relative, so this checks the current working directory.
        /// </summary>
        public static bool IsFirstRun() {
            return !File.Exists(DATA_FILE);
        }

        /// <summary>
        /// Builds a name from today's local date with a four-digit year and two-digit month and
        /// day, so names sort in date order as plain strings. Every backup made on the same day
        /// gets the same name.
        /// </summary>
        public static string defaultBackupFileName {
            get {
                DateTime time = DateTime.Now;
                return string.Format("{0}-{1:D4}{2:D2}{3:D2}.pba", 
                    "PT Backup", 
                    time.Year, time.Month, time.Day);
            }
        }
        /// <summary>
        /// The write result is returned, but pruning runs whether or not the write succeeded.
        /// </summary>
        public static bool CreateBackup() {
            bool created = CreateBackup(defaultBackupFileName);
            RemoveOldBackups();
            return created;
        }
        /// <summary>
        /// If the backup cannot be read, this returns false and the current data and settings are
        /// left as they were. On success, the restored database is only held in memory. It reaches
        /// the data file at the next Store, such as the next change or Shutdown.
        /// </summary>
        public static bool RestoreFromBackup(string fileName) {
            BackupFile file = new BackupFile();
            if (!Common.XMLFileSerializer<BackupFile>.Deserialize(fileName, ref file)) { return false; }

            _database = file.database;
            Configuration.data = file.localData;

            // Writes the restored settings out and then reads them back through Configuration's
            // normal load path.
            Configuration.Store();
            Configuration.Load();

            // Indexes come first because CalculateStockLevels looks products up through
            // _productDict. Plugins are reloaded before action items are computed.
            BuildFastIndexes();
            CalculateStockLevels();
            PluginManager.Load();
            CreateActionItems();

            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);

            return true;
        }
        /// <summary>
        /// One file holds both the database and the local settings, which is what RestoreFromBackup
        /// reads back. Returns whatever the serializer reports.
        /// </summary>
        public static bool CreateBackup(string fileName) {
            BackupFile file = new BackupFile();
            file.database = _database;
            file.localData = Configuration.data;
            return Common.XMLFileSerializer<BackupFile>.Serialize(fileName, file);
        }
        /// <summary>
        /// Rebuilds every purchase-type stock transaction from the purchases' line items, leaving
        /// other transaction types alone. This is what clears the "invalid stock transaction data"
        /// action item.
        /// </summary>
        public static void ReconcileStockTransactions() {
            List<StockTransaction> newList = new List<StockTransaction>();
            // Copies the non-purchase transactions into a new list instead of removing from the
            // list being enumerated.
            foreach (StockTransaction trans in _database.stockTransactions) {
                if (trans.type != StockTransaction.TRANSACTION_TYPE.PURCHASE) {
                    newList.Add(trans);
                }
            }
            _database.stockTransactions = newList;

            // The product lookup below throws KeyNotFoundException if a line item names a product
            // no longer in the index.
            foreach (Purchase purch in _database.purchases) {
                foreach (LineItem item in purch.items) {
                    StockTransaction trans = new StockTransaction();
                    trans.createDate = purch.createDate;
                    // Purchases take stock out, so quantity 3 becomes -3. The price is the
                    // product's current stockPrice, not the one recorded before.
                    trans.quantity = -(int)item.quantity;
                    trans.productID = item.productID;
                    trans.stockPrice = _productDict[item.productID].stockPrice;
                    trans.purchaesID = purch.ID;
                    trans.type = StockTransaction.TRANSACTION_TYPE.PURCHASE;
                    // Fast mode adds to stockLevel on top of levels that still counted the dropped
                    // transactions. That is harmless because CalculateStockLevels below recomputes
                    // every level from scratch. The returned ID is written back into the line
                    // item.
                    item.inventoryTransID = AddStockTransaction(trans, true);
                }
            }
            // Persist first, then rebuild _stockDict so the new IDs are known before
            // UpdateActionItems checks line items against it.
            Store();
            BuildFastIndexes();
            CalculateStockLevels();
            UpdateActionItems();

        }
        /// <summary>
        /// Converts the older data set into a brand-new database, replacing whatever is loaded.
        /// Returns false without changing anything only if the old data cannot be loaded. After
        /// that point, an exception partway through leaves a partly built database in memory.
        /// </summary>
        public static bool ImportFromVersion1() {
            // Step 1: Load Old Data:
            if (!PT_V1Data.Configuration.Load()) { return false; }
            // From here on the current settings and database are discarded, so a failure later
            // leaves only what has been copied so far.
            Configuration.data = new LocalData();
            
            // Step 2: Initialize new version
            _database = new Database();            
            _database.Initialize();

            // Step 3: Copy Email Settings
            Configuration.data.emailModel.useSmtpServer = PT_V1Data.Configuration.localData.useSmtpServer;
            Configuration.data.emailModel.smtpPassword = PT_V1Data.Configuration.localData.smtpPassword;
            Configuration.data.emailModel.smtpPort = PT_V1Data.Configuration.localData.smtpPort;
            Configuration.data.emailModel.smtpServer = PT_V1Data.Configuration.localData.smtpServer;
            Configuration.data.emailModel.smtpUsername = PT_V1Data.Configuration.localData.smtpUsername;
            // The password flag is derived from the copied password being non-empty; a null
            // password would throw here.
            Configuration.data.emailModel.smtpUsesPassword = Configuration.data.emailModel.smtpPassword.Length > 0;


            // Map each old ID to the new ID from GetNextID, so old purchase rows can be pointed at
            // the new customers and products.
            Dictionary<uint, uint> customerConversion = new Dictionary<uint, uint>();
            Dictionary<uint, uint> productConversion = new Dictionary<uint, uint>();
            Dictionary<uint, uint> purchaseConversion = new Dictionary<uint, uint>();

            List<PT_V1Data.Customer> oldCustomers = PT_V1Data.Configuration.GetCustomers();
            foreach (PT_V1Data.Customer cust in oldCustomers) {
                Customer newCust = new Customer();
                newCust.firstName = cust.firstName;
                newCust.lastName = cust.lastName;
                newCust.phone = cust.phone;
                newCust.email = cust.email;
                newCust.receiveEmail = cust.receiveEmail;
                // Fast mode skips the per-record store. A duplicate first and last name still
                // throws and stops the import.
                customerConversion[cust.id] = AddCustomer(newCust, true);
            }

            List<PT_V1Data.Product> oldProducts = PT_V1Data.Configuration.GetProducts();
            foreach (PT_V1Data.Product prod in oldProducts) {
                Product newProd = new Product();
                newProd.name = prod.name;
                newProd.partNo = prod.partNo;
                newProd.salePrice = prod.price;
                // The old product had one price, so it seeds both the sale and the stock price.
                newProd.stockPrice = prod.price;
                newProd.notes = prod.notes;
                // A base level of 0 still creates a zero-quantity QUANTITY_CHANGE transaction for
                // every product. AddProduct puts each product in _productDict right away, so later
                // purchases can look it up.
                productConversion[prod.id] = AddProduct(newProd, 0,  true);
            }

            List<PT_V1Data.Purchase> oldPurchases = PT_V1Data.Configuration.GetAllPurchases();
            oldPurchases.Sort();

            // Old rows are one product each. Rows sharing a date and a customer ID are grouped so
            // they become one new purchase with several line items. For example, three rows on the
            // same date for customer 7 give one purchase with three line items.
            Dictionary<DateTime, Dictionary<uint, List<PT_V1Data.Purchase>>> oldPurchaseIndex = new Dictionary<DateTime, Dictionary<uint, List<PT_V1Data.Purchase>>>();
            foreach (PT_V1Data.Purchase oldPurchase in oldPurchases) {
                if (!oldPurchaseIndex.ContainsKey(oldPurchase.date)) {
                    oldPurchaseIndex[oldPurchase.date] = new Dictionary<uint, List<PT_V1Data.Purchase>>();
                }
                if (!oldPurchaseIndex[oldPurchase.date].ContainsKey(oldPurchase.customerID)) {
                    oldPurchaseIndex[oldPurchase.date][oldPurchase.customerID] = new List<PT_V1Data.Purchase>();
                }            
                oldPurchaseIndex[oldPurchase.date][oldPurchase.customerID].Add(oldPurchase);
            }
            foreach (DateTime date in oldPurchaseIndex.Keys) {
                foreach (uint customerID in oldPurchaseIndex[date].Keys) {
                    List<PT_V1Data.Purchase> purchases = oldPurchaseIndex[date][customerID];
                    Purchase newPurch = new Purchase();
                    newPurch.createDate = date;
                    // Throws KeyNotFoundException if an old row refers to a customer ID that was
                    // not among the old customers; the product lookup below behaves the same way.
                    newPurch.customerID = customerConversion[customerID];
                    foreach (PT_V1Data.Purchase prod in purchases) {
                        LineItem li = new LineItem();
                        li.quantity = prod.quantity;
                        li.price = prod.price;
                        li.notes = prod.notes;
                        li.productID = productConversion[prod.productID];
                        newPurch.items.Add(li);
                    }
                
                    // The private overload is used, so the 100-purchase license check in the
                    // public AddPurchase does not apply to imported data.
                    AddPurchase(newPurch, true);
                }    
            }
            // Levels are recomputed from all imported transactions before storing. The indexes,
            // including _stockDict which fast mode never refreshed, are rebuilt before action
            // items are computed.
            CalculateStockLevels();
            Store();
            BuildFastIndexes();
            UpdateActionItems();

            return true;
        }

        /// <summary>
        /// Recomputes action items and then tells the listener, with item ID 0.
        /// </summary>
        private static void UpdateActionItems() {
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Handles three cases. With no data file it starts empty and returns true. With an
        /// unreadable file it starts empty and returns false, and that file is overwritten at the
        /// first Store. With a good load it tidies customer text fields. Nothing is written here,
        /// so a new database reaches disk only at the first change or at Shutdown.
        /// </summary>
        public static bool Initialize() {
            bool initialized = true;

            if (!File.Exists(DATA_FILE)) {
                _database = new Database();
                _database.Initialize();
            }
            else if (!Common.XMLFileSerializer<Database>.Deserialize(DATA_FILE, ref _database)) {
                _database = new Database();
                _database.Initialize();
                initialized = false;
            }
            else {
                // Strips stray whitespace from loaded customer fields; a null field would throw
                // NullReferenceException.
                foreach (Customer customer in _database.customers) {
                    customer.firstName = customer.firstName.Trim();
                    customer.lastName = customer.lastName.Trim();
                    customer.phone = customer.phone.Trim();
                    customer.salutation = customer.salutation.Trim();
                    customer.state = customer.state.Trim();
                    customer.address = customer.address.Trim();
                }
            }
            // Creating handler buckets here also drops any handlers registered before Initialize.
            // After this, indexes must exist before stock levels, and both before action items.
            InitializeItemHandlers();
            BuildFastIndexes();
            CalculateStockLevels();
            CreateActionItems();
            return initialized;
        }

        /// <summary>
        /// Creates an empty list for every pair of record kind and operation enum values, so
        /// lookups in the add, update and remove methods always find a list.
        /// </summary>
        private static void InitializeItemHandlers() {
            _itemHandlers = new Dictionary<ItemHandler.ITEM_DELEGATE_TYPES, Dictionary<ItemHandler.ITEM_OPERATION_TYPES, List<ItemHandler>>>();
            
            foreach (ItemHandler.ITEM_DELEGATE_TYPES type in Enum.GetValues(typeof(ItemHandler.ITEM_DELEGATE_TYPES))) {
                _itemHandlers[type] = new Dictionary<ItemHandler.ITEM_OPERATION_TYPES, List<ItemHandler>>();
                foreach (ItemHandler.ITEM_OPERATION_TYPES oper in Enum.GetValues(typeof(ItemHandler.ITEM_OPERATION_TYPES))) {
                    _itemHandlers[type][oper] = new List<ItemHandler>();
                }
            }
        }
        /// <summary>
        /// The handler's own type and operation pick its bucket. Handlers run in registration
        /// order, and registering one twice makes it run twice.
        /// </summary>
        public static void AddItemHandler(ItemHandler handler) {
            _itemHandlers[handler.type][handler.operation].Add(handler);
        }
        /// <summary>
        /// Sorts every list except alerts and plugin data in place, using each type's own ordering,
        /// before writing. Positions in lists handed out by GetCustomerList and similar methods
        /// change after any store. Never returns false: a failed write throws.
        /// </summary>
        private static bool Store() {
            _database.customers.Sort();
            _database.adjustments.Sort();
            _database.taxes.Sort();
            _database.products.Sort();
            _database.purchases.Sort();
            _database.stockTransactions.Sort();

            if (Common.XMLFileSerializer<Database>.Serialize(DATA_FILE, _database)) {
                return true;
            }
            else {
                throw new Exception("Unable to store Purchase Tracker Data");
            }
        }
        /// <summary>
        /// The backup is written before the data file, from the same in-memory state.
        /// </summary>
        public static bool Shutdown() {
            CreateBackup();
            return Store();
        }
        /// <summary>
        /// Public wrapper over the same listing that pruning uses.
        /// </summary>
        public static List<string> GetBackupFiles() {
            return GetBackupFileList();
        }
        private static List<string> GetBackupFileList() {
            // Only matches names starting with "PT Backup" and ending ".pba" in the working
            // directory, including copies made by hand under such names.
            string[] files = Directory.GetFiles(".", "PT Backup*.pba");
            List<string> answer = new List<string>();
            foreach (string file in files) {
                answer.Add(file);
            }
            // Because the date in the name is zero-padded, string sorting puts older backups
            // first.
            answer.Sort();
            return answer;
        }
        /// <summary>
        /// After reversing, the newest backups come first and everything from position MAX_BACKUPS
        /// on is deleted. With 7 files, positions 5 and 6, the two oldest, are removed; with 5 or
        /// fewer, nothing is.
        /// </summary>
        private static void RemoveOldBackups() {
            List<string> fileList = GetBackupFileList();
            fileList.Reverse();
            if (fileList.Count > MAX_BACKUPS) {
                for (int i = MAX_BACKUPS; i < fileList.Count; i++) {
                    File.Delete(fileList[i]);
                }
            }
        }
        private static void ResetFastIndexes() {
            _customerDict = new Dictionary<uint, Customer>();
            _adjustmentDict = new Dictionary<uint, Adjustment>();
            _taxDict = new Dictionary<uint, Adjustment>();
            _productDict = new Dictionary<uint, Product>();
            _purchaseDict = new Dictionary<uint, Purchase>();
        }
        /// <summary>
        /// Rebuilds all seven indexes from the current lists. Call it after _database is replaced
        /// or after items are added or removed outside the per-method index updates.
        /// </summary>
        private static void BuildFastIndexes() {
            _customerDict = ListToDict<Customer>.ToDictionary(_database.customers);
            _adjustmentDict = ListToDict<Adjustment>.ToDictionary(_database.adjustments);
            _taxDict = ListToDict<Adjustment>.ToDictionary(_database.taxes);
            _productDict = ListToDict<Product>.ToDictionary(_database.products);
            _purchaseDict = ListToDict<Purchase>.ToDictionary(_database.purchases);
            _stockDict = ListToDict<StockTransaction>.ToDictionary(_database.stockTransactions);
            _alertDict = ListToDict<Alert>.ToDictionary(_database.alerts);
        }
        /// <summary>
        /// ID 0 means the change is not about one particular record.
        /// </summary>
        private static void NotifyUser(CHANGED_DATA_TYPE type) {
            NotifyUser(type, 0);
        }
        /// <summary>
        /// Exceptions from the listener are swallowed. By this point the data has already been
        /// stored, and a failing listener does not stop the rest of the calling method.
        /// </summary>
        private static void NotifyUser(CHANGED_DATA_TYPE type, uint id) {
            try {
                if (_dataChangedDelegate != null) {
                    _dataChangedDelegate(type, id);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Builds the warning list from current data: empty core lists, e-mail problems, low stock,
        /// purchases without a customer, and at most one stock-reconcile warning. It depends on
        /// Configuration.data and on _stockDict being current.
        /// </summary>
        public static void CreateActionItems() {
            _actionItems = new List<Alert>();

            ////////////// No Customers Defined ///////////////////
            if (_database.customers.Count == 0) {
                // High-priority warnings mark the lists the program cannot work without; missing
                // adjustments and taxes below are only low priority.
                _actionItems.Add(new Alert(
                    Alert.PRIORITY.HIGH, 
                    Alert.CORRECTION_OPTION.CUSTOMERS_WINDOW,
                    "There are no customers defined.",
                    "You will need to add at least one customer to the system before you can use it.", "", true));
            }

            ////////////// No Adjustments Defined ///////////////////
            if (_database.adjustments.Count == 0) {
                _actionItems.Add(new Alert(
                    Alert.PRIORITY.LOW,
                    Alert.CORRECTION_OPTION.ADJUSTMENTS_WINDOW,
                    "There are no Adjustments defined.",
                    "Adjustments are used to account for fees (e.g. shipping) and discounts (e.g. coupons) associated with a purchase.  You don't need to define or use them, but they will help to paint a more accurate picture of your business transactions. ", "", true));
            }

            ////////////// No Tax Items Defined ///////////////////
            if (_database.taxes.Count == 0) {
                _actionItems.Add(new Alert(
                    Alert.PRIORITY.LOW,
                    Alert.CORRECTION_OPTION.TAXES_WINDOW,
                    "There are no Tax Items defined.",
                    "Tax Items are used to calculate taxes for your purchase.", "", true));
            }

            ////////////// No Products Defined ///////////////////
            if (_database.products.Count == 0) {
                _actionItems.Add(new Alert(
                    Alert.PRIORITY.HIGH,
                    Alert.CORRECTION_OPTION.PRODUCTS_WINDOW,
                    "There are no products defined.",
                    "You will need to add at least one product to the system before you can use it.", "", true));
            }

            ///////////////// Emailer Warnings ////////////////////

            if (Configuration.data.emailModel.useSmtpServer) { // Only if they are using email.
                foreach (Customer cust in _database.customers) {
                    if (cust.receiveEmail) {
                        if (!PT_Logic.Logic.IsValidEmail(cust.email)) {
                            _actionItems.Add(new Alert(
                                Alert.PRIORITY.LOW,
                                Alert.CORRECTION_OPTION.EDIT_CUSTOMER_WINDOW,
                                cust.ID,
                                string.Format("Invalid email address for {0}", cust.ToString()),
                                string.Format("The email address for {0} does not appear to be valid.  You will need to correct this if you wish to use the mail features of this program.", cust.ToString()),
                                true));
                        }
                        // A blank salutation only matters in last-name salutation mode; a null
                        // salutation would throw here.
                        if ((cust.salutation.Length == 0) && (Configuration.data.emailModel.salMode == EMailModel.SALUTATION_MODE.SAL_LAST_NAME)) {
                            _actionItems.Add(new Alert(
                                Alert.PRIORITY.LOW,
                                Alert.CORRECTION_OPTION.EDIT_CUSTOMER_WINDOW,
                                cust.ID,
                                string.Format("Invalid salutation for {0}", cust.ToString()),
                                string.Format("The salutation for {0} appears to be blank.  You will need to correct this if you wish to use the mail features of this program.", cust.ToString()),
                                true));
                        }
                    }
                }
            }
            //////////////////  Stock Levels Low ///////////////////////
            foreach (Product prod in _database.products) {
                // A minimum of 0 turns the check off. Otherwise level at or below the minimum
                // warns: with minimum 5, level 5 warns and level 6 does not. The product is passed
                // via productID, with 0 in the ID slot.
                if (prod.stockLevelMin > 0 && prod.stockLevel <= prod.stockLevelMin) {
                    _actionItems.Add(new Alert(
                        Alert.PRIORITY.HIGH,
                        Alert.CORRECTION_OPTION.EDIT_PRODUCT_WINDOW,
                        0,
                        string.Format("Stock Levels for '{0}' are low.", prod.name),
                        "The current number of units for the product are below the minimum  level set for the product.  You need to add more inventory for this item.",
                        true) { productID = prod.ID });
                }
            }

            ////////////////// Invalid Customers in Purchases /////////////////////
            bool stockErrorsShown = false;
            
            foreach (Purchase purch in _database.purchases) {
                // Customer ID 0 is the marker for a purchase with no valid customer.
                if (purch.customerID == 0) {
                    _actionItems.Add(new Alert(
                        Alert.PRIORITY.HIGH,
                        purch.ID,
                        Alert.CORRECTION_OPTION.PURCHASE_WINDOW,
                        string.Format("Purchase has invalid customer data."),
                        "The customer data for this purchase is invalid.  Until it is corrected, some features may not be available.  When you edit the Purchase, you will have to set the customer again (which is all that is required).",
                        true));
                }
                if (!stockErrorsShown) {
                    foreach (LineItem item in purch.items) {
                        // A line item whose inventoryTransID is not in _stockDict points at no
                        // stock transaction.
                        if (!_stockDict.ContainsKey(item.inventoryTransID)) {
                            stockErrorsShown = true;
                            break;
                        }
                    }
                }
            }
            if (stockErrorsShown) {
                _actionItems.Add(new Alert(
                    Alert.PRIORITY.HIGH,
                    Alert.CORRECTION_OPTION.RECONCILE_STOCK,
                    string.Format("Purchases have invalid stock transaction data."),
                    "At least one purchase has been found which contains invalid stock transaction data.  To correct this, use the \"Force Stock Reconciliation\" option on the Utilities menu.",
                    "",
                    true));
            }

            // Uses Alert's own ordering, so display order does not depend on the order of the
            // checks above.
            _actionItems.Sort();
        }
        /// <summary>
        /// Replaces any earlier listener rather than adding to it; passing null turns notifications
        /// off.
        /// </summary>
        public static void SetChangeNotificationFunction(DataChangedDelegate funct) {
            _dataChangedDelegate = funct;
        }

        //////////////// Various Counts ////////////////////
        public static UInt32 customerCount {
            get {
                return Convert.ToUInt32(_database.customers.Count);
            }
        }
        public static UInt32 adjustmentCount {
            get {
                return Convert.ToUInt32(_database.adjustments.Count);
            }
        }
        public static UInt32 taxItemCount {
            get {
                return Convert.ToUInt32(_database.taxes.Count);
            }
        }
        public static UInt32 productCount {
            get {
                return Convert.ToUInt32(_database.products.Count);
            }
        }
        public static UInt32 purchaseCount {
            get {
                return Convert.ToUInt32(_database.purchases.Count);
            }
        }
        public static UInt32 stockAdjustments {
            get {
                return Convert.ToUInt32(_database.stockTransactions.Count);
            }
        }

        /// <summary>
        /// Reflects the last CreateActionItems run, not the current data.
        /// </summary>
        public static UInt32 actionItemCount {
            get {
                return Convert.ToUInt32(_actionItems.Count);
            }
        }
        /////////////////// Retrieval ////////////////////////
        private static T GetItemByID<T>(UInt32 ID, Dictionary<UInt32, T> dict) {
            T item;
            if (!dict.TryGetValue(ID, out item)) {
                throw new Exception(string.Format("No such ID=[{0}]",ID));
            }
            return item;
        }
        public static Product GetProduct(UInt32 ID) {
            return GetItemByID(ID, _productDict);
        }
        public static Customer GetCustomer(UInt32 ID) {
            return GetItemByID(ID, _customerDict);
        }
        public static Adjustment GetAdjustment(UInt32 ID) {
            return GetItemByID(ID, _adjustmentDict);
        }
        public static Adjustment GetTaxItem(UInt32 ID) {
            return GetItemByID(ID, _taxDict);
        }
        public static Purchase GetPurchase(UInt32 ID) {
            return GetItemByID(ID, _purchaseDict);
        }
        /// <summary>
        /// Returns the live list, not a copy; changes made through it skip Store, the indexes and
        /// the notifications.
        /// </summary>
        public static List<Customer> GetCustomerList() {
            return _database.customers;
        }
        /// <summary>
        /// Finds the distinct customers behind the purchases that pass the filter, then keeps those
        /// who can be mailed. Those customers opted in, have a valid address, and have a salutation
        /// when the mode needs one. These are the same conditions CreateActionItems warns about.
        /// The result is sorted.
        /// </summary>
        public static List<Customer> GetCustomerListForEMail(DataFilter filter) {
            List<Purchase> purchases = GetPurchaseList(filter);
            // Used as a set: the key marks a customer as seen and the stored value is ignored, so
            // a customer with many purchases appears once.
            Dictionary<UInt32, UInt32> UsedCustomers = new Dictionary<uint, uint>();
            foreach (Purchase purch in purchases) {
                if (!UsedCustomers.ContainsKey(purch.customerID)) {
                    UsedCustomers[purch.customerID] = 0;
                }
            }
            List<Customer> answer = new List<Customer>();
            foreach (UInt32 ID in UsedCustomers.Keys) {

                // A purchase without a customer (ID 0) has no one to mail.
                if (!_customerDict.ContainsKey(ID)) { continue; }
                Customer cust = _customerDict[ID];
                bool pass = true;

                if (pass && !cust.receiveEmail) { pass = false; }
                if (pass && !PT_Logic.Logic.IsValidEmail(cust.email)) { pass = false; }
                // Mirrors the salutation warning in CreateActionItems: a blank salutation only
                // excludes a customer in last-name mode.
                if (pass && Configuration.data.emailModel.salMode == EMailModel.SALUTATION_MODE.SAL_LAST_NAME && cust.salutation.Length == 0) {
                    pass = false;
                }
                if (pass) { answer.Add(_customerDict[ID]); }
            }
            answer.Sort();
            return answer;
        }
        public static List<Adjustment> GetAdjustmentList() {
            return _database.adjustments;
        }
        public static List<Adjustment> GetTaxItemList() {
            return _database.taxes;
        }
        public static List<Product> GetProductList() {
            return _database.products;
        }
        /// <summary>
        /// Returns a new list but the purchase objects themselves. As a side effect it calls
        /// CalculateValue on each purchase that passes the filter.
        /// </summary>
        public static List<Purchase> GetPurchaseList(DataFilter filter) {
            List<Purchase> answer = new List<Purchase>();
            foreach (Purchase purch in _database.purchases) {
                if (purch.PassesFilter(filter)) {
                    answer.Add(purch);
                    purch.CalculateValue();
                }
            }
            return answer;
        }
        public static List<StockTransaction> GetStockTransactions(DataFilter filter) {
            List<StockTransaction> answer = new List<StockTransaction>();
            foreach (StockTransaction stoc in _database.stockTransactions) {
                if (stoc.PassesFilter(filter)) {
                    answer.Add(stoc);
                }
            }
            return answer;
        }
        /// <summary>
        /// Sums price times quantity for transactions before the date. Purchases have negative
        /// quantities and subtract. For example, +10 units at 2.50 and a purchase of 3 at 2.50 give
        /// 17.50. Comparisons use the full DateTime, so includeDate only matters for transactions
        /// stamped exactly at date.
        /// </summary>
        public static decimal GetStockValueBefore(DateTime date, bool includeDate) {
            decimal answer = 0.0m;
            foreach (StockTransaction stock in _database.stockTransactions) {
                if (includeDate) {
                    if (stock.createDate <= date) {
                        answer += stock.stockPrice * stock.quantity;
                    }
                }
                else {
                    if (stock.createDate < date) {
                        answer += stock.stockPrice * stock.quantity;
                    }                
                }
            }
            return answer;
        }
        /// <summary>
        /// Strictly after date. GetStockValueBefore(date, true) plus this value covers every
        /// transaction exactly once.
        /// </summary>
        public static decimal GetStockValueAfter(DateTime date) {
            decimal answer = 0.0m;
            foreach (StockTransaction stock in _database.stockTransactions) {
                if (stock.createDate > date) {
                    answer += stock.stockPrice * stock.quantity;
                }
            }
            return answer;
        }

        
        /////////////////////// Tests ///////////////////////
        private static bool IsCustomer(UInt32 id) {
            return _customerDict.ContainsKey(id);
        }
        private static bool IsStockTransaction(UInt32 id) {
            return _stockDict.ContainsKey(id);
        }
        private static bool IsProduct(UInt32 id) {
            return _productDict.ContainsKey(id);
        }
        private static bool IsPurchase(UInt32 id) {
            return _purchaseDict.ContainsKey(id);
        }
        private static bool IsAdjustment(UInt32 id) {
            return _adjustmentDict.ContainsKey(id);
        }
        private static bool IsAlert(UInt32 id) {
            return _alertDict.ContainsKey(id);
        }
        private static bool IsTax(UInt32 id) {
            return _taxDict.ContainsKey(id);
        }
        /// <summary>
        /// Every record kind gets its ID from the same GetNextID call, so a bare ID can be matched
        /// against purchases without knowing its kind. Sets where only when a match is found.
        /// </summary>
        private static bool IsItemUsed(UInt32 id, ref string where) {
            foreach (Purchase purch in _database.purchases) {
                if (purch.UsesID(id)) {
                    where = "purchase";
                    return true;
                }
            }    
            return false;        
        }
        /// <summary>
        /// Exact, case-sensitive comparison: "Ann Lee" and "ann Lee" count as different customers.
        /// </summary>
        private static bool IsCustomerNameUsed(string firstName, string lastName) {
            foreach (Customer cust in _database.customers) {
                if (cust.firstName == firstName && cust.lastName == lastName) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Exact, case-sensitive comparison, used only when adding a product.
        /// </summary>
        private static bool IsProductNameUsed(string productName) {
            foreach (Product prod in _database.products) {
                if (prod.name == productName) {
                    return true;
                }
            }
            return false;
        }
        //////////////////////// Add /////////////////////////
        public static void AddAdjustment(Adjustment item) {
            if (item.ID != 0) {
                throw new Exception("Cannot add an Adjustment with an ID != 0");
            }
            item.ID = GetNextID();
            _database.adjustments.Add(item);
            Store();
            _adjustmentDict = ListToDict<Adjustment>.ToDictionary(_database.adjustments);
            NotifyUser(CHANGED_DATA_TYPE.ADJUSTMENT, item.ID);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Stored alerts are kept apart from the computed action items. This notifies the listener
        /// but does not recompute action items.
        /// </summary>
        public static void AddAlert(Alert item) {
            if (item.ID != 0) {
                throw new Exception("Cannot add an Alert with an ID != 0");
            }
            item.ID = GetNextID();
            _database.alerts.Add(item);
            Store();
            _alertDict = ListToDict<Alert>.ToDictionary(_database.alerts);
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Returns the live stored alert list.
        /// </summary>
        public static List<Alert> GetAlerts() {
            return _database.alerts;
        }
        /// <summary>
        /// Alerts dated in the future are held back until their executeDate passes.
        /// </summary>
        public static List<Alert> GetActiveAlerts() {
            List<Alert> answer = new List<Alert>();
            foreach (Alert item in _database.alerts) {
                if (item.executeDate <= DateTime.Now) {
                    answer.Add(item);
                }
            }
            return answer;
        }
        /// <summary>
        /// Same steps as AddAdjustment, but for the tax list and index.
        /// </summary>
        public static void AddTax(Adjustment item) {
            if (item.ID != 0) {
                throw new Exception("Cannot add a Tax Item with an ID != 0");
            }
            item.ID = GetNextID();
            _database.taxes.Add(item);
            Store();
            _taxDict = ListToDict<Adjustment>.ToDictionary(_database.taxes);
            NotifyUser(CHANGED_DATA_TYPE.TAX_ITEM, item.ID);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Rejects a non-zero ID and a duplicate first and last name before any change. The index
        /// is rebuilt even in fast mode, so later lookups during a bulk import find the customer.
        /// </summary>
        private static UInt32 AddCustomer(Customer item, bool fastProcessing) {
            if (item.ID != 0) {
                throw new Exception("Cannot add a Product with an ID != 0");
            }
            if (IsCustomerNameUsed(item.firstName, item.lastName)) {
                 throw new Exception(string.Format("A customer with that first/last name already exists."));
            }
           
            item.ID = GetNextID();
            _database.customers.Add(item);
            _customerDict = ListToDict<Customer>.ToDictionary(_database.customers);

            // Each handler's exception is reported under its plugin name and does not stop the
            // other handlers or the add.
            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.CUSTOMER][ItemHandler.ITEM_OPERATION_TYPES.ADD]) {
                try {
                    handler.Execute(item);
                }
                catch (Exception e) {
                    PT_Common.Common.DisplayException(e, handler.pluginName);
                }
            }
            // In fast mode the caller must store, notify and recompute action items later.
            if (!fastProcessing) {
                Store();    
                NotifyUser(CHANGED_DATA_TYPE.CUSTOMER, item.ID);
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }
            return item.ID;
        }
        public static UInt32 AddCustomer(Customer item) {
            return AddCustomer(item, false);
        }
        /// <summary>
        /// Checks every ID before assigning any, so a bad line item leaves nothing changed. IDs are
        /// then taken in order: the purchase first, then, for each line item, its own ID followed
        /// by its stock transaction's ID.
        /// </summary>
        private static UInt32 AddPurchase(Purchase item, bool fastProcessing) {
            if (item.ID != 0) { throw new Exception("Cannot add a Purchase with an ID != 0"); }
            foreach (LineItem liItem in item.items) {
                if (liItem.ID != 0) { throw new Exception("Cannot add a Purchase with a line item ID != 0"); }
            }
            item.ID = GetNextID();
            foreach (LineItem liItem in item.items) {
                liItem.ID = GetNextID();
                StockTransaction stock = new StockTransaction();
                stock.note = "";
                stock.productID = liItem.productID;
                // An unknown product throws KeyNotFoundException here. Transactions for earlier
                // line items have already been added by then.
                stock.stockPrice = _productDict[stock.productID].stockPrice;
                stock.quantity = -(int)liItem.quantity;
                stock.purchaesID = item.ID;
                stock.createDate = item.createDate;
                stock.type = StockTransaction.TRANSACTION_TYPE.PURCHASE;
                // The flag is passed on, so outside fast mode each line item's transaction is
                // stored and announced before the purchase itself is in the list.
                liItem.inventoryTransID = AddStockTransaction(stock, fastProcessing);
            }
            _database.purchases.Add(item);
            _purchaseDict = ListToDict<Purchase>.ToDictionary(_database.purchases);

            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.PURCHASE][ItemHandler.ITEM_OPERATION_TYPES.ADD]) {
                try {
                    handler.Execute(item);
                }
                catch (Exception e) {
                    PT_Common.Common.DisplayException(e, handler.pluginName);
                }
            }
            // _stockDict is refreshed here because the transactions were added before the
            // purchase. Stock levels are recomputed from scratch before storing.
            if (!fastProcessing) {
                BuildFastIndexes();
                CalculateStockLevels();
                Store();
                NotifyUser(CHANGED_DATA_TYPE.PURCHASE);
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }
            return item.ID;
        }
        /// <summary>
        /// Unlicensed use is capped at 100 stored purchases: with 99 stored, one more is accepted;
        /// with 100, this throws.
        /// </summary>
        public static UInt32 AddPurchase(Purchase item) {
            if (Configuration.IsPurchaseTrackerLicensed() || _database.purchases.Count < 100)
                return AddPurchase(item, false);
            else
                throw new Exception("You will need to purchase a license to add another purchase.");
        }
        public static UInt32 AddStockTransaction(StockTransaction trans) {
            return AddStockTransaction(trans, false);
        }
        /// <summary>
        /// The product must be in _productDict. Its stock level is adjusted at once by the
        /// transaction's quantity.
        /// </summary>
        private static UInt32 AddStockTransaction(StockTransaction trans, bool fastProcessing) {
            if (trans.ID != 0) {
                throw new Exception("Cannot add an Inventory Transaction with an ID != 0");
            }
            if (!_productDict.ContainsKey(trans.productID)) {
                throw new Exception(string.Format("Invalid product ID [{0}] for Inventory Transaction", trans.productID));
            }
            trans.ID = GetNextID();
            _database.stockTransactions.Add(trans);
            AdjustStockLevels(trans.productID, trans.quantity);
            // Fast mode skips the index rebuild, so the new transaction is missing from _stockDict
            // until a later BuildFastIndexes.
            if (!fastProcessing) {
                Store();
                BuildFastIndexes();
                NotifyUser(CHANGED_DATA_TYPE.PURCHASE);
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }
            return trans.ID;
        }
        /// <summary>
        /// Zeroes every product and replays all transactions. For example, +10 initial, -3 and -2
        /// from purchases give 5. A transaction whose product is not in _productDict throws
        /// KeyNotFoundException, so the index must be built first.
        /// </summary>
        private static void CalculateStockLevels() {
            foreach (Product prod in _database.products) {
                prod.stockLevel = 0;
            }
            foreach (StockTransaction trans in _database.stockTransactions) {
                AdjustStockLevels(trans.productID, trans.quantity);
            }
        }
        /// <summary>
        /// Applies a change with no floor, so a level can go negative when more is sold than
        /// stocked.
        /// </summary>
        private static void AdjustStockLevels(UInt32 productID, int qty) {
            _productDict[productID].stockLevel += qty;
        }
        /// <summary>
        /// Rejects a non-zero ID or a name already in use. The product always gets an opening
        /// QUANTITY_CHANGE transaction for baseStockLevel, even when that is 0.
        /// </summary>
        private static UInt32 AddProduct(Product item, UInt32 baseStockLevel, bool fastProcessing) {
            if (item.ID != 0) {
                throw new Exception("Cannot add a Product with an ID != 0");
            }
            if (IsProductNameUsed(item.name)) {
                throw new Exception(string.Format("A product with that name already exists."));
            }

            item.ID = GetNextID();
            _database.products.Add(item);
            // Entered into the index directly so AddStockTransaction's product check passes for
            // the opening transaction, even in fast mode.
            _productDict[item.ID] = item;
            
            StockTransaction trans = new StockTransaction();
            trans.quantity = (int)baseStockLevel;
            trans.note = "Adding Product";
            trans.productID = item.ID;
            trans.type = StockTransaction.TRANSACTION_TYPE.QUANTITY_CHANGE;
            trans.stockPrice = item.stockPrice;
            AddStockTransaction(trans, fastProcessing);

            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.PRODUCT][ItemHandler.ITEM_OPERATION_TYPES.ADD]) {
                try {
                    handler.Execute(item);
                }
                catch (Exception e) {
                    PT_Common.Common.DisplayException(e, handler.pluginName);
                }
            }
            // Outside fast mode, levels are recomputed, the data is stored and the product index
            // is rebuilt from the list.
            if (!fastProcessing) {
                CalculateStockLevels();
                Store();
                _productDict = ListToDict<Product>.ToDictionary(_database.products);
                NotifyUser(CHANGED_DATA_TYPE.PRODUCT, item.ID);
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }

            return item.ID;
        }
        public static UInt32 AddProduct(Product item, UInt32 baseStockLevel) {
            return AddProduct(item, baseStockLevel, false);
        }

        /////////////////////////// Store ///////////////////////

        public static void UpdateStockTransaction(StockTransaction item) {
            UpdateStockTransaction(item, false);       
        }
        /// <summary>
        /// Takes the old quantity back from the old product, then applies the new quantity to the
        /// new product. Moving a transaction between products works, and changing +10 to +7 on one
        /// product nets -3. A new product ID missing from the index throws after the first
        /// adjustment has been applied.
        /// </summary>
        private static void UpdateStockTransaction(StockTransaction item, bool fastProcessing) {
            if (item.ID == 0) {
                throw new Exception("Cannot update a Stock Transaction with an ID = 0");
            }
            if (!IsStockTransaction(item.ID)) {
                throw new Exception(string.Format("This is not a valid inventory transaction."));
            }
            StockTransaction toUpdate = _stockDict[item.ID];
            AdjustStockLevels(toUpdate.productID, -toUpdate.quantity);
            AdjustStockLevels(item.productID, item.quantity);
            // Fields are copied into the stored object, so the index entry and list item stay the
            // same object.
            item.CopyTo(toUpdate);

            if (!fastProcessing) {
                Store();
                NotifyUser(CHANGED_DATA_TYPE.PURCHASE);
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }
        }

        /// <summary>
        /// Copies the changes into the stored product, and handlers receive that stored object.
        /// Name uniqueness is only checked when adding, and stock levels are not recomputed here.
        /// </summary>
        public static void UpdateProduct(Product item) {
            if (item.ID == 0) {
                throw new Exception("Cannot update a Product with an ID = 0");
            }
            if (!IsProduct(item.ID)) {
                throw new Exception(string.Format("This is not a valid product."));
            }
            Product toUpdate = _productDict[item.ID];
            item.CopyTo(toUpdate);            
            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.PRODUCT][ItemHandler.ITEM_OPERATION_TYPES.UPDATE]) {
                try {
                    handler.Execute(toUpdate);
                }
                catch (Exception e) {
                    PT_Common.Common.DisplayException(e, handler.pluginName);
                }
            }

            Store();
            NotifyUser(CHANGED_DATA_TYPE.PRODUCT, item.ID);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Replaces the purchase's stock transactions first; this writes new inventoryTransID
        /// values into the incoming line items. Copying afterwards carries those IDs into the
        /// stored purchase. Outside fast mode the indexes are rebuilt so _stockDict matches the new
        /// transactions.
        /// </summary>
        private static void UpdatePurchase(Purchase item, bool fastProcessing) {
            if (item.ID == 0) {
                throw new Exception("Cannot update a Product with an ID = 0");
            }
            if (!IsPurchase(item.ID)) {
                throw new Exception(string.Format("This is not a valid purchase."));
            }
            Purchase toUpdate = _purchaseDict[item.ID];
            UpdatePurchaseStock(toUpdate, item);
            CalculateStockLevels();
            item.CopyTo(toUpdate);
            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.PURCHASE][ItemHandler.ITEM_OPERATION_TYPES.UPDATE]) {
                try {
                    handler.Execute(toUpdate);
                }
                catch (Exception e) {
                    PT_Common.Common.DisplayException(e, handler.pluginName);
                }
            }
            if (!fastProcessing) {
                BuildFastIndexes();
                Store();
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }
        }
        /// <summary>
        /// Drops every transaction tagged with this purchase's ID, then adds one per new line item.
        /// The new transactions take each product's current stockPrice, so editing a purchase
        /// reprices its stock.
        /// </summary>
        private static void UpdatePurchaseStock(Purchase baseData, Purchase newData) {
            List<UInt32> toDumpInvIDList = new List<uint>();
            foreach (StockTransaction trans in _database.stockTransactions) {
                if (trans.purchaesID == baseData.ID) {
                    toDumpInvIDList.Add(trans.ID);
                }
            }
            // IDs are collected first and removed afterwards because removing from the list being
            // enumerated would break the loop. Each ID must be in _stockDict or the removal
            // throws.
            foreach (UInt32 id in toDumpInvIDList) {
                RemoveStockTransaction(id, true);          // add later from new Data
            }

            foreach (LineItem item in newData.items) {
                StockTransaction stock = new StockTransaction();
                stock.createDate = newData.createDate;
                stock.quantity = -(int)item.quantity;
                stock.productID = item.productID;
                stock.stockPrice = _productDict[item.productID].stockPrice;
                stock.purchaesID = baseData.ID;
                stock.type = StockTransaction.TRANSACTION_TYPE.PURCHASE;
                item.inventoryTransID = AddStockTransaction(stock, true);
            }
            // Fast-mode removals and adds only adjusted levels step by step; this recomputes them
            // from all transactions.
            CalculateStockLevels();
        }
        public static void UpdatePurchase(Purchase item) {
            UpdatePurchase(item, false);
        }

        //////////////////////// Remove ///////////////////////////
        public static void RemovePurchase(UInt32 id) {
            if (!IsPurchase(id)) {
                throw new Exception(string.Format("This is not a valid purchase."));
            }
            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.PURCHASE][ItemHandler.ITEM_OPERATION_TYPES.REMOVE]) {
                handler.Execute(_purchaseDict[id]);                
            }
            // Removes each line item's transaction in fast mode, skipping the in-use check that
            // would otherwise refuse them. A missing inventoryTransID throws partway through.
            foreach (LineItem item in _purchaseDict[id].items) {
                RemoveStockTransaction(item.inventoryTransID, true);
            }
            _database.purchases.Remove(_purchaseDict[id]);
            CalculateStockLevels();
            Store();
            BuildFastIndexes();
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        public static void RemoveStockTransaction(UInt32 id) {
            RemoveStockTransaction(id, false);
        }
        /// <summary>
        /// Outside fast mode it refuses to remove a transaction a purchase still uses. Fast mode
        /// skips that check, for the purchase paths that remove their own transactions.
        /// </summary>
        public static void RemoveStockTransaction(UInt32 id, bool fastProcessing) {
            string where = "";
            if (!IsStockTransaction(id)) {
                throw new Exception(string.Format("This is not a valid inventory transaction."));
            }
            if (!fastProcessing) { 
                if (IsItemUsed(id, ref where)) {
                    throw new Exception(string.Format("This transaction is used in a {0}", where));
                }
            }
            StockTransaction item = _stockDict[id];
            // Reverses the transaction's effect on its product's level before removing it.
            AdjustStockLevels(item.productID, -item.quantity);
            _database.stockTransactions.Remove(_stockDict[id]);
            if (!fastProcessing) {
                Store();
                BuildFastIndexes();
                CreateActionItems();
                NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
            }
        }
        /// <summary>
        /// Refuses products used in a purchase. Otherwise it runs handlers without a try/catch,
        /// then removes the product and all its stock transactions. No recomputation is needed
        /// because only that product's level depended on them.
        /// </summary>
        public static void RemoveProduct(UInt32 id) {
            string where = "";
            if (!IsProduct(id)) {
                throw new Exception(string.Format("This is not a valid product."));
            }
            if (IsItemUsed(id, ref where)) {
                throw new Exception(string.Format("This product is used in a {0}", where));
            }
            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.PRODUCT][ItemHandler.ITEM_OPERATION_TYPES.REMOVE]) {
               handler.Execute(_productDict[id]);
            }
            _database.products.Remove(_productDict[id]);
            // Collected first and removed afterwards, since the list cannot be changed while it is
            // enumerated.
            List<StockTransaction> nixList = new List<StockTransaction>();
            foreach (StockTransaction item in _database.stockTransactions) {
                if (item.productID == id) {
                    nixList.Add(item);
                }
            }
            foreach (StockTransaction item in nixList) {
                _database.stockTransactions.Remove(item);
            }
            Store();
            BuildFastIndexes();
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// The ID stays the same and the stored object is updated in place, so no index rebuild is
        /// needed.
        /// </summary>
        public static void UpdateAdjustment(Adjustment item) {
            if (item.ID == 0) {
                throw new Exception("Cannot update an Adjustment with an ID = 0");
            }
            if (!IsAdjustment(item.ID)) {
                throw new Exception(string.Format("This is not a valid adjustment."));
            }
            Adjustment toUpdate = _adjustmentDict[item.ID];
            item.CopyTo(toUpdate);
            Store();
            NotifyUser(CHANGED_DATA_TYPE.ADJUSTMENT, item.ID);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Updates the stored alert in place; action items are recomputed but the listener only
        /// hears ACTION_ITEM.
        /// </summary>
        public static void UpdateAlert(Alert item) {
            if (item.ID == 0) {
                throw new Exception("Cannot update an Alert with an ID = 0");
            }
            if (!IsAlert(item.ID)) {
                throw new Exception(string.Format("This is not a valid alert."));
            }
            Alert toUpdate = _alertDict[item.ID];
            item.CopyTo(toUpdate);
            Store();
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// The only update without an explicit ID-0 check; an ID that is not in the tax index is
        /// rejected.
        /// </summary>
        public static void UpdateTax(Adjustment item) {
            if (!IsTax(item.ID)) {
                throw new Exception(string.Format("This is not a valid tax."));
            }
            Adjustment toUpdate = _taxDict[item.ID];
            item.CopyTo(toUpdate);
            Store();
            NotifyUser(CHANGED_DATA_TYPE.TAX_ITEM, item.ID);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Copies into the stored customer, and handlers see that object. Handler errors are
        /// reported and do not stop the update. The name-uniqueness rule is not rechecked here.
        /// </summary>
        public static void UpdateCustomer(Customer item) {
            if (item.ID == 0) {
                throw new Exception("Cannot update a Customer with an ID = 0");
            }
            if (!IsCustomer(item.ID)) {
                throw new Exception(string.Format("This is not a valid customer."));
            }
            Customer toUpdate = _customerDict[item.ID];
            item.CopyTo(toUpdate);

            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.CUSTOMER][ItemHandler.ITEM_OPERATION_TYPES.UPDATE]) {
                try {
                    handler.Execute(toUpdate);
                }
                catch (Exception e) {
                    PT_Common.Common.DisplayException(e, handler.pluginName);
                }
            }
            Store();
            NotifyUser(CHANGED_DATA_TYPE.CUSTOMER, item.ID);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Refuses customers used in a purchase. Remove handlers run without a try/catch, so a
        /// throwing handler stops the removal.
        /// </summary>
        public static void RemoveCustomer(UInt32 id) {
            string where = "";
            if (!IsCustomer(id)) {
                throw new Exception(string.Format("This is not a valid customer."));
            }
            if (IsItemUsed(id, ref where)) {
                throw new Exception(string.Format("This customer is used in a {0}", where));
            }
            foreach (ItemHandler handler in _itemHandlers[ItemHandler.ITEM_DELEGATE_TYPES.CUSTOMER][ItemHandler.ITEM_OPERATION_TYPES.REMOVE]) {
                handler.Execute(_customerDict[id]);
            }
            
            _database.customers.Remove(_customerDict[id]);
            Store();
            BuildFastIndexes();
            NotifyUser(CHANGED_DATA_TYPE.CUSTOMER, id);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Refuses adjustments used in a purchase; no handlers run for adjustments.
        /// </summary>
        public static void RemoveAdjustment(UInt32 id) {
            string where = "";
            if (!IsAdjustment(id)) {
                throw new Exception(string.Format("This is not a valid adjustment."));
            }
            if (IsItemUsed(id, ref where)) {
                throw new Exception(string.Format("This adjustment is used in a {0}", where));
            }
            _database.adjustments.Remove(_adjustmentDict[id]);
            Store();
            BuildFastIndexes();
            NotifyUser(CHANGED_DATA_TYPE.ADJUSTMENT, id);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        /// <summary>
        /// Alerts are not checked for use in purchases before removal.
        /// </summary>
        public static void RemoveAlert(UInt32 id) {
            if (!IsAlert(id)) {
                throw new Exception(string.Format("This is not a valid alert."));
            }
            _database.alerts.Remove(_alertDict[id]);
            Store();
            BuildFastIndexes();
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
        public static void RemoveTax(UInt32 id) {
            string where = "";
            if (!IsTax(id)) {
                throw new Exception(string.Format("This is not a valid tax item."));
            }
            if (IsItemUsed(id, ref where)) {
                throw new Exception(string.Format("This tax item is used in a {0}", where));
            }
            _database.taxes.Remove(_taxDict[id]);
            Store();
            BuildFastIndexes();
            NotifyUser(CHANGED_DATA_TYPE.TAX_ITEM, id);
            CreateActionItems();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }

        //////////////// Support Details ////////////////////
        public static UInt32 GetNextID() {
            return _database.GetNextID();
        }

        /// <summary>
        /// Returns the current list object. CreateActionItems assigns a new list, so a caller
        /// holding this reference keeps the old snapshot.
        /// </summary>
        public static List<Alert> GetActionItemList() {
            return _actionItems;
        }
        /// <summary>
        /// Returns the first entry with an exact name match and throws if there is none.
        /// </summary>
        public static PluginData GetPluginData(string name) {
            foreach (PluginData item in _database.pluginData) {
                if (item.pluginName == name) {
                    return item;
                }
            }
            throw new Exception(string.Format("No plugin data could be found for the {0} PlugIn.", name));
        }
        /// <summary>
        /// Replaces an entry with the same plugin name, or appends one if there is none; a replaced
        /// entry moves to the end of the list. It stores the data and notifies the listener without
        /// recomputing action items.
        /// </summary>
        public static void SetPluginData(PluginData newData) {
            PluginData toReplace = null;
            foreach (PluginData item in _database.pluginData) {
                if (item.pluginName == newData.pluginName) {
                    toReplace = item;
                    break;
                }
            }
            if (toReplace != null) {
                _database.pluginData.Remove(toReplace);
            }
            _database.pluginData.Add(newData);
            Store();
            NotifyUser(CHANGED_DATA_TYPE.ACTION_ITEM);
        }
    }
}
