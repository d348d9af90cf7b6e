/*
 * Holds one alert: a message with extended text, a priority, a type, a correction option, an
 * execute date and optional customer, product or purchase IDs. Alerts are built through one of
 * three constructors that differ in which ID they fill. They sort by priority and then by message.
 * The fingerprint runs through the shared CRC chain of SerializationBase, so a stored copy can be
 * checked with IsValid. CopyTo and the copy constructor move every field, plus the base ID,
 * version and fingerprint.
 */
using System;
using PT_Common;
using System.Xml.Serialization;

namespace PT_Serialization
{
    public class Alert : SerializationBase<Alert>, ISerializableItem, System.IComparable
    {
        public string Search(string searchText)
        {
            return (null);
        }
        public string priorityText
        {
            get
            {
                // Maps the priority to display text. A value outside the three named members, such
                // as one cast from an integer, falls through to the exception below.
                switch (_priority)
                {
                    case PRIORITY.HIGH:
                        return ("High");
                    case PRIORITY.MEDIUM:
                        return ("Medium");
                    case PRIORITY.LOW:
                        return ("Low");
                }
                throw (new Exception(string.Format("Unknown Priority Type: {0}", _priority.ToString())));
            }
        }
        public string alertTypeText
        {
            get
            {
                // Maps the alert type to display text. Any undefined value, for example one cast
                // from an integer, reaches the exception below instead of returning text.
                switch (_alertType)
                {
                    case ALERT_TYPE.ACTION_ITEM:
                        return ("Action Item");
                    case ALERT_TYPE.CUSTOMER_REFILL:
                        return ("Customer Callback");
                    case ALERT_TYPE.PRODUCT_ORDER:
                        return ("Product Refill");
                    case ALERT_TYPE.CUSTOM:
                        return ("Custom");
                }
                throw (new Exception(string.Format("Unknown Alert Type: {0}", _alertType.ToString())));
            }
        }

        private string _message = "";
        private string _extMessage = "";
        /// <summary>
        /// Stored with the alert and hashed into the fingerprint by member name through ToString,
        /// so renaming a member changes the fingerprint of any alert saved with it.
        /// </summary>
        public enum CORRECTION_OPTION
        {
            NO_ACTION,
            CUSTOMERS_WINDOW,
            EDIT_CUSTOMER_WINDOW,
            EDIT_PRODUCT_WINDOW,
            PRODUCTS_WINDOW,
            CREATE_BACKUP_WINDOW,
            STOCK_WINDOW,
            DIRECT_TO_URL,
            ADJUSTMENTS_WINDOW,
            TAXES_WINDOW,
            EMAIL_OPTIONS,
            PURCHASE_WINDOW,
            RECONCILE_STOCK,
            ADJUSTMENT_OPTIONS
        }
        /// <summary>
        /// These IDs default to 0. The first constructor sets none of them, the other two set one
        /// each, and productID is set only through its property.
        /// </summary>
        private uint _customerID;
        private uint _productID;
        private uint _purchaseID;
        private CORRECTION_OPTION _correctionOption;
        /// <summary>
        /// HIGH is declared first, so its underlying value 0 is the lowest. CompareTo relies on
        /// this to sort HIGH alerts ahead of MEDIUM (1) and LOW (2).
        /// </summary>
        public enum PRIORITY
        {
            HIGH,
            MEDIUM,
            LOW
        }
        private PRIORITY _priority = PRIORITY.LOW;
        private ALERT_TYPE _alertType;
        public enum ALERT_TYPE
        {
            ACTION_ITEM,
            CUSTOMER_REFILL,
            PRODUCT_ORDER,
            CUSTOM
        }
        /// <summary>
        /// Read back only through IsResolvable and written only by the constructors and CopyTo,
        /// since there is no setter.
        /// </summary>
        private bool _resolvable = true;
        /// <summary>
        /// Defaults to the moment the object is created, including in the copy constructor before
        /// CopyTo overwrites it.
        /// </summary>
        private DateTime _executeDate = DateTime.Now;
        private string _otherString = "";

        public override void CopyTo(Alert other)
        {
            CopyBaseItemsTo(other);
            other._message = _message;
            other._extMessage = _extMessage;
            other._alertType = _alertType;
            other._correctionOption = _correctionOption;
            other._executeDate = _executeDate;
            other._message = _message;
            other._customerID = _customerID;
            other._productID = _productID;
            other._priority = _priority;
            other._resolvable = _resolvable;
            other._otherString = _otherString;
            other._purchaseID = _purchaseID;
        }

        public Alert()
        {
        }
        
        /// <summary>
        /// Field initializers run first, then CopyTo overwrites every field and the base ID,
        /// version and fingerprint with other's values. A null other throws.
        /// </summary>
        public Alert(Alert other)
        {
            other.CopyTo(this);
        }

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        public string extMessage
        {
            get { return _extMessage; }
            set { _extMessage = value; }
        }

        /// <summary>
        /// Read-only: the correction option can only come from a constructor or from CopyTo.
        /// </summary>
        public CORRECTION_OPTION correctionOption
        {
            get { return _correctionOption; }
        }

        public bool IsResolvable
        {
            get { return _resolvable; }
        }
        public ALERT_TYPE alertType
        {
            get { return _alertType; }
            set { _alertType = value; }
        }
        public PRIORITY priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        public uint customerID
        {
            get { return _customerID; }
            set { _customerID = value; }
        }
        public uint productID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        public uint purchaseID
        {
            get { return _purchaseID; }
            set { _purchaseID = value; }
        }
        public DateTime executeDate
        {
            get { return _executeDate; }
            set { _executeDate = value; }
        }
        public string otherString
        {
            get { return _otherString; }
            set { _otherString = value; }
        }

        public override string ToString()
        {
            return (_message);
        }

        /// <summary>
        /// Orders by the priority's enum value, so HIGH comes first. Equal priorities fall back to
        /// string.CompareTo on the messages. Null or any non-Alert argument throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(Object obj)
        {
            Alert item = obj as Alert;
            if (null == item)
            {
                throw (new InvalidCastException("Not a valid ActionItem object."));
            }
            if (this._priority == item.priority)
            {
                return (_message.CompareTo(item._message));
            }
            return ((this._priority).CompareTo(item._priority));
        }
        /// <summary>
        /// Starts from the base CRC (version and ID when includeBase is true) and then chains the
        /// fields in a fixed order, so reordering these calls changes every fingerprint. Strings
        /// are uppercased by UpdateCRC, so changing only the case of the message leaves the
        /// fingerprint unchanged.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_message);
            UpdateCRC(_extMessage);
            UpdateCRC(_customerID);
            UpdateCRC(_correctionOption.ToString());
            UpdateCRC(_priority.ToString());
            UpdateCRC(_resolvable);
            UpdateCRC(_executeDate);
            UpdateCRC(_customerID);
            UpdateCRC(_productID);
            UpdateCRC(_purchaseID);
            UpdateCRC(_alertType.ToString());
            UpdateCRC(_otherString);

            return (_crc);
        }
        /// <summary>
        /// Matches the customer, product or purchase ID but not the alert's own ID. Because unset
        /// IDs stay 0, UsesID(0) returns true for any alert that lacks one of them.
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_customerID == searchID)
                return (true);
            if (_productID == searchID)
                return (true);
            if (_purchaseID == searchID)
                return (true);
            return (false);
        }

        /// <summary>
        /// No ID is set here. alertType keeps its default ACTION_ITEM and executeDate keeps its
        /// creation time.
        /// </summary>
        public Alert(Alert.PRIORITY priority, Alert.CORRECTION_OPTION correctionOption, string message, string extMessage, string otherString, bool resolvable)
        {
            _priority = priority;
            _correctionOption = correctionOption;
            _message = message;
            _extMessage = extMessage;
            _resolvable = resolvable;
            _otherString = otherString;
        }
        /// <summary>
        /// In the customer overload the uint follows correctionOption.
        /// </summary>
        public Alert(Alert.PRIORITY priority, Alert.CORRECTION_OPTION correctionOption, uint customerID, string message, string extMessage, bool resolvable)
        {
            _priority = priority;
            _correctionOption = correctionOption;
            _message = message;
            _extMessage = extMessage;
            _resolvable = resolvable;
            _customerID = customerID;
        }
        /// <summary>
        /// In the purchase overload the uint comes before correctionOption, and that position is
        /// the only thing telling it apart from the customer overload at a call site.
        /// </summary>
        public Alert(Alert.PRIORITY priority, uint purchaseID, Alert.CORRECTION_OPTION correctionOption, string message, string extMessage, bool resolvable)
        {
            _priority = priority;
            _correctionOption = correctionOption;
            _message = message;
            _extMessage = extMessage;
            _resolvable = resolvable;
            _purchaseID = purchaseID;
        }
    }
}
