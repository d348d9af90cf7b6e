/*
 * Converts between a list of items and a dictionary keyed by each item's ID. ToDictionary throws
 * on a duplicate ID through Dictionary.Add. ToList returns items in the dictionary's enumeration
 * order, not the original list order.
 */
using System.Collections.Generic;

namespace PT_Serialization
{
    public static class ListToDict<T> where T : ISerializableItem
    {
        public static Dictionary<uint, T> ToDictionary(List<T> lst)
        {
            Dictionary<uint, T> dict = new Dictionary<uint, T>();
            foreach (T item in lst)
            {
                dict.Add(item.ID, item);
            }
            return (dict);
        }
        public static List<T> ToList(Dictionary<uint, T> dict)
        {
            List<T> list = new List<T>();
            foreach (uint id in dict.Keys)
            {
                list.Add(dict[id]);
            }
            return (list);
        }
    }
}
