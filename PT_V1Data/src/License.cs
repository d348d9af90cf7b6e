/*
 * Describes a license and guards it with a CRC32 fingerprint computed over a seed string and the
 * license fields. PrepareForStorage stores the fingerprint and VerifyFingerPrint recomputes and
 * compares it, so SetSeed must be given the same seed before both. The seed is private and is
 * never serialized. IsLicenseExpired treats a fingerprint mismatch as expired before it looks at
 * dates. Serialize and Deserialize convert the license to and from an XML string.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace PT_V1Data
{
    [XmlRoot]
    public class License
    {
        /// <summary>
        /// Private, so XmlSerializer neither writes nor reads it. After deserialization it must be
        /// set again with SetSeed.
        /// </summary>
        private string _seed = "";
        [XmlElement]
        public bool IsTimedLicense = true;
        [XmlElement]
        public DateTime StartDate = new DateTime(2007, 1, 1);
        [XmlElement]
        public DateTime EndDate = new DateTime(2007, 2, 1);
        /// <summary>
        /// Not part of the fingerprint, so it can change without failing verification.
        /// </summary>
        [XmlElement]
        public DateTime CreateDate = DateTime.Now;
        [XmlElement]
        public string Invoice = "";
        [XmlElement]
        public string Licensee = "";
        [XmlElement]
        public string EMail = "";
        [XmlElement]
        public bool IsEmailAllowed = false;
        /// <summary>
        /// Excluded from its own calculation. Only the fields hashed in CalculateFingerPrint affect
        /// it.
        /// </summary>
        [XmlElement]
        public uint FingerPrint = 0;

        public License() {}

        public void PrepareForStorage()
        {
            FingerPrint = CalculateFingerPrint();
        }

        public void SetSeed(string seed)
        {
            _seed = seed;
        }

        public bool IsLicenseExpired()
        {
            // Is license tampered with?
            if (VerifyFingerPrint() == false)
            {
                return true;
            }

            if (IsTimedLicense)
            {
                // Both bounds are exclusive: at exactly StartDate or EndDate the license counts as
                // expired.
                if (DateTime.Now > StartDate && DateTime.Now < EndDate)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else // Not a time-limited license.
            {
                return false;
            }
        }

        /// <summary>
        /// Chains CRC32 calls, feeding each result into the next, so field order matters. Booleans
        /// and dates are hashed as their ToString text, and dates use the current culture's format,
        /// so a fingerprint verifies only under a format that gives the same text. The lengths
        /// passed are character counts, which equal the ASCII byte counts.
        /// </summary>
        private uint CalculateFingerPrint()
        {
            uint checksum = 0;

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(_seed), _seed.Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(IsTimedLicense.ToString()),
                IsTimedLicense.ToString().Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(StartDate.ToString()),
                StartDate.ToString().Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(EndDate.ToString()),
                EndDate.ToString().Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(IsEmailAllowed.ToString()),
                IsEmailAllowed.ToString().Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(Invoice.ToString()),
                Invoice.Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(Licensee.ToString()),
                Licensee.Length, checksum);

            checksum = Utilities.CRC32(Encoding.ASCII.GetBytes(EMail.ToString()),
                EMail.Length, checksum);

            return checksum;
        }

        public static string Serialize(License lic)
        {
            string xmlString = "";

            StringWriter writer = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(License));
            // Changes the caller's object by setting its FingerPrint before it is written.
            lic.PrepareForStorage();
            xmlSerializer.Serialize(writer, lic);
            xmlString = writer.ToString();

            return xmlString;
        }

        public static License Deserialize(string str)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(License));
            StringReader reader = new StringReader(str);
            XmlTextReader xmlReader = new XmlTextReader(reader);
            // Rejects any DTD and resolves no external resources while reading.
            xmlReader.DtdProcessing = DtdProcessing.Prohibit;
            xmlReader.XmlResolver = null;
            License lic = new License();

            try
            {
                lic = (License)xmlSerializer.Deserialize(xmlReader);
            }
            catch (Exception)
            {
                // Any failure to parse gives the caller a default License instead of an exception.
                lic = new License();
            }

            xmlReader.Close();
            reader.Close();

            return lic;
        }

        public bool VerifyFingerPrint()
        {
            uint cs = CalculateFingerPrint();
            return (this.FingerPrint == cs);
        }

    }
}
