using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace PT_Serialization
{
    public interface ISerializableItem
    {
        /// <summary>
        /// Get or Set the unique identifier for the item
        /// </summary>
        uint fingerprint { get; set; }        
        /// <summary>
        /// Get or Set the unique identifier for the item
        /// </summary>
        uint ID { get; set; }
        /// <summary>
        /// Get or Set the version number for the item
        /// </summary>
        uint version { get; set; }
        /// <summary>
        /// Get or set whether the item can be changed in a user interface for editing 
        /// and whether it can be deleted.  Basic set of items will be marked unmodifiable 
        /// so they cannot be deleted.
        /// </summary>
        bool isModifiable { get; set; }
        /// <summary>
        /// Query the items for the search text.  Returns null if not found. If item is 
        /// found, the snippet is returned that contains the search text.
        /// </summary>
        /// <param name="searchText">The text to use for searching</param>
        /// <returns>Null if not found or returns the line of text that contains the 
        /// search text.</returns>
        string Search(string searchText);
        /// <summary>
        /// Calculate the 32-bit checksum for the item.  The super class, SerializationBase 
        /// calls this function with the parameter includeBase set to false.  All other 
        /// classes call this procedure after CalculateFingerprint from the parent has been 
        /// called.
        /// </summary>
        /// <param name="includeBase">A signal.  If true, the main class is being used.  If false, a parent 
        /// class is calling it.</param>
        /// <returns>The 32-bit checksum generated for the item.</returns>
        uint CalculateFingerprint(bool includeBase);
        /// <summary>
        /// Calls all of the references classes and converts any references to 
        /// local objects to their NON-serialized counterparts so the object 
        /// can be saved to storage.  
        /// </summary>
        void PrepareForStorage();
        /// <summary>
        /// Calls all of the references classes to make sure that any references 
        /// to local objects can be resolved.
        /// </summary>
        /// <returns>False if some reference is missing.  True if all references can be resolved.</returns>
        bool IsValid();
        /// <summary>
        /// Query to see if any object uses another object with the specified ID.  
        /// The ID would be the Fingerprint of another object and uses would flag that 
        /// the specified object cannot be deleted or changed.
        /// </summary>
        /// <param name="searchID">The ID to search for</param>
        /// <returns>True if the ID is used and false otherwise.</returns>
        bool UsesID(uint searchID);
    }
}
