/*
 * Product record kept in the shared XML data. Lists sort products by name, and an edited copy is
 * written back onto the stored record field by field.
 */
using System;
using System.Xml.Serialization;

namespace PT_V1Data
{
    [XmlRoot]
    public class Product : IComparable
    {
        [XmlElement]
        public uint id;
        [XmlElement]
        public decimal price = 0.0m;
        [XmlElement]
        public string name = "";
        [XmlElement]
        public string partNo = "";
        [XmlElement]
        public string notes = "";

        /// <summary>
        /// Compares by name only. Products with the same name compare equal, and List.Sort is
        /// unstable, so their relative order can change between sorts.
        /// </summary>
        public int CompareTo(object obj)
        {
            Product p = obj as Product;
            if (p != null)
            {
                return name.CompareTo(p.name);
            }
            return 0;
        }

        /// <summary>
        /// Copies every field, id included, for use by Configuration.UpdateProduct.
        /// </summary>
        public void CopyTo(Product other)
        {
            other.id = id;
            other.name = name;
            other.notes = notes;
            other.price = price;
            other.partNo = partNo;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
