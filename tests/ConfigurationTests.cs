/*
 * Checks Configuration: storing and reloading local settings, refusing licence files that fail its
 * checks, removing a licence with a change notice, and the action items raised for missing e-mail
 * settings and the missing licence. The first Load returning false shows each test starts with
 * nothing stored.
 */
using System;
using System.IO;
using System.Linq;
using PT_Common;
using PT_DataManager;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class ConfigurationTests : DataTestBase
    {
        [Fact]
        public void LoadReadsWhatStoreWrote()
        {
            Assert.False(Configuration.Load());
            Configuration.data.emailModel.smtpServer = "mail.test";
            Configuration.data.refillModel.alertDaysLater = 12;
            Assert.True(Configuration.Store());
            // Replacing the data with a fresh LocalData means the asserted values can only come
            // back through Load.
            Configuration.data = new LocalData();

            Assert.True(Configuration.Load());
            Assert.Equal("mail.test", Configuration.data.emailModel.smtpServer);
            Assert.Equal(12u, Configuration.data.refillModel.alertDaysLater);
        }

        [Fact]
        public void InstallLicenseRefusesALicenceThatIsNotValid()
        {
            License forged = new License { productName = "Purchase Tracker", productVersion = 2, invoice = "1", isTimedLicense = false };
            File.WriteAllText("forged.lic", License.Serialize(forged));
            // Assert.Throws matches the exact type Exception, not a subclass, and the message must
            // match word for word.
            Exception refused = Assert.Throws<Exception>(() => Configuration.InstallLicense("forged.lic"));
            Assert.Equal("This license is not valid.", refused.Message);

            File.WriteAllText("garbage.lic", "garbage");
            Assert.Throws<Exception>(() => Configuration.InstallLicense("garbage.lic"));
            // Neither refused file may leave a licence behind, so the product stays unlicensed.
            Assert.Empty(Configuration.data.licenses);
            Assert.False(Configuration.IsPurchaseTrackerLicensed());
        }

        [Fact]
        public void RemoveLicenseDropsItAndTellsTheUser()
        {
            License lic = new License { productName = "Purchase Tracker" };
            Configuration.data.licenses.Add(lic);
            CHANGED_DATA_TYPE? told = null;
            // The callback keeps only the change type; the ID argument is ignored.
            Configuration.SetChangeNotificationFunction((type, id) => told = type);

            Configuration.RemoveLicense(lic);
            Assert.Empty(Configuration.data.licenses);
            Assert.Equal(CHANGED_DATA_TYPE.PREFERENCES, told);
            Assert.Null(Configuration.GetLicense("Purchase Tracker", 2));
        }

        [Fact]
        public void ActionItemsAskForTheMissingEMailSettingsAndALicence()
        {
            Alert demo = Configuration.GetActionItemList().Single();
            Assert.Equal("Demo Version - No License Installed", demo.message);
            Assert.Contains("limited to 100", demo.extMessage);
            Assert.StartsWith("http", demo.otherString);

            Configuration.data.emailModel.useSmtpServer = true;
            Configuration.data.emailModel.smtpPort = 0;
            Configuration.CreateActionItems();
            // Six items: with SMTP on, port 0 and no server, user or sender, five e-mail items are
            // expected, and the licence item comes last.
            Assert.Equal(6, Configuration.GetActionItemList().Count);
            Assert.All(Configuration.GetActionItemList().Where(a => a != Configuration.GetActionItemList().Last()),
                a => Assert.Equal(Alert.CORRECTION_OPTION.EMAIL_OPTIONS, a.correctionOption));
            Assert.Equal(Alert.PRIORITY.MEDIUM, Configuration.GetActionItemList().Last().priority);

            Configuration.data.emailModel = new EMailModel { useSmtpServer = true, smtpServer = "s", smtpUsername = "u", smtpPassword = "p", emailFrom = "f@x.org" };
            Configuration.CreateActionItems();
            // With all e-mail fields filled, only the licence item remains.
            Assert.Single(Configuration.GetActionItemList());
        }
    }
}
