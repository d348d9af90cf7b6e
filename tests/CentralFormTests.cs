/*
 * Starts the main window the way the program does and checks its action-item list, the jump from
 * an item to the window that mends it, and two menu commands. Start runs report and plugin set-up
 * before building CentralForm. Items reads the message column of lstActionItems, and Menu finds a
 * drop-down entry by its visible text. Tests either prepare data through DataManager or
 * Configuration before Start, or change it while the form is open. They then read the list again
 * to see it refreshed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PT_DataManager;
using PT_GUI;
using PT_Plugins;
using PT_Reports;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class CentralFormTests : DataTestBase
    {
        /// <summary>
        /// The rest of Program.Main's start-up; the reports are registered once per run.
        /// </summary>
        public static CentralForm Start()
        {
            if (Reports.reports.Count == 0)
            {
                Reports.Initialize();
            }
            // The plugin calls run in this order, and all finish before CentralForm is constructed
            // and shown.
            PluginManager.Initialize(DataManager.VERSION_DATAMANAGER);
            PluginManager.Install();
            PluginManager.Load();
            PluginManager.LicenseCheck();
            CentralForm form = new CentralForm();
            form.Show();
            return form;
        }

        public static string[] Items(Form form)
        {
            // SubItems[1] is the second column, the text the tests match against messages; rows
            // keep the list's order, so an index found here can be double-clicked directly.
            return Gui.Find<ListView>(form, "lstActionItems").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        public static ToolStripMenuItem Menu(Form form, string top, string item)
        {
            // Single throws when no entry, or more than one, has exactly the given text, so a
            // renamed menu or item fails the test at this point.
            ToolStripMenuItem menu = ((Form)form).MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == top);
            return menu.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == item);
        }

        [Fact]
        public void ANewFolderListsTheMissingCustomersProductsAndLicence()
        {
            CentralForm form = Start();
            Assert.Equal("Purchase Tracker Central", form.Text);
            // Take(3) checks only the first three items and their order; more may follow.
            Assert.Equal(new[] { "There are no customers defined.", "There are no products defined.", "Demo Version - No License Installed" }, Items(form).Take(3));
            form.Close();
        }

        [Fact]
        public void AnEMailItemOpensTheOptionsOnTheEMailTab()
        {
            CentralForm form = Start();
            // Switching SMTP on with no server address set should add the SMTP address item;
            // IndexOf returns -1 if it is missing.
            Configuration.data.emailModel.useSmtpServer = true;
            Configuration.Store();
            int index = Items(form).ToList().IndexOf("An SMTP Server Address is needed for the E-Mailer to work properly.");
            string tab = null;
            Form shown = null;
            // The handler closes the options window and keeps a reference to it, so after the
            // double-click returns the test can check that it was disposed.
            Gui.WhenShown<SystemOptionsForm>(options =>
            {
                tab = Gui.Find<TabControl>(options, "tbcOptions").SelectedTab.Text;
                options.Close();
                shown = options;
            });
            Gui.DoubleClick(form, "lstActionItems", index);
            Assert.Equal("E-Mail Options", tab);
            Assert.True(shown.IsDisposed);
            form.Close();
        }

        [Fact]
        public void ALowStockItemIsResolvedInItsProductsEditWindow()
        {
            // A minimum of 5 with only 2 in stock gives the low-stock item.
            uint soap = DataManager.AddProduct(new Product { name = "Soap", stockLevelMin = 5 }, 2);
            CentralForm form = Start();
            int index = Items(form).ToList().IndexOf("Stock Levels for 'Soap' are low.");
            string name = null;
            Gui.WhenShown<AddProductForm>(dialog =>
            {
                name = Gui.Find<TextBox>(dialog, "txtName").Text;
                Gui.Find<TextBox>(dialog, "txtStockQuantity").Text = "10";
                Gui.Click(dialog, "btnOK");
            });
            Gui.DoubleClick(form, "lstActionItems", index);
            Assert.Equal("Soap", name);
            // The quantity typed in the edit window is added to the existing stock: 2 + 10 = 12,
            // and the low-stock item must then leave the list.
            Assert.Equal(12, DataManager.GetProduct(soap).stockLevel);
            Assert.DoesNotContain("Stock Levels for 'Soap' are low.", Items(form));
            form.Close();
        }

        [Fact]
        public void TurningSmtpOnInSystemOptionsListsTheCustomersEMailItems()
        {
            DataManager.AddCustomer(new Customer { firstName = "Ann", lastName = "Lee", email = "bad" });
            CentralForm form = Start();
            // The bad address is not reported while e-mail is off.
            Assert.DoesNotContain("Invalid email address for Ann Lee", Items(form));
            Gui.WhenShown<SystemOptionsForm>(options =>
            {
                // The warning handler is registered inside the options handler before the box is
                // ticked, so it is ready for the InfoForm that appears while the options are
                // changed.
                Gui.WhenShown<InfoForm>(warning => Gui.Click(warning, "btnOK"));
                Gui.Find<CheckBox>(options, "chkEnableEmail").Checked = true;
                Gui.Click(options, "btnOK");
            });
            // System Options is a top-level menu entry clicked directly; Menu only looks inside
            // drop-downs.
            form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "System Options").PerformClick();
            Assert.Contains("Invalid email address for Ann Lee", Items(form));
            form.Close();
        }

        [Fact]
        public void APurchaseWithoutACustomerIsMendedInItsEditWindow()
        {
            uint ann = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            // Customer ID 0 gives a purchase with no valid customer, which produces the action
            // item double-clicked below.
            uint id = DataManager.AddPurchase(NewPurchase(0, AddProduct("Soap", 1m, 5)));
            CentralForm form = Start();
            Gui.WhenShown<AddPurchaseForm>(dialog =>
            {
                Gui.Pick(dialog, "cmbCustomers", "Ann Lee");
                Gui.Click(dialog, "btnSaveChanges");
            });
            Gui.DoubleClick(form, "lstActionItems", Items(form).ToList().IndexOf("Purchase has invalid customer data."));
            Assert.Equal(ann, DataManager.GetPurchase(id).customerID);
            Assert.DoesNotContain("Purchase has invalid customer data.", Items(form));
            form.Close();
        }

        [Fact]
        public void AReportRunFromTheMenuWritesItsFile()
        {
            DataManager.AddPurchase(NewPurchase(DataManager.AddCustomer(NewCustomer("Ann", "Lee")), AddProduct("Soap", 1m, 5)));
            CentralForm form = Start();
            Menu(form, "Reports", "Customer Report").PerformClick();
            // Line index 1 skips the header row; the empty fields lie between the name and the
            // e-mail address.
            Assert.Equal("Ann,Lee,,,,,,Ann@example.com,True", File.ReadAllLines("CustomerReport.csv")[1]);
            form.Close();
        }

        [Fact]
        public void RestoringABackupFromTheMenuRefillsTheList()
        {
            uint customer = DataManager.AddCustomer(NewCustomer("Ann", "Lee"));
            DataManager.CreateBackup("saved.pba");
            // The backup still holds Ann, so the no-customer item shown at start must vanish once
            // it is restored.
            DataManager.RemoveCustomer(customer);
            CentralForm form = Start();
            Assert.Contains("There are no customers defined.", Items(form));

            // The file dialog answer is set before the menu click that opens the dialog.
            Gui.AnswerFileDialog("saved.pba");
            Menu(form, "Utilities", "Restore From Backup").PerformClick();
            Assert.DoesNotContain("There are no customers defined.", Items(form));
            form.Close();
        }
    }
}
