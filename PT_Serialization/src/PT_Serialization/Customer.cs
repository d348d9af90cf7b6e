/*
 * Stores a customer's name and contact fields, all strings except the email opt-in flag, which
 * starts as true. Search returns the first contact field that contains the text. CompareTo orders
 * customers by first name, then by last name. CopyTo and the copy constructor copy every field.
 * CalculateFingerprint folds every field into the base CRC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PT_Serialization
{
    [XmlRootAttribute]
    public class Customer : SerializationBase<Customer>, IComparable, ISerializableItem 
    {
        #region Members
        /// <summary>
        /// Every string starts empty. A null assigned through a setter makes Search or CompareTo
        /// throw NullReferenceException when they reach that field.
        /// </summary>
        string _salutation = ""; 
        string _firstName = "";
        string _lastName = "";
        string _email = "";
        string _phone = "";
        string _address = "";
        string _city = "";
        string _state = "";
        string _zip = "";
        bool _receiveEmail = true;
        #endregion

        public string salutation
        {
            get { return _salutation; }
            set { _salutation = value; }
        }

        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string city
        {
            get { return _city; }
            set { _city = value; }
        }

        public string state
        {
            get { return _state; }
            set { _state = value; }
        }

        public string zip
        {
            get { return _zip; }
            set { _zip = value; }
        }

        public bool receiveEmail
        {
            get { return _receiveEmail; }
            set { _receiveEmail = value; }
        }

        public Customer()
        {
        }

        /// <summary>
        /// Checks first name, last name, email, phone, city, state and zip in that order, and
        /// returns the whole value of the first field that contains searchText. Salutation and
        /// address are not checked. Matching is case-sensitive.
        /// </summary>
        public string Search(string searchText)
        {
            if (_firstName.Contains(searchText))
                return _firstName;
            if (_lastName.Contains(searchText))
                return _lastName;
            if (_email.Contains(searchText))
                return _email;
            if (_phone.Contains(searchText))
                return _phone;
            if (_city.Contains(searchText))
                return _city;
            if (_state.Contains(searchText))
                return _state;
            if (_zip.Contains(searchText))
                return _zip;
            return null;
        }

        /// <summary>
        /// Only the customer's own _ID counts. A customer refers to no other items.
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_ID == searchID)
                return true;
            return false;
        }

        /// <summary>
        /// Culture-sensitive string comparison on first name, with last name used only to break
        /// ties. A non-Customer argument throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int comp = 0;

            Customer customer = obj as Customer;
            if (customer == null)
                throw new InvalidCastException("Not a Customer object.");
            comp = firstName.CompareTo(customer.firstName);
            if (comp == 0)
                comp = lastName.CompareTo(customer.lastName);
        
            return comp;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", firstName, lastName);
        }

        /// <summary>
        /// Copies every field from other, including base items, by calling other's CopyTo with this
        /// as the target.
        /// </summary>
        public Customer(Customer other)
        {
            other.CopyTo(this);
        }

        public override void CopyTo(Customer other)
        {
            CopyBaseItemsTo(other);
            other._email = _email;
            other._phone = _phone;
            other._firstName = _firstName;
            other._lastName = _lastName;
            other._address = _address;
            other._city = _city;
            other._state = _state;
            other._zip = _zip;
            other._receiveEmail = _receiveEmail;
            other._salutation = _salutation;
        }

        /// <summary>
        /// The field order here differs from the declaration order. Keep it unchanged, or
        /// fingerprints computed earlier will no longer match.
        /// </summary>
        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_email);
            UpdateCRC(_phone);
            UpdateCRC(_firstName);
            UpdateCRC(_lastName);
            UpdateCRC(_address);
            UpdateCRC(_city);
            UpdateCRC(_state);
            UpdateCRC(_zip);
            UpdateCRC(_receiveEmail);
            UpdateCRC(_salutation);
            return _crc;
        }
    }
}
