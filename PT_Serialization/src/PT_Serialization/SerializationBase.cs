/*
 * Supplies the shared ID, version, modifiable flag and fingerprint for stored items, plus the CRC
 * helpers that derived classes use. A derived CalculateFingerprint calls this base method first,
 * which resets _crc and adds the version and ID. It then chains its own fields through UpdateCRC
 * and returns _crc. PrepareForStorage stamps the current version and stores the fingerprint, and
 * IsValid recomputes the fingerprint and compares.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace PT_Serialization
{
    public class SerializationBase<T> where T : ISerializableItem
    {
        protected uint _fingerprint = 0;
        protected uint _ID = 0;
        protected uint _crc = 0;
        protected bool _isModifiable = true;
        protected uint _version = VERSION_SERIALIZATION;
        public static readonly uint VERSION_SERIALIZATION = 200;


        public SerializationBase()
        {
        }

        [XmlElementAttribute()]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [XmlElementAttribute()]
        public uint fingerprint
        {
            get { return _fingerprint; }
            set { _fingerprint = value; }
        }

        [XmlElementAttribute()]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        [XmlElementAttribute()]
        public bool isModifiable
        {
            get { return _isModifiable; }
            set { _isModifiable = value; }
        }

        /// <summary>
        /// The version must be set before hashing because it is part of the fingerprint.
        /// </summary>
        public void PrepareForStorage()
        {
            _version = VERSION_SERIALIZATION;
            _fingerprint = 
                CalculateFingerprint(true);
        }

        /// <summary>
        /// Uses the loaded version, not VERSION_SERIALIZATION, so an item saved under another
        /// version still validates if nothing else changed.
        /// </summary>
        public bool IsValid()
        {
            return (_fingerprint == CalculateFingerprint(true));
        }

        public virtual uint CalculateFingerprint(bool includeBase)
        {
            _crc = 0;
            if (true == includeBase)
            {
                UpdateCRC(_version);
                UpdateCRC(_ID);                
            }
            return _crc;
        }

        //
        // All Serialized items will need their own implementation
        // because all of thier own local members will need to be
        // copied over.
        public virtual void CopyTo(T other)
        {
            throw new NotImplementedException("Not Implemented");
        }

        /// <summary>
        /// PrepareForStorage runs before the derived fields are copied and resets other's version
        /// to VERSION_SERIALIZATION. The fingerprint it computes is then replaced by this item's
        /// stored one, so the copy ends with the source's fingerprint.
        /// </summary>
        protected void CopyBaseItemsTo(T other)
        {
            other.ID = _ID;
            other.version = _version;
            other.isModifiable = _isModifiable;
            other.PrepareForStorage();
            other.fingerprint = _fingerprint;
        }

        protected void UpdateCRC(uint value)
        {
            string valStr = value.ToString();
            _crc = PT_Common.Common.CRC32(System.Text.ASCIIEncoding.ASCII.GetBytes(valStr), valStr.Length, _crc);
        }
        /// <summary>
        /// Uppercases before hashing, so fingerprints ignore letter case. ASCII encoding turns each
        /// non-ASCII character into '?', and a null string throws.
        /// </summary>
        protected void UpdateCRC(string str)
        {
            _crc = PT_Common.Common.CRC32(System.Text.ASCIIEncoding.ASCII.GetBytes(str.ToUpper()), str.Length, _crc);
        }
        protected void UpdateCRC(bool value)
        {
            string valStr = value.ToString();
            _crc = PT_Common.Common.CRC32(System.Text.ASCIIEncoding.ASCII.GetBytes(valStr), valStr.Length, _crc);
        }
        /// <summary>
        /// ToString follows the current culture and keeps trailing zeros, so 1.5 and 1.50 hash
        /// differently.
        /// </summary>
        protected void UpdateCRC(decimal value)
        {
            string valStr = value.ToString();
            _crc = PT_Common.Common.CRC32(System.Text.ASCIIEncoding.ASCII.GetBytes(valStr), valStr.Length, _crc);
        }
        protected void UpdateCRC(DateTime value)
        {
            string valStr = value.ToString();
            _crc = PT_Common.Common.CRC32(System.Text.ASCIIEncoding.ASCII.GetBytes(valStr), valStr.Length, _crc);
        }
        protected void UpdateCRC(int value)
        {
            string valStr = value.ToString();
            _crc = PT_Common.Common.CRC32(System.Text.ASCIIEncoding.ASCII.GetBytes(valStr), valStr.Length, _crc);
        }
    }
}
