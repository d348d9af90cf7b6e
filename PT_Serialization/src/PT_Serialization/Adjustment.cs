/*
 * Holds one fee or discount rule, either a percentage of a subtotal or a fixed amount, and
 * computes its signed money effect. The rule fields are serialized and fingerprinted. The computed
 * _value is kept separately: it is not serialized, not copied and not part of the fingerprint.
 * Callers either set _value with CalculateValue, or call ResetValue and then
 * CalculateAccumulatedValue once per subtotal to sum several contributions. The same fields also
 * drive display strings, text search, ID lookup and ordering by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PT_Serialization
{
    [XmlRootAttribute]
    public class Adjustment : SerializationBase<Adjustment> , IComparable, ISerializableItem
    {
        /// <summary>
        /// Tells Evaluate how to read _parameter: as a percent of the subtotal it is given, or as a
        /// fixed amount that ignores the subtotal.
        /// </summary>
        public enum ADJUSTMENT_CALCULATION
        {
            PERCENTAGE = 0,
            FIXED
        } 
        
        /// <summary>
        /// Sets the sign of the result in Evaluate: FEE gives a positive amount and DISCOUNT a
        /// negative one.
        /// </summary>
        public enum ADJUSTMENT_TYPE
        {
            FEE = 0,
            DISCOUNT
        } 

        #region Members
        /// <summary>
        /// No initializer, so a new instance starts as PERCENTAGE, the enum's zero value, while
        /// _type starts as DISCOUNT.
        /// </summary>
        ADJUSTMENT_CALCULATION _calculation;
        decimal _parameter = 0.0m;
        ADJUSTMENT_TYPE _type = ADJUSTMENT_TYPE.DISCOUNT;
        string _description = "";
        /// <summary>
        /// Holds the last computed signed amount. It stays zero until a CalculateValue or
        /// CalculateAccumulatedValue call.
        /// </summary>
        decimal _value = 0;
        #endregion
        /// <summary>
        /// Copies the rule fields and base items from other; _value starts at zero in the copy. A
        /// null other throws NullReferenceException.
        /// </summary>
        public Adjustment(Adjustment other)
        {
            other.CopyTo(this);
        }
        [XmlIgnore]
        public decimal value 
        { get { return _value; } }

        public Adjustment()
        {
        }
        /// <summary>
        /// Must run before a series of CalculateAccumulatedValue calls, or amounts from an earlier
        /// calculation are added again.
        /// </summary>
        public void ResetValue()
        {
            _value = 0;
        }
        /// <summary>
        /// Returns the signed amount without storing it. Example: a PERCENTAGE DISCOUNT with
        /// parameter 15 on subtotal 200 gives -1 × 0.01 × 15 × 200 = -30, and a FIXED FEE with
        /// parameter 5 gives +5 for any subtotal. An enum value outside the cases keeps offset at
        /// 1, and an unknown calculation leaves the result at 0.
        /// </summary>
        decimal Evaluate(decimal subTotal)
        {
            decimal result = 0.0m;
            decimal offset = 1.0m;

            switch (_type)
            {
                case ADJUSTMENT_TYPE.FEE:
                    offset = 1.0m;
                    break;
                case ADJUSTMENT_TYPE.DISCOUNT:
                    offset = -1.0m;
                    break;
            }
            switch (_calculation)
            {
                case ADJUSTMENT_CALCULATION.PERCENTAGE:
                    result = offset * 0.01m * _parameter * subTotal;
                    break;
                case ADJUSTMENT_CALCULATION.FIXED:
                    result = offset * _parameter;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Adds this subtotal's amount to _value and returns the running sum. Example: an 8% FEE
        /// applied to 40 and then to 60 after ResetValue gives 3.2 and then 8.
        /// </summary>
        public decimal CalculateAccumulatedValue(decimal subTotal)
        {
            _value += Evaluate(subTotal);
            return _value;
        }

        /// <summary>
        /// Replaces _value with the amount for one subtotal, so repeated calls don't add up.
        /// </summary>
        public decimal CalculateValue(decimal subTotal)
        {
            _value = Evaluate(subTotal);
            return _value;
        }

        public  Adjustment(Adjustment.ADJUSTMENT_TYPE type, Adjustment.ADJUSTMENT_CALCULATION calculation, decimal parameter, string description)
        {
            _type = type;
            _calculation = calculation;
            _parameter = parameter;
            _description = description;
        }
        /// <summary>
        /// Feeds the base fields and then the four rule fields, in this order, into the running
        /// CRC. _value is left out, so a recalculation never changes the fingerprint.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_calculation.ToString());
            UpdateCRC(_type.ToString());
            UpdateCRC(_parameter);
            UpdateCRC(_description);
            return _crc;
        }

        #region Serialized Properties

        /// <summary>
        /// A brief description of the adjustment.
        /// </summary>
        [XmlElement]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// The amount/percentage to use in determining the dollar amount 
        /// applied to the overall total of the sale.
        /// </summary>
        [XmlElement]
        public decimal parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        /// <summary>
        /// The type of adjustment to be made. (PERCENTAGE or FIXED)
        /// </summary>
        [XmlElement]
        public ADJUSTMENT_CALCULATION calculation
        {
            get { return _calculation; }
            set { _calculation = value; }
        }
        /// <summary>
        /// Adjustment can be either a fee or a discount. This field determines whether 
        /// the adjustment is used to decrease or increase the overall total.
        /// </summary>
        [XmlElement]
        public ADJUSTMENT_TYPE type
        {
            get { return _type; }
            set { _type = value; }
        } 
        #endregion

        #region Explicit Properties
        /// <summary>
        /// A brief string describing the effect of the adjustment.
        /// </summary>
        [XmlIgnore]
        public string interpretation
        {
            // Throws NotImplementedException for an enum value that has no case, whereas
            // calculationText and typeText return "Unknown".
            get
            {
                string interpret = "";
                string effect = "";

                switch (_type)
                {
                    case ADJUSTMENT_TYPE.DISCOUNT:
                        effect = "decreased";
                        break;
                    case ADJUSTMENT_TYPE.FEE:
                        effect = "increased";
                        break;
                    default:
                        throw new NotImplementedException("This ADJUSTMENT TYPE is not defined!!!");
                }
                switch (_calculation)
                {
                    case ADJUSTMENT_CALCULATION.PERCENTAGE:
                        interpret += string.Format("The subtotal will be {0} by {1}%.", effect, _parameter);
                        break;
                    case ADJUSTMENT_CALCULATION.FIXED:
                        interpret += string.Format("The subtotal will be {0} by {1}.", effect, PT_Common.Common.FormatDollars(_parameter));
                        break;
                    default:
                        throw new NotImplementedException("This ADJUSTMENT CALCULATION is not defined!!!");
                }
                return interpret;
            }
        }

        /// <summary>
        /// The adjustment calculation expressed as a string that can be used to 
        /// populate interface fields.
        /// </summary>
        [XmlIgnore]
        public string calculationText
        {
            get
            {
                string text = "Unknown";
                switch (_calculation)
                {
                    case ADJUSTMENT_CALCULATION.FIXED:
                        text = "Fixed";
                        break;
                    case ADJUSTMENT_CALCULATION.PERCENTAGE:
                        text = "Percentage";
                        break;
                }
                return text;
            }
        }

        /// <summary>
        /// The adjustment type expressed as a string that can be used to 
        /// populate interface fields.
        /// </summary>
        [XmlIgnore]
        public string typeText
        {
            get
            {
                string text = "Unknown";
                switch (_type)
                {
                    case ADJUSTMENT_TYPE.FEE:
                        text = "Fee";
                        break;
                    case ADJUSTMENT_TYPE.DISCOUNT:
                        text = "Discount";
                        break;
                }
                return text;
            }
        }

        /// <summary>
        /// The adjustment parameter expressed as a string that can be used to 
        /// populate interface fields.
        /// </summary>
        [XmlIgnore]
        public string parameterText
        {
            get
            {
                // Uses decimal.ToString, so the number is formatted by the current culture.
                // Example: parameter 15 becomes "15 %" for PERCENTAGE and "$ 15" for FIXED.
                string text = _parameter.ToString();
                switch (_calculation)
                {
                    case ADJUSTMENT_CALCULATION.PERCENTAGE:
                        text += " %";
                        break;
                    case ADJUSTMENT_CALCULATION.FIXED:
                        text = "$ " + text;
                        break;
                }
                return text;            
            }
        } 
        #endregion

        public override string ToString()
        {
            return _description;
        }

        /// <summary>
        /// Copies only the rule fields and base items. The target's _value is left unchanged.
        /// </summary>
        public override void CopyTo(Adjustment other)
        {
            CopyBaseItemsTo(other);
            other._calculation = _calculation;
            other._type = _type;
            other._parameter = _parameter;
            other._description = _description;
        }

        /// <summary>
        /// Returns the whole description if it contains searchText, a case-sensitive ordinal match.
        /// A null searchText throws ArgumentNullException.
        /// </summary>
        public string Search(string searchText)
        {
            if (_description.Contains(searchText))
                return _description;
            return null;
        }

        public bool UsesID(uint searchID)
        {
            return _ID == searchID;
        }

        /// <summary>
        /// Compares the argument's ID with this item's _ID, in reversed order, so an ascending sort
        /// lists higher IDs first. A non-Adjustment argument, or null, throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int comp = 0;

            Adjustment lineAdjust = obj as Adjustment;
            if (lineAdjust == null)
                throw new InvalidCastException("Not a LineItemAdjustment object.");
            comp = lineAdjust.ID.CompareTo(_ID);

            return comp;
        }
    }
}
