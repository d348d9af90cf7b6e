/*
 * Holds the program's per-machine settings in one static LocalData instance, reads and writes it
 * as PTLocalData.xml, manages installed licenses, and derives a sorted list of action items from
 * the license state and email settings. Load, Store, InstallLicense and RemoveLicense each rebuild
 * the action items and then report a PREFERENCES change to the single registered handler. Load
 * runs VerifyLicenses before CreateActionItems, so the demo warning reflects only licenses that
 * pass their seeded check. All state is static, so every caller shares the same settings, licenses
 * and action item list.
 */
using System;
using System.Collections.Generic;
using PT_Common;
using PT_Logic;
using PT_Serialization;

namespace PT_DataManager
{
    public class Configuration
    {
        /// <summary>
        /// Starts as an empty LocalData so data is usable before Load runs. Load and the data
        /// setter replace this instance, and Load falls back to a new one when the file cannot be
        /// read.
        /// </summary>
        private static LocalData  _localData = new LocalData();
        /// <summary>
        /// Each CreateActionItems call builds a new list and assigns it here, so a list obtained
        /// earlier from GetActionItemList keeps its old contents.
        /// </summary>
        private static List<Alert> _actionItems = new List<Alert>();

        /// <summary>
        /// Holds at most one change handler; null means changes are not reported to anyone.
        /// </summary>
        private static DataChangedDelegate _dataChangedDelegate = null;

        /// <summary>
        /// Passed unchanged to Common.XMLFileSerializer for both reading and writing.
        /// </summary>
        private const String    DATA_FILE   = "PTLocalData.xml";

        #region Action Items
        /// <summary>
        /// Builds the action items from scratch. It adds a medium-priority demo warning when
        /// Purchase Tracker is not licensed. Only when the SMTP server option is on, it adds one
        /// high-priority item for each missing email setting. The list is sorted at the end, so the
        /// final order comes from Alert's own comparison and not from the order of these checks.
        /// </summary>
        public static void CreateActionItems()
        {
            _actionItems = new List<Alert>();

            if (!IsPurchaseTrackerLicensed())
            {
                _actionItems.Add( 
                    new Alert( Alert.PRIORITY.MEDIUM, 
                               Alert.CORRECTION_OPTION.NO_ACTION, 
                               "Demo Version - No License Installed", 
                               "A valid license is not installed for the program.  " +
                               "The number of purchases will be limited to 100 until a license is installed.", 
                               "http://www.vendor.example/PurchaseTracker.aspx", 
                               true )  );
            }

            // Email settings are checked only when mail is sent through an SMTP server; otherwise
            // none of these items appear, even if the fields are empty.
            if (data.emailModel.useSmtpServer)
            {
                if (data.emailModel.emailFrom.Length == 0)
                {
                    _actionItems.Add(
                        new Alert(Alert.PRIORITY.HIGH,
                                   Alert.CORRECTION_OPTION.EMAIL_OPTIONS,
                                   "An originating email address is neeed for the E-Mailer to work properly.",
                                   "A source email address (i.e. \"From\" in an email) is required to send E-Mail from Purchase Tracker",
                                   "",
                                   true));
                }

                // A blank password is reported only when the options say the server needs one.
                if (data.emailModel.smtpPassword.Length == 0 && data.emailModel.smtpUsesPassword)
                {
                    _actionItems.Add(
                        new Alert(Alert.PRIORITY.HIGH,
                                   Alert.CORRECTION_OPTION.EMAIL_OPTIONS,
                                   "An SMTP Password is needed for the E-Mailer to work properly.",
                                   "The Customer E-Mailer requires the SMTP password.  You have the \"SMTP Password\" field checked (meaning it is required) in the System Options. Your IT/Computer Specialist can assist you in getting this information. ",
                                   "",
                                   true));
                }

                if (data.emailModel.smtpUsername.Length == 0)
                {
                    _actionItems.Add(
                        new Alert(Alert.PRIORITY.HIGH,
                                   Alert.CORRECTION_OPTION.EMAIL_OPTIONS,
                                   "An SMTP Username is needed for the E-Mailer to work properly.",
                                   "The Customer E-Mailer requires the SMTP username to work properly.  Your IT/Computer Specialist can assist you in getting this information. ",
                                   "",
                                   true));
                }

                if (data.emailModel.smtpServer.Length == 0)
                {
                    _actionItems.Add(
                        new Alert(Alert.PRIORITY.HIGH,
                                   Alert.CORRECTION_OPTION.EMAIL_OPTIONS,
                                   "An SMTP Server Address is needed for the E-Mailer to work properly.",
                                   "The Customer E-Mailer requires the SMTP server address to work properly.  Your IT/Computer Specialist can assist you in getting this information. ",
                                   "",
                                   true));
                }

                // A port of 0 counts as not set.
                if (data.emailModel.smtpPort == 0)
                {
                    _actionItems.Add(
                        new Alert(Alert.PRIORITY.HIGH,
                                   Alert.CORRECTION_OPTION.EMAIL_OPTIONS,
                                   "An SMTP Server Port is needed for the E-Mailer to work properly.",
                                   "The Customer E-Mailer requires the SMTP Server Port to work properly.  Your IT/Computer Specialist can assist you in getting this information. ",
                                   "",
                                   true));
                }
            }

            // Make sure Action Items are in order...
            _actionItems.Sort();
        }
        #endregion
        #region Licenses
        // ---------------------------------------------------------------------
        //  RemoveLicense
        // ---------------------------------------------------------------------
        public static void RemoveLicense( License lic )
        {
            // List.Remove matches by equality, removes only the first match, and does nothing if
            // the license is absent. The remaining licenses are not revalidated here.
            data.licenses.Remove(lic);

            // Rebuilt so the demo warning comes back if the removed license was the one that
            // licensed Purchase Tracker.
            CreateActionItems();

            // Alert the users of the change.
            NotifyUser( CHANGED_DATA_TYPE.PREFERENCES );
        }

        // ---------------------------------------------------------------------
        //  InstallLicense 
        // ---------------------------------------------------------------------
        public static void InstallLicense( String fileName )
        {
            // The file is read as text and deserialized into a License, which then goes through
            // the same checks as one passed in directly. Read or parse failures are not caught
            // here.
            string xmlData = Common.ReadTextFile(fileName);

            License newLic = PT_Serialization.License.Deserialize(xmlData);
            InstallLicense( newLic );

        }
        /// <summary>
        /// Installs a license after checking it and replaces any license for the same product of
        /// equal or lower version. It throws with a user-facing message if the license fails its
        /// check, is already installed (same fingerprint), or is older than an installed license
        /// for the same product. In those cases data.licenses is left unchanged.
        /// </summary>
        public static void InstallLicense( License newLic )
        {
            bool   install = true;

            // Make sure the license is valid, and we don't already have it.
            newLic.SetSeed( newLic.productName + "-" + newLic.productVersion.ToString() + "-" + newLic.invoice );

            // IsValid checks against the seed set just above, so the seed must be set first. The
            // seed is productName-productVersion-invoice; for Purchase Tracker version 2 it begins
            // "Purchase Tracker-2-".
            if (!newLic.IsValid())
                throw new Exception("This license is not valid.");

            // This loop throws if any installed license for the product has a higher version. So
            // every license for the same product that is left afterwards has a version no higher
            // than the new one.
            foreach (License lic in data.licenses)
            {
                if (newLic.fingerprint == lic.fingerprint)
                    throw new Exception("This license has already been installed.");

                if (lic.productName == newLic.productName &&
                    newLic.productVersion < lic.productVersion)
                    throw new Exception("A license for a later version of this product has already been installed.");
            }

            // Check for older licenses for this product, and remove.
            List<License> removeList = new List<License>();

            // Given the loop above, this collects every installed license for the product,
            // including one of equal version with a different fingerprint. After the add, the new
            // license is therefore the only one with its product name.
            foreach (License lic in data.licenses)
            {
                if ( newLic.productName == lic.productName &&
                     newLic.productVersion >= lic.productVersion)
                {
                    // Older version found - remove it
                    removeList.Add(lic);
                }
            }

            // Removal happens in a separate pass because a List cannot be changed while foreach is
            // enumerating it.
            foreach (License lic in removeList)
            {
                data.licenses.Remove(lic);
            }

            // Add the new one.
            if (install)
            {
                data.licenses.Add(newLic);
                // Sort uses License's own comparison, which also sets the order in which
                // HasValidLicense and GetLicense search.
                data.licenses.Sort();
            }

            // Re-runs the seeded check on every stored license and drops any that fail, before the
            // action items are rebuilt.
            VerifyLicenses();
            CreateActionItems();    // To get rid of demo version warning.

            // Alert the users of the change.
            NotifyUser( CHANGED_DATA_TYPE.PREFERENCES );
        }

        // ---------------------------------------------------------------------
        //  IsPurchaseTrackerLicensed 
        // ---------------------------------------------------------------------
        public static bool IsPurchaseTrackerLicensed()
        {
            // Requires a Purchase Tracker license of version 2 or later that has not expired.
            return HasValidLicense("Purchase Tracker", 2);
        }

        // ---------------------------------------------------------------------
        //  HasValidLicense
        // ---------------------------------------------------------------------
        public static Boolean HasValidLicense(String productName,
                                              UInt32 productVersion)
        {
            // The first license in list order whose name matches and whose version is at least the
            // one asked for decides the result. The answer is true unless that license has
            // expired, and later entries are not examined. With no match the answer is false.
            foreach (License lic in data.licenses)
            {
                if (lic.productName == productName &&
                    lic.productVersion >= productVersion)
                {
                    return !(lic.IsLicenseExpired());
                }
            }
            return false;
        }

        // ---------------------------------------------------------------------
        //  GetLicense
        // ---------------------------------------------------------------------
        public static License GetLicense(String productName,
                                         UInt32 productVersion)
        {
            // Same search as HasValidLicense, but returns the first match itself, expired or not,
            // or null when nothing matches.
            foreach (License lic in data.licenses)
            {
                if (lic.productName == productName &&
                    lic.productVersion >= productVersion)
                {
                    return lic;
                }
            }
            return null;
        }
        #endregion
        #region Notify

        private static void NotifyUser(CHANGED_DATA_TYPE type)
        {
            NotifyUser(type, 0);
        }

        /// <summary>
        /// Calls the registered handler with the change type and an id; the one-argument form
        /// passes 0. Any exception the handler throws is caught and discarded, so callers such as
        /// Load and Store carry on.
        /// </summary>
        private static void NotifyUser(CHANGED_DATA_TYPE type, UInt32 id)
        {
            try
            {
                if (_dataChangedDelegate != null)
                {
                    _dataChangedDelegate(type, id);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; the next CreateActionItems replaces it rather than
        /// changing it.
        /// </summary>
        public static List<Alert> GetActionItemList()
        {
            return _actionItems;
        }

        /// <summary>
        /// Only one handler is kept, so a later call replaces the earlier one, and passing null
        /// stops notifications.
        /// </summary>
        public static void SetChangeNotificationFunction(DataChangedDelegate funct)
        {
            _dataChangedDelegate = funct;
        }

        #endregion
        #region HelperFunctions

        /// <summary>
        /// Keeps only licenses whose seeded IsValid check passes and assigns the filtered result to
        /// data.licenses as a new list.
        /// </summary>
        private static void VerifyLicenses()
        {
            List<License> keepList = new List<License>();

            // Keep only the licenses that are still valid.
            foreach (License lic in data.licenses)
            {
                // Same seed format as InstallLicense; string concatenation turns productVersion
                // into text.
                lic.SetSeed(lic.productName + "-" + lic.productVersion + "-" + lic.invoice);

                if (lic.IsValid()) keepList.Add(lic);
            }

            data.licenses = keepList;
        }

        #endregion
        #region File IO
        // -----------------------------------------------------------------------------
        //  Load 
        // -----------------------------------------------------------------------------
        public static Boolean Load()
        {
            // Returns false when the file could not be deserialized, and defaults are used
            // instead. Licenses are verified, action items rebuilt and the handler notified either
            // way.
            Boolean ret = true;

            // On success, Deserialize fills _localData through the ref argument.
            if (Common.XMLFileSerializer<LocalData>.Deserialize(DATA_FILE, ref _localData) == false)
            {
                _localData = new LocalData();
                ret = false;
            }

            VerifyLicenses();
            CreateActionItems();

            NotifyUser( CHANGED_DATA_TYPE.PREFERENCES );

            return ret;
        }

        // -----------------------------------------------------------------------------
        //  Store 
        // -----------------------------------------------------------------------------
        public static Boolean Store()
        {
            // Action items are rebuilt and listeners notified before the write, so both happen
            // even when the write fails.
            CreateActionItems();
            NotifyUser( CHANGED_DATA_TYPE.PREFERENCES );

            // If we were unable to store the local data, let them know...
            if (Common.XMLFileSerializer<LocalData>.Serialize(DATA_FILE, _localData) == false)
                return false;

            // Reached only when Serialize reports success.
            return true;
        }

        #endregion
        #region Properties
        // -----------------------------------------------------------------------------
        //  data 
        // -----------------------------------------------------------------------------
        public static LocalData data 
        { 
            get { return _localData; }
            // Replacing the settings here neither verifies licenses nor rebuilds action items;
            // those happen only in Load, Store and the license methods.
            set { _localData = value; }
        }
        #endregion
    }
}
