/*
 * Pairs a callback that takes an ISerializableItem with the operation, item kind and plugin name
 * it was registered for. Execute runs the callback and reports any exception through
 * Common.DisplayException instead of rethrowing. The message names the operation and kind, for
 * example "Executing ADD operation on CUSTOMER".
 */
using System;
using PT_Serialization;

namespace PT_DataManager
{
    public class ItemHandler
    {
        public enum ITEM_OPERATION_TYPES { UPDATE = 0, ADD, REMOVE };
        public enum ITEM_DELEGATE_TYPES { CUSTOMER = 0, PRODUCT, PURCHASE };

        private ITEM_OPERATION_TYPES _operation;
        private ItemFunctionDelegate _function;
        /// <summary>
        /// The PURCHASE default is always overwritten by the constructor.
        /// </summary>
        private ITEM_DELEGATE_TYPES  _type = ITEM_DELEGATE_TYPES.PURCHASE;
        private String               _pluginName = "";

        public ItemHandler(ItemFunctionDelegate function,
                           ITEM_OPERATION_TYPES operation,
                           ITEM_DELEGATE_TYPES type,
                           String              pluginName)
        {
            _type = type;
            _operation = operation;
            _function = function;
            _pluginName = pluginName;
        }

        #region Properties
        public String pluginName { get { return _pluginName; } }
        public ITEM_DELEGATE_TYPES type{ get { return _type; } }
        public ITEM_OPERATION_TYPES operation { get { return _operation; } }
        #endregion
        #region PublicFunctions
        public void Execute(ISerializableItem item)
        {
            try
            {
                // The item is passed to the callback as given.
                _function(item);
            }

            catch (Exception e)
            {
                PT_Common.Common.DisplayException(e, "Executing " + _operation.ToString() + " operation on " + _type.ToString());
            }
        }
        #endregion

        public delegate void ItemFunctionDelegate(ISerializableItem item);
    }
}
