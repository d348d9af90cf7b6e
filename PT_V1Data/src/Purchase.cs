/*
 * Purchase record linking a customer id to a product id with price, quantity and date. Lists sort
 * purchases newest first.
 */
using System;
using System.Xml.Serialization;

namespace PT_V1Data
{
    [XmlRoot]
    public class Purchase : IComparable
    {
        [XmlElement]
        public uint id;
        /// <summary>
        /// Used only to break ties in CompareTo and to compare in IsSame. Nothing shown assigns it.
        /// </summary>
        [XmlElement]
        public uint subID;
        [XmlElement]
        public uint productID;
        [XmlElement]
        public uint customerID;
        [XmlElement]
        public decimal price = 0.0m;
        [XmlElement]
        public uint quantity = 1;
        [XmlElement]
        public DateTime date = DateTime.Now;
        /// <summary>
        /// Has no initializer, so it is null unless set.
        /// </summary>
        [XmlElement]
        public string notes;

        /// <summary>
        /// The date order is reversed, so later dates come first. Purchases with equal dates go by
        /// ascending id and then by subID. For example, two purchases on the same date with ids 7
        /// and 3 sort as 3 then 7.
        /// </summary>
        public int CompareTo(object obj)
        {
            Purchase p = obj as Purchase;
            if (p != null)
            {
                if (date == p.date)
                {
                    if (p.id == id)
                        return subID.CompareTo(p.subID);
                    else
                        return id.CompareTo(p.id);
                }
                return p.date.CompareTo(date);
            }
            return 0;
        }

        /// <summary>
        /// Compares every field except notes.
        /// </summary>
        public bool IsSame(Purchase other)
        {
            if (id == other.id && 
               subID == other.subID && 
               productID == other.productID && 
               customerID == other.customerID &&
               price == other.price &&
               quantity == other.quantity &&
               date == other.date)
            {
                return true;
            }
            return false;
        }

        public void CopyTo(Purchase other)
        {
            other.id = id;
            other.subID = subID;
            other.productID = productID;
            other.customerID = customerID;
            other.quantity = quantity;
            other.date = date;
            other.price = price;
            other.notes = notes;
        }

    }
}
