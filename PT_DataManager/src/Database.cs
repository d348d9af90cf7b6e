/*
 * Serializable container, written as an XML root, for the business records: customers, products,
 * purchases, stock transactions, alerts, plugin data, adjustments and taxes. Initialize empties
 * every list and seeds three default adjustments and one default tax, each given an ID by
 * GetNextID. IDs come from the per-instance nextID counter. It is serialized with the lists, so
 * numbering carries on after a reload, and Initialize does not reset it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using PT_Common;
using PT_Serialization;
using PT_Plugins;

namespace PT_DataManager
{
    [XmlRoot]
    public class Database
    {
        #region Data
        /// <summary>
        /// Next ID to hand out; a new database starts at 1.
        /// </summary>
        [XmlElement] public UInt32 nextID       = 1;

        [XmlArray] public List<Customer> customers    = new List<Customer>();
        [XmlArray] public List<Adjustment> adjustments = new List<Adjustment>();
        [XmlArray] public List<Adjustment> taxes = new List<Adjustment>();
        [XmlArray] public List<Product> products = new List<Product>();
        [XmlArray] public List<Purchase> purchases = new List<Purchase>();
        [XmlArray] public List<StockTransaction> stockTransactions = new List<StockTransaction>();
        [XmlArray] public List<Alert> alerts = new List<Alert>();
        [XmlArray] public List<PluginData> pluginData = new List<PluginData>();

        /// <summary>
        /// Static, so one lock is shared by all Database instances even though each has its own
        /// nextID. It is created without being owned.
        /// </summary>
        static Mutex _mutex = new Mutex(false);// Used to protect database ID
        #endregion

        /// <summary>
        /// Returns true after the reset.
        /// </summary>
        public bool Initialize()
        {
            this.Reset();
            return true;
        }
        #region Defaults
        // ---------------------------------------------------------------------
        //  Reset 
        // ---------------------------------------------------------------------
        private void Reset()
        {
            // The lists are emptied but nextID is kept, so the defaults below receive IDs after
            // any already issued. Adjustments and taxes are cleared inside their own default
            // setters.
            customers.Clear();
            products.Clear();
            purchases.Clear();
            adjustments.Clear();
            taxes.Clear();
            stockTransactions.Clear();
            alerts.Clear();
            pluginData.Clear();

            // On a new database with nextID 1, the three adjustments get IDs 1, 2 and 3 and the
            // tax gets 4, leaving nextID at 5.
            SetDefaultAdjustments();
            SetDefaultTaxes();
        }
        // ---------------------------------------------------------------------
        //  SetDefaultAdjustments 
        // ---------------------------------------------------------------------
        private void SetDefaultAdjustments()
        {
            adjustments.Clear();

            // A $20.00 coupon
            Adjustment newAdj = new Adjustment(Adjustment.ADJUSTMENT_TYPE.DISCOUNT,
                                               Adjustment.ADJUSTMENT_CALCULATION.FIXED,
                                               (decimal)20.00,
                                               "Coupon for $20 off");
            // Each default receives its own ID before it is added to the list.
            newAdj.ID = GetNextID();
            adjustments.Add(newAdj);

            // Need to be customer to qualify for a discount.
            newAdj = new Adjustment(Adjustment.ADJUSTMENT_TYPE.DISCOUNT,
                                               Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE,
                                               (decimal)5.00,
                                               "Repeat Customer Discount (5%)");
            newAdj.ID = GetNextID();
            adjustments.Add(newAdj);


            newAdj = new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE,
                                               Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE,
                                               (decimal)10.0,
                                               "Shipping Charges (10%)");
            newAdj.ID = GetNextID();
            adjustments.Add(newAdj);

        }

        // ---------------------------------------------------------------------
        //  SetDefaultTaxes 
        // ---------------------------------------------------------------------
        private void SetDefaultTaxes()
        {
            taxes.Clear();

            // Only one defautl tax is available.
            Adjustment newAdj = new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE,
                                               Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE,
                                               (decimal)8.25,
                                               "8.25% Sales Tax");
            newAdj.ID = GetNextID();
            taxes.Add(newAdj);
        }
        #endregion

        #region MSC_Functions
        // ---------------------------------------------------------------------
        //  GetNextID 
        // ---------------------------------------------------------------------
        public UInt32 GetNextID()
        {
            UInt32 ret;

            // The current value is returned and then advanced, under the shared mutex, so two
            // threads never receive the same number from one instance.
            _mutex.WaitOne();
            ret = nextID++;
            _mutex.ReleaseMutex();

            return ret;
        }
        #endregion
    }
}
