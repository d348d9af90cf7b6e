/*
 * Per-machine settings saved apart from the shared records. They hold a version stamp, the
 * purchase filter, mail and SMTP settings, and the license.
 */
using System;
using System.Xml.Serialization;

namespace PT_V1Data
{
    [XmlRoot]
    public class LocalData
    {
        /// <summary>
        /// Written into the ver fields by Upgrade, which Configuration.Load runs after every read.
        /// </summary>
        private const uint VER_MAJOR = 1;
        private const uint VER_MINOR = 0;
        private const uint VER_TINY = 7;

        /// <summary>
        /// Selects how one message to several recipients is addressed.
        /// </summary>
        public enum MULTI_MAIL_SETTING
        {
            SEND_BCC_ALL,
            SEND_TO_ALL,
            SEND_CC_ALL
        }

        [XmlElement]
        public DateTime minDate = DateTime.Now;
        [XmlElement]
        public DateTime maxDate = DateTime.Now;
        [XmlElement]
        public DateTime lastDateUsed = DateTime.Now;
        [XmlElement]
        public MULTI_MAIL_SETTING multiMailSetting;
        /// <summary>
        /// Read by Configuration.PassesFilters together with minDate, maxDate, productID and
        /// customerID.
        /// </summary>
        [XmlElement]
        public bool filterByDate;
        [XmlElement]
        public bool filterByCustomer;
        [XmlElement]
        public bool filterByProduct;
        /// <summary>
        /// Consulted only while filterByProduct (or filterByCustomer for customerID) is set.
        /// </summary>
        [XmlElement]
        public uint productID;
        [XmlElement]
        public uint customerID;
        [XmlElement]
        public uint verMajor = VER_MAJOR;
        /// <summary>
        /// Has no initializer, so it is 0 until Upgrade sets it.
        /// </summary>
        [XmlElement]
        public uint verMinor;
        [XmlElement]
        public uint verTiny = VER_TINY;
        [XmlElement]
        public License license = new License();
        [XmlElement]
        public bool useSmtpServer;
        [XmlElement]
        public string smtpServer = "";
        [XmlElement]
        public int smtpPort = 25;
        [XmlElement]
        public string smtpUsername = "";
        [XmlElement]
        public string smtpPassword = "";
        [XmlElement]
        public string emailFrom = "";

        public void Upgrade()
        {
            this.verMajor = VER_MAJOR;
            this.verMinor = VER_MINOR;
            this.verTiny = VER_TINY;
        }

        public LocalData() {}
    }
}
