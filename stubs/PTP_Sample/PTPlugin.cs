/*
 * Stand-in plug-in: plug-ins are outside code and none is here, so this small one lets the plug-in
 * host run. It counts the purchases added, keeps the count in its plug-in data, reports it as an
 * action item and shows it when activated. Its licence is asked of Configuration, and no key is made
 * for it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PT_DataManager;
using PT_Plugins;
using PT_Serialization;

namespace PTP_Sample
{
    public class PTPlugin : IPTPlugin
    {
        private uint _coreVersion;
        private int _purchasesAdded;
        private bool _licensed;
        private readonly Image _image = new Bitmap(16, 16);

        public void Initialize(uint coreVersion)
        {
            _coreVersion = coreVersion;
            DataManager.AddItemHandler(new ItemHandler(item => _purchasesAdded++,
                ItemHandler.ITEM_OPERATION_TYPES.ADD, ItemHandler.ITEM_DELEGATE_TYPES.PURCHASE, name));
        }

        public void Shutdown()
        {
        }

        public void Install()
        {
            _purchasesAdded = 0;
            Store();
        }

        public bool Load()
        {
            PluginData data;
            try
            {
                data = DataManager.GetPluginData(name);
            }
            catch (System.Exception)
            {
                _purchasesAdded = 0;
                return false;
            }
            return data.Deserialize(ref _purchasesAdded);
        }

        public bool Store()
        {
            PluginData data = new PluginData(name);
            if (!data.Serialize(_purchasesAdded))
            {
                return false;
            }
            DataManager.SetPluginData(data);
            return true;
        }

        public void LicenseCheck()
        {
            _licensed = isLicensed;
        }

        public uint minCoreVersion { get { return 200; } }
        public uint version { get { return 100; } }
        public string name { get { return "Sample"; } }
        public string description { get { return "Counts the purchases added."; } }
        public Image image { get { return _image; } }
        public Icon icon { get { return null; } }
        public bool isLicensed { get { return Configuration.HasValidLicense(name, version); } }
        public bool isCompatible { get { return minCoreVersion <= _coreVersion; } }

        public PlugInActivatorDelegate activator
        {
            get { return () => MessageBox.Show(string.Format("{0} purchases have been added.", _purchasesAdded), name); }
        }

        public List<Alert> GetActionItemList()
        {
            List<Alert> items = new List<Alert>();
            items.Add(new Alert(Alert.PRIORITY.LOW, Alert.CORRECTION_OPTION.NO_ACTION,
                string.Format("Sample Plug-In: {0} purchases added.", _purchasesAdded),
                "The Sample Plug-In counts the purchases added.", "", true));
            if (!_licensed)
            {
                items.Add(new Alert(Alert.PRIORITY.LOW, Alert.CORRECTION_OPTION.NO_ACTION,
                    "Sample Plug-In - No License Installed", "A valid license is not installed for the Sample Plug-In.", "", true));
            }
            return items;
        }
    }
}
