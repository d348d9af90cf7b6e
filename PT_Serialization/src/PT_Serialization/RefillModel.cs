/*
 * Holds settings as public fields that XmlSerializer writes directly: an enabled flag, whether to
 * ask after a purchase, whether to resolve by e-mail, a delay in days, and a message subject and
 * body. The copy constructor copies the base items and then each field.
 */
namespace PT_Serialization
{
    public class RefillModel : SerializationBase<RefillModel>, ISerializableItem
    {
        public bool enabled = true;
        public bool alwaysAskAfterPurchase = true;
        public bool resolvebyEMail = true;
        public uint alertDaysLater = 30;
        public string messageBody = "Please call the office at 555-555-5555 to refill your order.\r\n\r\nThank You\r\nDr. U.N. Owen";
        public string messageSubject = "Refill Your Order";

        public string Search(string searchText)
        {
            return (null);
        }
        public bool UsesID(uint searchID)
        {
            if (this._ID == searchID)
            {
                return (true);
            }
            return (false);
        }
        public RefillModel()
        {
        }
        /// <summary>
        /// Copies the base items and then each public field from rm. Any field added to the class
        /// must also be copied here, or copies will keep its default.
        /// </summary>
        public RefillModel(RefillModel rm)
        {
            rm.CopyBaseItemsTo(this);
            this.enabled = rm.enabled;
            this.alertDaysLater = rm.alertDaysLater;
            this.alwaysAskAfterPurchase = rm.alwaysAskAfterPurchase;
            this.messageBody = rm.messageBody;
            this.messageSubject = rm.messageSubject;
            this.resolvebyEMail = rm.resolvebyEMail;
        }
    }
}
