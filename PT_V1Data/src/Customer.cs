/*
 * Customer record kept in the shared XML data. Lists sort customers by last name and then first
 * name, and an edited copy is written back onto the stored record field by field.
 */
using System;
using System.Xml.Serialization;

namespace PT_V1Data
{
    [XmlRoot]
    public class Customer : IComparable
    {
        [XmlElement]
        public uint id;
        [XmlElement]
        public string firstName = "";
        [XmlElement]
        public string lastName = "";
        [XmlElement]
        public string email = "";
        [XmlElement]
        public string phone = "";
        [XmlElement]
        public bool receiveEmail = true;

        /// <summary>
        /// An argument that is not a Customer compares as equal (0). String.CompareTo is
        /// culture-sensitive, so ordering follows the current culture.
        /// </summary>
        public int CompareTo(object obj)
        {
            int rc = 0;
            Customer c = obj as Customer;
            if (c != null)
            {
                rc = lastName.CompareTo(c.lastName);
                if (rc == 0)
                    rc = firstName.CompareTo(c.firstName);
            }
            return rc;
        }

        public override string ToString()
        {
            return String.Format("{0} {1}", firstName, lastName);
        }

        /// <summary>
        /// Copies every field, id included, onto the target. Configuration.UpdateCustomer relies on
        /// this to apply an edited copy to the stored instance.
        /// </summary>
        public void CopyTo(Customer other)
        {
            other.id = id;
            other.email = email;
            other.phone = phone;
            other.firstName = firstName;
            other.lastName = lastName;
            other.receiveEmail = receiveEmail;
        }
    }
}
