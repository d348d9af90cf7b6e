/*
 * Represents one line of a purchase: a product, quantity, unit price, notes, a stock transaction
 * ID and a list of adjustments owned by the line. CalculateValue derives the total from price and
 * quantity and then lets each adjustment add to the running total. The result is cached in value,
 * which XmlSerializer skips, so it must be recalculated after loading. Copies deep-clone the
 * adjustments, and the fingerprint folds in each adjustment's own fingerprint.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PT_Common;

namespace PT_Serialization
{
    [XmlRootAttribute()]
    public class LineItem : SerializationBase<LineItem>, ISerializableItem, System.IComparable
    {
        private uint _quantity = 0;
        private decimal _price = 0M;
        private string _notes = "";
        private uint _productID;
        private uint _stockTransID;
        private bool _isTaxable = false;
        private List<Adjustment> _adjustments = new List<Adjustment>();
        private decimal _value = 0.0M; // quantity * price + adjustmentsValue

        public LineItem()
        {
        }

        /// <summary>
        /// Returns the first text that contains searchText, checking the notes before each
        /// adjustment in list order. Matching is case-sensitive, and null means no match.
        /// </summary>
        public string Search(string searchText)
        {
            string adjSearch = null;
            if (_notes.Contains(searchText))
            {
                return (_notes);
            }
            foreach (Adjustment adj in _adjustments)
            {
                adjSearch = adj.Search(searchText);
                if (null != adjSearch)
                {
                    return (adjSearch);
                }
            }
            return (null);
        }
        public void ResetAdjustmentValues()
        {
            foreach (Adjustment adj in _adjustments)
            {
                adj.ResetValue();
            }
        }
        /// <summary>
        /// Each adjustment receives the running total rather than the base. With price 2.50 and
        /// quantity 4 the base is 10.00, and a second adjustment sees 10.00 plus whatever the first
        /// returned, so list order can change the result.
        /// </summary>
        public decimal CalculateValue()
        {
            _value = (_price * _quantity);

            foreach (Adjustment adj in _adjustments)
            {
                _value += adj.CalculateValue(_value);
            }

            return (_value);
        }

        public uint inventoryTransID
        {
            get { return _stockTransID; }
            set { _stockTransID = value; }
        }
        [XmlIgnore()]
        public decimal value
        {
            get { return _value; }
            set { _value = value; }
        }
        public bool isTaxable
        {
            get { return _isTaxable; }
            set { _isTaxable = value; }
        }
        public uint quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public decimal price
        {
            get { return _price; }
            set { _price = value; }
        }

        public string notes
        {
            get { return _notes; }
            set { _notes = value; }
        }
        public uint productID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        public List<Adjustment> adjustments
        {
            get { return _adjustments; }
            set { _adjustments = value; }
        }
        /// <summary>
        /// Returns the same list instance, not a copy, so changes made through it affect this line
        /// item.
        /// </summary>
        public List<Adjustment> GetAdjustments()
        {
            return _adjustments;
        }
        /// <summary>
        /// Checks the line's own ID, then the product and stock transaction IDs, then each
        /// adjustment. IDs left at 0 make UsesID(0) return true.
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_ID == searchID)
            {
                return (true);
            }
            if (_productID == searchID)
            {
                return (true);
            }
            if (_stockTransID == searchID)
            {
                return (true);
            }
            foreach (Adjustment adj in this.adjustments)
            {
                if (true == adj.UsesID(searchID))
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// value is not hashed, since it is derived. PrepareForStorage stores a fresh fingerprint
        /// in each adjustment as a side effect, and that fingerprint is chained here. Any change
        /// that alters an adjustment's fingerprint therefore alters the line's.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_quantity);
            UpdateCRC(_price);
            UpdateCRC(_notes);
            UpdateCRC(_productID);
            UpdateCRC(_stockTransID);
            UpdateCRC(_isTaxable);
            foreach (Adjustment adj in _adjustments)
            {
                adj.PrepareForStorage();
                UpdateCRC(adj.fingerprint);
            }
            return (_crc);
        }
        public LineItem(LineItem other)
        {
            other.CopyTo(this);
        }
        public override void CopyTo(LineItem other)
        {
            CopyBaseItemsTo(other);
            other._quantity = _quantity;
            other._productID = _productID;
            other._price = _price;
            other._notes = _notes;
            other._stockTransID = _stockTransID;
            other._isTaxable = _isTaxable;

            // The copy gets a new list of new Adjustment copies, so edits to the copy's
            // adjustments never reach the source.
            other._adjustments = new List<Adjustment>();
            foreach (Adjustment adj in _adjustments)
            {
                other._adjustments.Add(new Adjustment(adj));
            }
        }

        /// <summary>
        /// Sorts by product ID only, so two lines for the same product compare equal. Null or
        /// non-LineItem arguments throw.
        /// </summary>
        public int CompareTo(Object obj)
        {
            int compVal = 0;
            LineItem item = obj as LineItem;
            if (null == item)
            {
                throw (new InvalidCastException("Not a PurchaseItem object."));
            }
            compVal = _productID.CompareTo(item._productID);
            return (compVal);
        }
    }
}
