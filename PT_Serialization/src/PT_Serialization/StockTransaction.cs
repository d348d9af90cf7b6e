/*
 * Records one stock change, typed as a quantity change or a purchase, with its date, signed
 * quantity, unit stock price, note and IDs. PassesFilter tests it against a DataFilter's date and
 * product settings, CompareTo orders newest first, and value is derived as quantity times stock
 * price. Copies go field by field through CopyTo, and the fingerprint chains every stored field
 * through the base CRC.
 */
using System;
using PT_Common;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace PT_Serialization
{
    
    [XmlRootAttribute()]
    public class StockTransaction : SerializationBase<StockTransaction>, ISerializableItem, System.IComparable
    {
        private DateTime _createDate = DateTime.Now;
        private uint _productID;
        public enum TRANSACTION_TYPE
        {
            QUANTITY_CHANGE,
            PURCHASE
        }
        private TRANSACTION_TYPE _type;
        private uint _purchaseID;
        /// <summary>
        /// Signed, so value can be negative.
        /// </summary>
        private int _quantity;
        private decimal _stockPrice = 0.0M;
        private string _note = "";

        /// <summary>
        /// Only the date and product tests are applied. The date range is inclusive, so a
        /// transaction created exactly at endDate passes, and a flag left unset accepts everything.
        /// </summary>
        public bool PassesFilter(DataFilter filter)
        {
            if (true == filter.filterByDate)
            {
                if (this._createDate > filter.endDate)
                {
                    return (false);
                }
                if (this._createDate < filter.startDate)
                {
                    return (false);
                }
            }
            if (true == filter.filterByProduct)
            {
                if (this._productID != filter.productID)
                {
                    return (false);
                }
            }

            return (true);
        }

        /// <summary>
        /// Case-sensitive. Returns the whole note, or null.
        /// </summary>
        public string Search(string searchText)
        {
            if (_note.Contains(searchText))
            {
                return (_note);
            }

            return (null);
        }

        [XmlIgnore]
        public string typeText
        {
            get
            {
                // A value outside the two members, such as one cast from an integer, shows as
                // "???" instead of throwing.
                switch (_type)
                {
                    case TRANSACTION_TYPE.PURCHASE:
                        return "Purchase";
                    case TRANSACTION_TYPE.QUANTITY_CHANGE:
                        return "Change";
                    default:
                        return "???";
                }
            }
        }

        public TRANSACTION_TYPE type
        {
            get { return _type; }
            set { _type = value; }
        }
        public uint productID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        public DateTime createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public string note
        {
            get { return _note; }
            set { _note = value; }
        }
        /// <summary>
        /// XmlSerializer uses the property name as the element name, so renaming this property
        /// breaks reading existing files.
        /// </summary>
        public uint purchaesID
        {
            get { return _purchaseID; }
            set { _purchaseID = value; }
        }
        public decimal stockPrice
        {
            get { return _stockPrice; }
            set { _stockPrice = value; }
        }

        /// <summary>
        /// Not serialized and derived on each read: a quantity of -3 at 2.50 gives -7.50.
        /// </summary>
        [XmlIgnore]
        public decimal value
        {
            get { return (_quantity * _stockPrice); }
        }



        public StockTransaction()
        {

        }

        /// <summary>
        /// IDs left at 0 make UsesID(0) return true.
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_ID == searchID)
                return (true);
            if (_purchaseID == searchID)
                return (true);
            if (_productID == searchID)
                return (true);
            return (false);
        }

        /// <summary>
        /// Negating the date comparison puts newer transactions first. Transactions with the same
        /// date fall back to purchase ID in ascending order. Null or non-StockTransaction arguments
        /// throw.
        /// </summary>
        public int CompareTo(Object obj)
        {
            int compVal = 0;
            StockTransaction invTrans = obj as StockTransaction;
            if (null == invTrans)
            {
                throw (new InvalidCastException("Not an InventoryTransaction object"));
            }
            compVal = -(this._createDate.CompareTo(invTrans._createDate));
            if (0 == compVal)
            {
                compVal = _purchaseID.CompareTo(invTrans._purchaseID);
            }
            return (compVal);
        }

        public StockTransaction(StockTransaction other)
        {
            other.CopyTo(this);
        }
        public override void CopyTo(StockTransaction other)
        {
            CopyBaseItemsTo(other);
            other._productID = _productID;
            other._quantity = _quantity;
            other._createDate = _createDate;
            other._type = _type;
            other._note = _note;
            other._purchaseID = _purchaseID;
            other._stockPrice = _stockPrice;
        }
        /// <summary>
        /// type is hashed by member name, so renaming a TRANSACTION_TYPE member changes the
        /// fingerprints of stored transactions.
        /// </summary>
        public override uint  CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_productID);
            UpdateCRC(_quantity);
            UpdateCRC(_createDate);
            UpdateCRC(_type.ToString());
            UpdateCRC(_purchaseID);
            UpdateCRC(_stockPrice);
            UpdateCRC(_note);

            return (_crc);
        }

    }


}
