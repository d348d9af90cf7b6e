/*
 * Holds two lists of Adjustment objects, adjustments and taxes, on top of the base ID, version and
 * fingerprint. The copy constructor copies the base items and deep-copies both lists. UsesID
 * checks the model's own ID and then every entry of both lists.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using PT_Common;

namespace PT_Serialization
{
    [XmlRootAttribute()]
    public class PurchaseModel : SerializationBase<PurchaseModel>, ISerializableItem
    {
        private List<Adjustment> _adjustments = new List<Adjustment>();
        private List<Adjustment> _taxes = new List<Adjustment>();

        public PurchaseModel()
        {
        }

        /// <summary>
        /// Field initializers have already created the empty lists, so this only appends copies and
        /// leaves pm's lists untouched.
        /// </summary>
        public PurchaseModel(PurchaseModel pm)
        {
            pm.CopyBaseItemsTo(this);
            foreach (Adjustment a in pm.adjustments)
            {
                _adjustments.Add(new Adjustment(a));
            }
            foreach (Adjustment a in pm.taxes)
            {
                _taxes.Add(new Adjustment(a));
            }
        }


        public string Search(string searchText)
        {
            return (null);
        }

        public List<Adjustment> adjustments
        {
            get { return _adjustments; }
            set { _adjustments = value; }
        }
        public List<Adjustment> taxes
        {
            get { return _taxes; }
            set { _taxes = value; }
        }

        /// <summary>
        /// Checks adjustments before taxes and stops at the first match. An ID left at 0 matches
        /// UsesID(0).
        /// </summary>
        public bool UsesID(uint searchID)
        {
            if (_ID == searchID)
            {
                return (true);
            }
            foreach (Adjustment adj in this._adjustments)
            {
                if (true == adj.UsesID(searchID))
                {
                    return (true);
                }
            }

            foreach (Adjustment  tax in this._taxes)
            {
                if (true == tax.UsesID(searchID))
                {
                    return (true);
                }
            }
            return (false);
        }
    }
}
