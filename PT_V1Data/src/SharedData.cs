/*
 * Root of the shared XML file: the id counters and the customer, product and purchase lists that
 * Configuration loads, changes and saves.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PT_V1Data
{
    [XmlRoot]
    public class SharedData
    {
        /// <summary>
        /// Written into the ver fields by Upgrade after every load.
        /// </summary>
        private const uint VER_MAJOR = 1;
        private const uint VER_MINOR = 0;
        private const uint VER_TINY = 4;

        /// <summary>
        /// Each Configuration.Add method takes the current value as the new id and then increments
        /// it, so the next record gets the following number.
        /// </summary>
        [XmlElement]
        public uint nextCustomerID = 1;
        [XmlElement]
        public uint nextProductID = 1;
        [XmlElement]
        public uint nextPurchaseID = 1;
        [XmlElement]
        public uint verMajor = VER_MAJOR;
        /// <summary>
        /// Has no initializer, so it is 0 until Upgrade sets it.
        /// </summary>
        [XmlElement]
        public uint verMinor;
        [XmlElement]
        public uint verTiny = VER_TINY;
        /// <summary>
        /// XmlArray and XmlArrayItem write each list as one element with one child element per
        /// item.
        /// </summary>
        [XmlArray, XmlArrayItem]
        public List<Purchase> purchases = new List<Purchase>();
        [XmlArray, XmlArrayItem]
        public List<Customer> customers = new List<Customer>();
        [XmlArray, XmlArrayItem]
        public List<Product> products = new List<Product>();

        public void Upgrade()
        {
            this.verMajor = VER_MAJOR;
            this.verMinor = VER_MINOR;
            this.verTiny = VER_TINY;
        }

        public SharedData() {}

        /// <summary>
        /// Each list sorts by its own CompareTo. Configuration.Load calls this because files are
        /// not guaranteed to be in order.
        /// </summary>
        public void SortAll()
        {
            customers.Sort();
            purchases.Sort();
            products.Sort();
        }

    }
}
