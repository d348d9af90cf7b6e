using System;
using System.IO;
using System.Linq;
using PT_DataManager;
using PT_GUI;
using PT_Plugins;
using Xunit;

namespace PT_Tests
{
    public class PluginTests : DataTestBase
    {
        [Fact]
        public void TheSamplePlugInIsLoadedCountsPurchasesAndKeepsTheCount()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PTP_Sample.dll"), "PTP_Sample.dll");
            CentralForm form = CentralFormTests.Start();
            IPTPlugin plugin = PluginManager.plugins.Single();
            Assert.Equal("Sample", plugin.name);
            Assert.False(plugin.isLicensed);
            Assert.NotNull(CentralFormTests.Menu(form, "Plug-Ins", "Sample").Image);
            Assert.Contains("Sample Plug-In: 0 purchases added.", CentralFormTests.Items(form));
            Assert.Contains("Sample Plug-In - No License Installed", CentralFormTests.Items(form));

            DataManager.AddPurchase(NewPurchase(DataManager.AddCustomer(NewCustomer("Ann", "Lee")), AddProduct("Soap", 1m, 5)));
            Assert.Contains("Sample Plug-In: 1 purchases added.", CentralFormTests.Items(form));
            string shown = null;
            Gui.AnswerMessageBox("OK", text => shown = text);
            CentralFormTests.Menu(form, "Plug-Ins", "Sample").PerformClick();
            Assert.Equal("Sample: 1 purchases have been added.", shown);
            form.Close();

            PluginManager.Store();
            DataManager.Initialize();
            PluginManager.Load();
            Assert.Equal("Sample Plug-In: 1 purchases added.", plugin.GetActionItemList()[0].message);
        }
    }
}
