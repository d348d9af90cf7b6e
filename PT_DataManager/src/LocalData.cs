/*
 * XML root for the per-machine settings that Configuration saves: purchase, email and refill
 * models, a data filter, the last date used and the installed licenses. version defaults to
 * DATA_VERSION (200) for a new instance; a version stored in the file replaces it on load.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PT_Serialization;

namespace PT_DataManager
{
    [XmlRoot]
    public class LocalData
    {
        private const UInt32 DATA_VERSION = 200;

        #region Data
        [XmlElement] public PurchaseModel purchaseModel = new PurchaseModel();
        [XmlElement] public EMailModel emailModel = new EMailModel();
        [XmlElement] public RefillModel refillModel = new RefillModel();

        [XmlElement] 
        public UInt32 version = DATA_VERSION;
        [XmlElement]
        public DataFilter filter = new DataFilter();

        [XmlElement] public DateTime lastDateUsed = DateTime.Now;    // In case computer date was bogus...
        /// <summary>
        /// Each license is written as a License element inside the licenses array.
        /// </summary>
        [XmlArray][XmlArrayItem("License")] public List<License> licenses = new List<License>();
        #endregion
        #region Upgrade
        public void Upgrade()
        {
            
        }
        #endregion
    }
}
