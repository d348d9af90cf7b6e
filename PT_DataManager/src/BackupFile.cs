/*
 * Bundles local data and the database into one XML-serializable backup root.
 */
using System.Xml.Serialization;

namespace PT_DataManager
{
    [XmlRoot]
    public class BackupFile
    {
        public LocalData localData;
        public Database database;

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor to build instances.
        /// </summary>
        public BackupFile() {}
    }
}
