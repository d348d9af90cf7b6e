/*
 * Carries filter criteria: a date range, product, customer, adjustment and tax IDs, and an array
 * of other IDs. Each criterion has a flag that switches its test on. StockTransaction.PassesFilter
 * reads only the date and product pairs. CalculateFingerprint chains every criterion and flag
 * through the base CRC, so a saved filter can be checked with IsValid.
 */
using System;
using System.Xml.Serialization;

namespace PT_Serialization
{
    [XmlRootAttribute()]
    public class DataFilter : SerializationBase<DataFilter>, ISerializableItem 
    {
        private uint _productID = 0;
        private uint _customerID = 0;
        private uint _adjustmentID = 0;
        private uint _taxID = 0;
        /// <summary>
        /// Both dates default to the construction time. Turning filterByDate on without setting
        /// them leaves a range of a single instant, so PassesFilter rejects anything created before
        /// or after it.
        /// </summary>
        private DateTime _startDate = DateTime.Now;
        private DateTime _endDate = DateTime.Now;
        private bool _filterByDate = false;
        private bool _filterByProduct = false;
        private bool _filterByCustomer = false;
        private bool _filterByAdjustment = false;
        private bool _filterByTax = false;
        /// <summary>
        /// Both arrays start with two entries, but the setters accept arrays of any length. The
        /// fingerprint loops over whatever length is present, and a null array makes
        /// CalculateFingerprint throw.
        /// </summary>
        private bool[] _filterByOther = new bool[2] { false, false };
        private uint[] _otherID = new uint[2] { 0, 0 };
        public bool[] filterByOther
        {
            get { return _filterByOther; }
            set { _filterByOther = value; }
        }
        public uint[] otherID
        {
            get { return _otherID; }
            set { _otherID = value; }
        }

        public string Search(string searchText)
        {
            return (null);
        }
        public bool UsesID(uint searchID)
        {
            return (false);
        }

        public uint adjustmentID
        {
            get { return _adjustmentID; }
            set { _adjustmentID = value; }
        }
        public uint taxID
        {
            get { return _taxID; }
            set { _taxID = value; }
        }
        
        public DateTime startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        public DateTime endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        public uint productID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        public uint customerID
        {
            get { return _customerID; }
            set { _customerID = value; }
        }
        public bool filterByCustomer
        {
            get { return _filterByCustomer; }
            set { _filterByCustomer = value; }
        }
        public bool filterByDate
        {
            get { return _filterByDate; }
            set { _filterByDate = value; }
        }
        public bool filterByProduct
        {
            get { return _filterByProduct; }
            set { _filterByProduct = value; }
        }
        public bool filterByAdjustement
        {
            get { return _filterByAdjustment; }
            set { _filterByAdjustment = value; }
        }
        public bool filterByTax
        {
            get { return _filterByTax; }
            set { _filterByTax = value; }
        }


        public DataFilter()
        {
        }
        /// <summary>
        /// IDs are hashed before dates and flags. The order is part of the fingerprint, so
        /// reordering these calls breaks every stored DataFilter fingerprint. Dates go through
        /// DateTime.ToString(), which drops sub-second parts.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_taxID);
            UpdateCRC(_adjustmentID);
            UpdateCRC(_customerID);
            UpdateCRC(_productID);
            UpdateCRC(_startDate);
            UpdateCRC(_endDate);
            UpdateCRC(_filterByTax);
            UpdateCRC(_filterByAdjustment);
            UpdateCRC(_filterByCustomer);
            UpdateCRC(_filterByDate);
            UpdateCRC(_filterByProduct);
            // Array elements are hashed in index order after the fixed fields.
            foreach (bool other in _filterByOther)
            {
                UpdateCRC(other);
            }
            foreach (uint other in _otherID)
            {
                UpdateCRC(other);
            }

            return (_crc);
        }

    }
}
