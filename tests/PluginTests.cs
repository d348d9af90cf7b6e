/*
 * Loads the sample plug-in through the central window and checks its menu entry, its action items
 * and its stored purchase count. A plug-in that throws is then placed ahead of it, to show that
 * the manager reports each failure in a message box and still loads and stores the sample. The
 * plug-in list is static, so the inserted plug-in is removed in a finally block whatever the
 * asserts do.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PT_DataManager;
using PT_GUI;
using PT_Plugins;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class PluginTests : DataTestBase
    {
        [Fact]
        public void TheSamplePlugInIsLoadedCountsPurchasesAndKeepsTheCount()
        {
            // The sample DLL is copied from the test binaries into the test folder, where startup
            // finds it.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PTP_Sample.dll"), "PTP_Sample.dll");
            CentralForm form = CentralFormTests.Start();
            IPTPlugin plugin = PluginManager.plugins.Single();
            Assert.Equal("Sample", plugin.name);
            // The sample has no license, which shows up as its own action item.
            Assert.False(plugin.isLicensed);
            Assert.NotNull(CentralFormTests.Menu(form, "Plug-Ins", "Sample").Image);
            Assert.Contains("Sample Plug-In: 0 purchases added.", CentralFormTests.Items(form));
            Assert.Contains("Sample Plug-In - No License Installed", CentralFormTests.Items(form));

            DataManager.AddPurchase(NewPurchase(DataManager.AddCustomer(NewCustomer("Ann", "Lee")), AddProduct("Soap", 1m, 5)));
            // The action item's count rises as soon as DataManager adds a purchase, without any
            // reload.
            Assert.Contains("Sample Plug-In: 1 purchases added.", CentralFormTests.Items(form));
            string shown = null;
            Gui.AnswerMessageBox("OK", text => shown = text);
            CentralFormTests.Menu(form, "Plug-Ins", "Sample").PerformClick();
            Assert.Equal("Sample: 1 purchases have been added.", shown);
            form.Close();

            // A plug-in that fails ahead of the sample does not keep it from loading or storing.
            List<string> errors = new List<string>();
            // Index 0 makes the failing plug-in load and store before the sample.
            PluginManager.plugins.Insert(0, new FailingPlugIn());
            try
            {
                // Each error box needs its own handler, so one is registered before Load and
                // another before Store.
                Gui.AnswerMessageBox("OK", errors.Add);
                PluginManager.Load();
                // The count reads 0 after Load, so Load replaced the in-memory count of 1 with the
                // stored value.
                Assert.Equal("Sample Plug-In: 0 purchases added.", plugin.GetActionItemList()[0].message);
                DataManager.AddPurchase(NewPurchase(DataManager.GetCustomerList()[0].ID, DataManager.GetProductList()[0].ID));
                Gui.AnswerMessageBox("OK", errors.Add);
                PluginManager.Store();
            }
            finally
            {
                PluginManager.plugins.RemoveAt(0);
            }
            // Each failure is reported with the action, the plug-in name and the exception
            // message.
            Assert.Equal(new[] { "Loading Failing PlugIn Data: no data", "Storing Failing PlugIn Data: no room" }, errors);
            DataManager.Initialize();
            PluginManager.Load();
            // After restarting, the count read back is the 1 stored after the second purchase.
            Assert.Equal("Sample Plug-In: 1 purchases added.", plugin.GetActionItemList()[0].message);
        }

        /// <summary>
        /// Reports itself licensed and compatible, and throws from Load and Store with the messages
        /// the test expects in the error boxes.
        /// </summary>
        class FailingPlugIn : IPTPlugin
        {
            public void Initialize(uint coreVersion) { }
            public void Shutdown() { }
            public void Install() { }
            public bool Load() { throw new InvalidOperationException("no data"); }
            public bool Store() { throw new InvalidOperationException("no room"); }
            public void LicenseCheck() { }
            public uint minCoreVersion { get { return 0; } }
            public uint version { get { return 0; } }
            public string name { get { return "Failing"; } }
            public string description { get { return ""; } }
            public Image image { get { return null; } }
            public Icon icon { get { return null; } }
            public bool isLicensed { get { return true; } }
            public bool isCompatible { get { return true; } }
            public PlugInActivatorDelegate activator { get { return null; } }
            public List<Alert> GetActionItemList() { return new List<Alert>(); }
        }
    }
}
