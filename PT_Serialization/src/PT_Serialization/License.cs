/*
 * Describes a product license with an optional validity window, checked by a CRC fingerprint mixed
 * with a private seed. Serialize stamps the fingerprint with PrepareForStorage and then writes
 * XML. Deserialize reads the XML with DTD processing prohibited and falls back to a default
 * License on any error. XmlSerializer does not write the private seed, so SetSeed must be called
 * with the same seed after loading. Until then, IsValid and IsLicenseExpired cannot match the
 * stored fingerprint.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace PT_Serialization
{
    [XmlRootAttribute()]
    public class License : SerializationBase<License>, ISerializableItem, System.IComparable
    {
        private string _seed = "";
        public bool isTimedLicense = true;
        public DateTime startDate = new DateTime(2007, 01, 01);
        public DateTime endDate = new DateTime(2007, 02, 01);
        public DateTime createDate = DateTime.Now;
        public string invoice = "";
        public string licensee = "";
        public string email = "";
        public string productName = "";
        public uint productVersion = 1;
        public License()
        {
        }

        public bool UsesID(uint searchID)
        {
            return (false);
        }
        public string Search(string searchText)
        {
            return (null);
        }
        public void SetSeed(string seed)
        {
            _seed = seed;
        }
        /// <summary>
        /// Returns true when the fingerprint no longer matches. Otherwise a timed license is
        /// current only strictly between startDate and endDate, so the exact start or end instant
        /// counts as expired. A valid untimed license never expires.
        /// </summary>
        public bool IsLicenseExpired()
        {
            if (false == IsValid())
            {
                return (true);
            }
            if (true == this.isTimedLicense)
            {
                if (DateTime.Now > this.startDate && DateTime.Now < this.endDate)
                {
                    return (false);
                }
                return (true);
            }
            return (false);
        }

        public override uint CalculateFingerprint(bool includeBase)
        {
            base.CalculateFingerprint(includeBase);
            UpdateCRC(_seed);
            UpdateCRC(isTimedLicense);
            UpdateCRC(startDate);
            UpdateCRC(endDate);
            UpdateCRC(invoice);
            UpdateCRC(licensee);
            UpdateCRC(email);
            UpdateCRC(productName);
            UpdateCRC(productVersion);

            return (_crc);
        }
        /// <summary>
        /// Mutates lic: PrepareForStorage resets its version and recomputes its fingerprint, and
        /// XmlSerializer then writes both along with the other public members.
        /// </summary>
        public static String Serialize(License lic)
        {
            String writerString = "";
            StringWriter sw = new StringWriter();
            XmlSerializer ser = new XmlSerializer(typeof(License));
            lic.PrepareForStorage();
            ser.Serialize(sw, lic);
            writerString = sw.ToString();
            return (writerString);
        }
        public static License Deserialize(string str)
        {
            XmlSerializer ser = new XmlSerializer(typeof(License));

            StringReader sr = new StringReader(str);
            XmlTextReader xtr = new XmlTextReader(sr);
            xtr.DtdProcessing = DtdProcessing.Prohibit;
            xtr.XmlResolver = null;
            License lic = new License();
            try
            {
                lic = (License)(ser.Deserialize((XmlReader)xtr));
            }
            catch (Exception )
            {
                // Any deserialization failure yields a default License instead of an exception,
                // and callers see it only through IsValid or IsLicenseExpired.
                lic = new License();
            }
            xtr.Close();
            sr.Close();
            return (lic);
        }
        /// <summary>
        /// Throws for null or anything that is not a License. Otherwise compares the other object's
        /// productName against this one's.
        /// </summary>
        public int CompareTo(object other)
        {
            License lic = other as License;
            if (null == lic)
            {
                throw (new Exception("Compared object is NOT a License."));
            }
            return (lic.productName.CompareTo(this.productName));
        }
    }
}
