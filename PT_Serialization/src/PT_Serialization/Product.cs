/*
 * Holds a product: name, part number, notes, sale and stock prices, a current stock level with a
 * minimum, and a taxable flag, all written as XML elements. Products sort by name and copy field
 * by field along with the base ID, version and fingerprint. The fingerprint runs through the
 * shared CRC chain, so a stored product can be checked with IsValid.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PT_Common;

namespace PT_Serialization
{
    //
    // PRODUCT
    //
    [XmlRootAttribute()]
    public class Product : SerializationBase<Product>, ISerializableItem, System.IComparable
    {
        private decimal _salePrice = 0.0M;
        private decimal _stockPrice = 0.0M;
        private string _name = "";
        private string _partNo = "";
        private string _notes = "";
        /// <summary>
        /// Signed, so the stock level can go below zero. stockLevelMin defaults to 1.
        /// </summary>
        private int _stockLevel = 0;
        private bool _isTaxable = true;
        private int _stockLevelMin = 1;

        /// <summary>
        /// Does a case-sensitive check of the name and then the notes. Returns the full text of the
        /// matching field, or null.
        /// </summary>
        public string Search(string searchText)
        {
            if (_name.Contains(searchText))
            {
                return _name;
            }
            if (_notes.Contains(searchText))
            {
                return _notes;
            }

            return null;
        }

        [XmlElementAttribute()]
        public int stockLevel
        {
            get { return _stockLevel; }
            set { _stockLevel = value; }
        }
        [XmlElementAttribute()]
        public int stockLevelMin
        {
            get { return _stockLevelMin; }
            set { _stockLevelMin = value; }
        }
        [XmlElementAttribute()]
        public bool isTaxable
        {
            get { return _isTaxable; }
            set { _isTaxable = value; }
        }
        [XmlElementAttribute()]
        public decimal salePrice
        {
            get { return _salePrice; }
            set { _salePrice = value; }
        }
        [XmlElementAttribute()]
        public decimal stockPrice
        {
            get { return _stockPrice; }
            set { _stockPrice = value; }
        }
        [XmlElementAttribute()]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [XmlElementAttribute()]
        public string partNo
        {
            get { return _partNo; }
            set { _partNo = value; }
        }

        [XmlElementAttribute()]
        public string notes
        {
            get { return _notes; }
            set { _notes = value; }
        }


        public Product()
        {
        }

        //
        // So that they can be easily sorted in to alphabetical order.
        //
        public int CompareTo(Object obj)
        {
            // Anything that is not a Product, including null, compares equal (0) instead of
            // throwing. Names are compared with string.CompareTo.
            Product other = obj as Product;
            if (null != other)
            {
                return (this.name.CompareTo(other.name));
            }

            return 0;
        }
        public override string ToString()
        {
            return (this.name);
        }
        /// <summary>
        /// A null other throws. CopyTo overwrites every field and the base items.
        /// </summary>
        public Product(Product other)
        {
            other.CopyTo(this);
        }
        public override void CopyTo(Product other)
        {
            CopyBaseItemsTo(other);
            
            other._name = _name;
            other._notes = _notes;
            other._stockPrice = _stockPrice;
            other._salePrice = _salePrice;
            other._partNo = _partNo;
            other._stockLevel = _stockLevel;
            other._stockLevelMin = _stockLevelMin;
            other._isTaxable = _isTaxable;
        }
        /// <summary>
        /// Decimals are hashed by ToString, which keeps trailing zeros, so a price of 2.5 and one
        /// of 2.50 give different fingerprints.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_name);
            UpdateCRC(_notes);
            UpdateCRC(_salePrice);
            UpdateCRC(_stockPrice);
            UpdateCRC(_partNo);
            UpdateCRC(_stockLevel);
            UpdateCRC(_stockLevelMin);

            return _crc;
        }
        /// <summary>
        /// Matches only the product's own ID.
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_ID == searchID)
                return (true);
            return (false);
        }
    }
}
