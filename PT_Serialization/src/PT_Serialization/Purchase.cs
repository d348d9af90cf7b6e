/*
 * Models a sale: line items, purchase-level fees and discounts, taxes, a customer ID, notes and a
 * creation date. The totals are computed and held in fields, not serialized. They stay stale until
 * CalculateValue runs, which first zeroes everything through ResetValue. The order is item values
 * first, then adjustments on the products subtotal, then each tax summed over taxable items.
 * CopyTo deep-copies the child lists and recalculates the totals. Fingerprinting, searching, ID
 * lookup and filtering all walk the same three child lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PT_Serialization
{
    [XmlRootAttribute]
    public class Purchase : SerializationBase<Purchase>, IComparable, ISerializableItem 
    { 
        #region Members
        List<Adjustment> _adjustments = new List<Adjustment>();
        List<Adjustment> _taxes = new List<Adjustment>();
        List<LineItem> _items = new List<LineItem>();
        string _notes = "";
        uint _customerID = 0;
        /// <summary>
        /// Set when the instance is constructed, so deserialization or CopyTo must overwrite it to
        /// keep the stored date.
        /// </summary>
        DateTime _createDate = DateTime.Now;
        /// <summary>
        /// Amount of tax that is entitled
        /// </summary>
        decimal _valueTaxes = 0;
        /// <summary>
        /// Total of the sale
        /// </summary>
        decimal _valueTotal = 0;
        /// <summary>
        /// Amount of the Adjustements that are tacked on to the Base Amount
        /// </summary>
        decimal _valueAdjustments = 0;
        /// <summary>
        /// Total of the Base items
        /// </summary>
        decimal _valueProducts = 0;
        /// <summary>
        /// Amount that is tacked onto the taxable amount before tax is applied.  Includes product 
        /// surcharges and the amount of base adjustments that should be taxed.
        /// </summary>
        decimal _valuePreTaxAdjustments;
        #endregion

        public Purchase(PT_Serialization.Purchase other)
        {
            other.CopyTo(this);
        }

        /// <summary>
        /// Clears the target's lists and refills them with copies made by the copy constructors, so
        /// the two purchases share no child objects. Computed totals are not copied; CalculateValue
        /// rebuilds them on the target.
        /// </summary>
        public override void CopyTo(PT_Serialization.Purchase other)
        {
            CopyBaseItemsTo(other);
            other._createDate = _createDate;
            other._customerID = _customerID;
            other._notes = _notes;
            other._items.Clear();
            foreach (LineItem item in _items)
                other._items.Add(new LineItem(item));
            other._adjustments.Clear();
            foreach (Adjustment adjustment in _adjustments)
                other._adjustments.Add(new Adjustment(adjustment));
            other._taxes.Clear();
            foreach (Adjustment tax in _taxes)
                other._taxes.Add(new Adjustment(tax));
            other.CalculateValue();
        }

        public Purchase()
        {
        }

        #region Properites
        /// <summary>
        /// List of fees and discounts applied to the purchase.
        /// </summary>
        public List<Adjustment> adjustments
        {
            // Returns the live list, so callers can change it directly. Totals need another
            // CalculateValue afterwards.
            get { return _adjustments; }
            set { _adjustments = value; }
        }
        /// <summary>
        /// List of taxes. i.e. Sales tax, gift tax
        /// </summary>
        public List<Adjustment> taxes
        {
            get { return _taxes; }
            set { _taxes = value; }
        }
        /// <summary>
        /// List of Software, subscription upgrades, shirts, etc.
        /// </summary>
        public List<LineItem> items
        {
            get { return _items; }
            set { _items = value; }
        }
        /// <summary>
        /// Notes regarding the Purchase, i.e. how it was submitted and by which employee.
        /// </summary>
        public string notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        public uint customerID
        {
            get { return _customerID; }
            set { _customerID = value; }
        }

        /// <summary>
        /// Returns true if the ID is the purchase's own, its customer's, or belongs to any line
        /// item, adjustment or tax. Any one match is enough.
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_ID == searchID)
                return true;
            if (_customerID == searchID)
                return true;
            foreach (LineItem item in _items)
                if (item.UsesID(searchID))
                    return true;
            foreach (Adjustment adjustment in _adjustments)
                if (adjustment.UsesID(searchID))
                    return true;
            foreach (Adjustment tax in _taxes)
                if (tax.UsesID(searchID))
                    return true;
            return false;
        }
        /// <summary>
        /// Get or set the date that the order was placed.
        /// </summary>
        public DateTime createDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }
        #endregion 
        public List<Adjustment> GetAdjustments()
        {
            return _adjustments;
        }

        /// <summary>
        /// The value of the line items before their adjustments: price times quantity.
        /// </summary>
        public decimal GetBaseValue()
        {
            // Sums price × quantity only, ignoring any item adjustments. Example: two at 10 plus
            // one at 5 gives 25.
            decimal baseValue = 0;
            foreach (LineItem item in _items)
                baseValue += item.price * item.quantity;
            return baseValue;
        }

        /// <summary>
        /// Example: items worth 100, all taxable, a 10% discount and 5% tax. Products become 100,
        /// adjustments -10 (taken on the products total), and tax 5 (on item values, before
        /// purchase adjustments). The total is 95.
        /// </summary>
        public void CalculateValue()
        {
            ResetValue();
            foreach (LineItem item in _items)
            {
                _valueProducts += item.CalculateValue();
                // Reads item.value right after that item's CalculateValue. This tracks how far
                // each item's value is above or below price × quantity; it is reported separately
                // and not added into _valueTotal.
                _valuePreTaxAdjustments += (item.value - item.price * item.quantity);
            }
            foreach (Adjustment adjustment in _adjustments)
            {
                _valueAdjustments += adjustment.CalculateValue(_valueProducts);
            }
            foreach (Adjustment tax in _taxes)
            {
                // Zeroes the tax again before accumulating, so each tax holds only its sum over
                // this purchase's taxable items.
                tax.ResetValue();
                foreach (LineItem item in _items)
                {
                    if (item.isTaxable)
                        tax.CalculateAccumulatedValue(item.value );
                }
                _valueTaxes += tax.value;
            }
            // Taxes are added as computed on item values, so purchase-level discounts do not
            // reduce the taxed amount.
            _valueTotal = _valueTaxes + _valueProducts + _valueAdjustments;
        }

        /// <summary>
        /// Zeroes all four totals and every child's computed amount. Without it,
        /// CalculateAccumulatedValue and the += sums would carry over from an earlier call.
        /// </summary>
        void ResetValue()
        {
            _valueProducts = (decimal)0.0;
            _valueAdjustments = (decimal)0.0;
            _valueTaxes = (decimal)0.0;
            _valuePreTaxAdjustments = (decimal)0.0;
            foreach (Adjustment adjustment in _adjustments)
            {
                adjustment.ResetValue();
            }

            foreach (Adjustment tax in _taxes)
            {
                tax.ResetValue();
            }

            foreach (LineItem item in _items)
            {
                item.ResetAdjustmentValues();
            }
        }

        /// <summary>
        /// Folds in the notes, date and customer ID, then each child's fingerprint, read after that
        /// child's PrepareForStorage call. The child lists are walked in a fixed order: items,
        /// adjustments, taxes. Computed totals are not included.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_notes);
            UpdateCRC(_createDate);
            UpdateCRC(_customerID);
            foreach (LineItem item in _items)
            {
                item.PrepareForStorage();
                UpdateCRC(item.fingerprint);
            }
            foreach (Adjustment adjustment in _adjustments)
            {
                adjustment.PrepareForStorage();
                UpdateCRC(adjustment.fingerprint);
            }
            foreach (Adjustment taxation in _taxes)
            {
                taxation.PrepareForStorage();
                UpdateCRC(taxation.fingerprint);
            }

            return _crc;
        }

        #region outputs
        [XmlIgnore]
        public decimal valueProducts
        {
            get { return _valueProducts; }
        }

        [XmlIgnore]
        public decimal valueAdjustments
        {
            get { return _valueAdjustments; }
        }

        [XmlIgnore]
        public decimal valueTaxes
        {
            get { return _valueTaxes; }
        }

        [XmlIgnore]
        public decimal valueTotal
        {
            get { return _valueTotal; }
        }

        [XmlIgnore]
        public decimal valuePreTaxAdjustments
        {
            get { return _valuePreTaxAdjustments; }
        }
        #endregion

        /// <summary>
        /// Arguments are reversed, so an ascending sort lists the newest purchases first, then
        /// higher customer IDs first on equal dates. A non-Purchase argument throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int comp;

            Purchase purchase = obj as Purchase;
            if (purchase == null)
                throw new InvalidCastException("Not a Purchase object.");
            comp = purchase._createDate.CompareTo(_createDate);
            if (comp == 0)
                comp = purchase._customerID.CompareTo(_customerID);
        
            return comp;
        }


        /// <summary>
        /// Searches adjustments, then taxes, then items, and returns the first non-null snippet.
        /// The purchase's own notes are not searched.
        /// </summary>
        public string Search(string searchText)
        {
            string found = null;
            foreach (ISerializableItem adjustment in _adjustments)
            {
                found = adjustment.Search(searchText);
                if (found != null)
                    return found;
            }
            foreach (ISerializableItem tax in _taxes)
            {
                found = tax.Search(searchText);
                if (found != null)
                    return found;
            }
            foreach (ISerializableItem item in _items)
            {
                found = item.Search(searchText);
                if (found != null)
                    return found;
            }
            return null;
        }


        /// <summary>
        /// Every enabled filter must pass. Each ID filter goes through UsesID, so an ID matches
        /// wherever it appears in the purchase, not only in the matching category.
        /// </summary>
        public bool PassesFilter(DataFilter filter)
        {
            if (filter.filterByAdjustement)
                if (!UsesID(filter.adjustmentID))
                    return false;
            if (filter.filterByCustomer)
                if (!UsesID(filter.customerID))
                    return false;
            // The date range is inclusive at both ends: a purchase is rejected only if it is
            // strictly after endDate or strictly before startDate.
            if (filter.filterByDate)
                if (_createDate > filter.endDate)
                    return false;
            if (filter.filterByDate)
                if (_createDate < filter.startDate)
                    return false;
            if (filter.filterByTax)
                if (!UsesID(filter.taxID))
                    return false;
            if (filter.filterByProduct)
                if (!UsesID(filter.productID))
                    return false;
            return true;
        }
    }
}
