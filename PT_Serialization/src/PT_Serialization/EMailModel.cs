/*
 * Holds the SMTP and sender settings for outgoing e-mail as a serializable item. The defaults give
 * port 25, a password in use, a salutation by last name and a standard opt-out text. The copy
 * constructor trims every string it copies, and HasEnoughInformation reports whether each required
 * setting is filled in.
 */
using System;
using System.Xml.Serialization;

namespace PT_Serialization
{
    public class EMailModel : SerializationBase<EMailModel>, ISerializableItem
    {
        public bool useSmtpServer = false;
        public string smtpServer = "";
        public int    smtpPort = 25;
        public string smtpUsername = "";
        public string smtpPassword = "";
        public string emailFrom = "";
        public string optOutMessage = "This e-mail is a commercial advertisement.  Please reply to this email if you wish to stop receiving automated messages.";
        public string physicalAddress = "";
        public bool   smtpUsesPassword = true;
        public enum SALUTATION_MODE
        {
            SAL_NONE,
            SAL_FIRST_NAME,
            SAL_LAST_NAME
        }
        public SALUTATION_MODE salMode = SALUTATION_MODE.SAL_LAST_NAME;
        public string Search(string searchText)
        {
            // Always returns null, whatever the search text.
            return (null);
        }
        public EMailModel()
        {
        }
        public EMailModel(EMailModel em)
        {
            // Base items are copied through CopyBaseItemsTo, and each string is trimmed, so " host
            // " becomes "host"; a null string in em makes Trim throw NullReferenceException.
            em.CopyBaseItemsTo(this);
            this.useSmtpServer = em.useSmtpServer;
            this.smtpServer = em.smtpServer.Trim();
            this.smtpPort = em.smtpPort;
            this.smtpUsername = em.smtpUsername.Trim();
            this.smtpUsesPassword = em.smtpUsesPassword;
            this.smtpPassword = em.smtpPassword.Trim();
            this.emailFrom = em.emailFrom.Trim();
            this.optOutMessage = em.optOutMessage.Trim();
            this.salMode = em.salMode;
            this.physicalAddress = em.physicalAddress.Trim();
        }
        public bool UsesID(uint searchID)
        {
            // True only when searchID equals this item's own ID.
            if (this._ID == searchID)
            {
                return (true);
            }
            return (false);
        }
        public bool HasEnoughInformation()
        {
            // The checks stop at the first empty setting. The password counts only when
            // smtpUsesPassword is true, and useSmtpServer is not examined. Length is tested
            // without trimming, so a string of spaces passes.
            if (0 == this.smtpServer.Length)
            {
                return (false);
            }
            if (0 == this.smtpPort)
            {
                return (false);
            }
            if (true == this.smtpUsesPassword && 0 == this.smtpPassword.Length)
            {
                return (false);
            }
            if (0 == this.smtpUsername.Length)
            {
                return (false);
            }
            if (0 == this.emailFrom.Length)
            {
                return (false);
            }
            if (0 == this.physicalAddress.Length)
            {
                return (false);
            }
            if (0 == this.optOutMessage.Length)
            {
                return (false);
            }
            return (true);
        }
    }
}
