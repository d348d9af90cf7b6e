/*
 * The main window. Its menu opens every other window, runs the reports, activates the plug-ins
 * and offers the backup, restore, import, licence and reconcile utilities. Its list shows the
 * "Items Which Require Attention": the action items of DataManager, Configuration and each
 * plug-in, and the alerts that are due, highest priority first. The list is rebuilt whenever
 * DataManager or Configuration report a change and after each window it opens closes, and a
 * double-click acts on the item's correction option.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PT_Common;
using PT_DataManager;
using PT_Plugins;
using PT_Reports;
using PT_Serialization;

namespace PT_GUI
{
    /// <summary>
    /// Holds no data of its own: each list row is rebuilt from the managers and plug-ins, and the
    /// row's Tag keeps the Alert it came from, for the double-click.
    /// </summary>
    public class CentralForm : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem purchasesToolStripMenuItem;
        private ToolStripMenuItem addPurchaseToolStripMenuItem;
        private ToolStripMenuItem viewPurchasesToolStripMenuItem;
        private ToolStripMenuItem customersToolStripMenuItem;
        private ToolStripMenuItem productsToolStripMenuItem;
        private ToolStripMenuItem alertsToolStripMenuItem;
        private ToolStripMenuItem systemOptionsToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem pluginsToolStripMenuItem;
        private ToolStripMenuItem utilitiesToolStripMenuItem;
        private ToolStripMenuItem createBackupToolStripMenuItem;
        private ToolStripMenuItem restoreFromBackupToolStripMenuItem;
        private ToolStripMenuItem importVersion1ToolStripMenuItem;
        private ToolStripMenuItem installLicenseToolStripMenuItem;
        private ToolStripMenuItem reconcileStockToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private Label label1;
        private ListView lstActionItems;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        /// <summary>
        /// InitializeComponent must run first, because the loops add to menus it creates and
        /// UpdateDisplay fills the list it creates.
        /// </summary>
        public CentralForm()
        {
            InitializeComponent();

            foreach ( IReport report in Reports.reports )
            {
                ToolStripMenuItem item = new ToolStripMenuItem( report.name );
                // report is the loop variable, so each handler captures its own report; the filter
                // is read at click time, so it follows whatever was last chosen in View Purchases.
                item.Click += delegate { Run( "Create Report", delegate { report.CreateReport( Configuration.data.filter ); } ); };
                reportsToolStripMenuItem.DropDownItems.Add( item );
            }

            foreach ( IPTPlugin plugin in PluginManager.plugins )
            {
                ToolStripMenuItem item = new ToolStripMenuItem( plugin.name, plugin.image );
                // Plug-ins run through Run as well, so an exception from an activator is shown
                // under the plug-in's name, and the list is rebuilt afterwards.
                item.Click += delegate { Run( plugin.name, delegate { plugin.activator(); } ); };
                pluginsToolStripMenuItem.DropDownItems.Add( item );
            }

            // Both managers get the same handler, and each change they report rebuilds the whole
            // list.
            DataManager.SetChangeNotificationFunction( DataChanged );
            Configuration.SetChangeNotificationFunction( DataChanged );

            UpdateDisplay();
        }

        protected override void OnFormClosed( FormClosedEventArgs e )
        {
            // Cleared on close so that the managers stop calling into a window that is gone.
            DataManager.SetChangeNotificationFunction( null );
            Configuration.SetChangeNotificationFunction( null );
            base.OnFormClosed( e );
        }

        /// <summary>
        /// type and id are ignored; any change rebuilds everything.
        /// </summary>
        private void DataChanged( CHANGED_DATA_TYPE type, uint id )
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Runs a menu action, shows any error, and rebuilds the list afterwards, since the action
        /// may have opened a window that changed the data.
        /// </summary>
        private void Run( string what, Action action )
        {
            // Each exception from the action is caught and shown with what as its caption, and the
            // list is rebuilt whether the action succeeded or failed.
            try
            {
                action();
            }
            catch ( Exception ex )
            {
                Common.DisplayException( ex, what );
            }
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            // Everything is gathered into one list before the ListView is touched; if a source
            // throws, the items gathered so far still replace the old rows, unsorted if the throw
            // came before Sort.
            List<Alert> items = new List<Alert>();
            try
            {
                // DataManager builds its list only when its own data changes; settings change it too.
                DataManager.CreateActionItems();
                items.AddRange( DataManager.GetActionItemList() );
                items.AddRange( Configuration.GetActionItemList() );
                foreach ( IPTPlugin plugin in PluginManager.plugins )
                {
                    items.AddRange( plugin.GetActionItemList() );
                }
                items.AddRange( DataManager.GetActiveAlerts() );
                // Sorted by Alert's own comparison; the ListView keeps this order, since it does
                // no sorting of its own.
                items.Sort();
            }
            catch ( Exception ex )
            {
                Common.DisplayException( ex, "Retrieve Action Items" );
            }

            lstActionItems.Items.Clear();
            foreach ( Alert alert in items )
            {
                // The row text is the priority and its one subitem the message, matching the two
                // columns.
                ListViewItem item = new ListViewItem( alert.priorityText );
                item.SubItems.Add( alert.message );
                item.Tag = alert;
                lstActionItems.Items.Add( item );
            }
        }

        private void lstActionItems_DoubleClick( object sender, EventArgs e )
        {
            if ( lstActionItems.SelectedItems.Count == 0 )
            {
                return;
            }

            // Read now, before Run rebuilds the list and replaces every row.
            Alert alert = lstActionItems.SelectedItems[ 0 ].Tag as Alert;
            Run( "Resolve Item", delegate
            {
                switch ( alert.correctionOption )
                {
                    // Both options open System Options and pass the option on, so the form can
                    // tell which one was asked for.
                    case Alert.CORRECTION_OPTION.EMAIL_OPTIONS:
                    case Alert.CORRECTION_OPTION.ADJUSTMENT_OPTIONS:
                        ShowDialog( new SystemOptionsForm( alert.correctionOption ) );
                        break;
                    case Alert.CORRECTION_OPTION.CUSTOMERS_WINDOW:
                        ShowDialog( new CustomerForm() );
                        break;
                    case Alert.CORRECTION_OPTION.PRODUCTS_WINDOW:
                        ShowDialog( new ProductForm() );
                        break;
                    case Alert.CORRECTION_OPTION.EDIT_CUSTOMER_WINDOW:
                        CustomerForm.Edit( DataManager.GetCustomer( alert.customerID ) );
                        break;
                    case Alert.CORRECTION_OPTION.EDIT_PRODUCT_WINDOW:
                        ProductForm.Edit( DataManager.GetProduct( alert.productID ) );
                        break;
                    case Alert.CORRECTION_OPTION.PURCHASE_WINDOW:
                        // The dialog edits a Purchase built from the stored one, and only OK hands
                        // it on to UpdatePurchase.
                        Purchase purchase = new Purchase( DataManager.GetPurchase( alert.purchaseID ) );
                        using ( AddPurchaseForm form = new AddPurchaseForm( purchase ) )
                        {
                            if ( form.ShowDialog() == DialogResult.OK )
                            {
                                DataManager.UpdatePurchase( purchase );
                            }
                        }
                        break;
                    case Alert.CORRECTION_OPTION.RECONCILE_STOCK:
                        DataManager.ReconcileStockTransactions();
                        break;
                    default:
                        // Any option not listed above just shows the message, with its extended
                        // text after a blank line.
                        ShowDialog( new InfoForm( alert.message, alert.message + "\n\n" + alert.extMessage ) );
                        break;
                }
            } );
        }

        /// <summary>
        /// Shows a window and disposes it here, not in the finalizer.
        /// </summary>
        private static void ShowDialog( Form form )
        {
            // Chosen over Form.ShowDialog(owner) because a Form argument matches this overload
            // better; it takes ownership and disposes the form when the dialog closes, so callers
            // pass a new form each time.
            using ( form )
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Opens in the working folder, where the backups are kept, and disposes the dialog.
        /// </summary>
        private static string AskForFile( FileDialog dialog, string fileName )
        {
            // Set before the using block, which only disposes; null means the user cancelled, and
            // every caller checks for it.
            dialog.InitialDirectory = Environment.CurrentDirectory;
            dialog.FileName = fileName;
            dialog.Filter = "All Files (*.*)|*.*";
            using ( dialog )
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void createBackupToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Run( "Create Backup", delegate
            {
                // DataManager supplies the suggested name; a false return means the backup was not
                // written, while an exception goes on to Run.
                string file = AskForFile( new SaveFileDialog(), DataManager.defaultBackupFileName );
                if ( file != null && !DataManager.CreateBackup( file ) )
                {
                    MessageBox.Show( "The backup could not be written.", "Create Backup" );
                }
            } );
        }

        private void restoreFromBackupToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Run( "Restore From Backup", delegate
            {
                // The empty name leaves the dialog's file box blank; a false return means nothing
                // was restored.
                string file = AskForFile( new OpenFileDialog(), "" );
                if ( file != null && !DataManager.RestoreFromBackup( file ) )
                {
                    MessageBox.Show( "The backup could not be read.", "Restore From Backup" );
                }
            } );
        }

        private void importVersion1ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Run( "Import Version 1 Data", delegate
            {
                // No file is asked for, since ImportFromVersion1 takes no path.
                if ( !DataManager.ImportFromVersion1() )
                {
                    MessageBox.Show( "The version 1 data could not be read.", "Import Version 1 Data" );
                }
            } );
        }

        private void installLicenseToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Run( "Install License", delegate
            {
                string file = AskForFile( new OpenFileDialog(), "" );
                if ( file != null )
                {
                    // No result is checked here; any exception from InstallLicense is shown by
                    // Run.
                    Configuration.InstallLicense( file );
                }
            } );
        }

        private void helpToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Help skips Run, so the list is not rebuilt after the help window closes.
            string str = "";
            str += "This is the central page of Purchase Tracker.\n";
            str += "\n";
            str += "The menu opens the windows for adding and viewing purchases, for customers, products and alerts and for the system options, ";
            str += "runs the reports on the purchases chosen in \"View Purchases\", starts the plug-ins, and offers the ";
            str += "utilities: backups, restoring a backup, importing version 1 data, installing a license and forcing a ";
            str += "stock reconciliation.\n";
            str += "\n";
            str += "The \"Items Which Require Attention\" section lists the action items and the alerts that are due, ";
            str += "highest priority first.  Double-Clicking on an item takes you to the place where it can be resolved.";

            ShowDialog( new InfoForm( "Purchase Tracker Central", str ) );
        }

        /// <summary>
        /// Each fixed menu item gets a handler that passes a new form to ShowDialog through Run;
        /// the Reports and Plug-Ins menus are left empty for the constructor to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.purchasesToolStripMenuItem = new ToolStripMenuItem( "Purchases" );
            this.addPurchaseToolStripMenuItem = new ToolStripMenuItem( "Add Purchase" );
            this.viewPurchasesToolStripMenuItem = new ToolStripMenuItem( "View Purchases" );
            this.customersToolStripMenuItem = new ToolStripMenuItem( "Customers" );
            this.productsToolStripMenuItem = new ToolStripMenuItem( "Products" );
            this.alertsToolStripMenuItem = new ToolStripMenuItem( "Alerts" );
            this.systemOptionsToolStripMenuItem = new ToolStripMenuItem( "System Options" );
            this.reportsToolStripMenuItem = new ToolStripMenuItem( "Reports" );
            this.pluginsToolStripMenuItem = new ToolStripMenuItem( "Plug-Ins" );
            this.utilitiesToolStripMenuItem = new ToolStripMenuItem( "Utilities" );
            this.createBackupToolStripMenuItem = new ToolStripMenuItem( "Create Backup" );
            this.restoreFromBackupToolStripMenuItem = new ToolStripMenuItem( "Restore From Backup" );
            this.importVersion1ToolStripMenuItem = new ToolStripMenuItem( "Import Version 1 Data" );
            this.installLicenseToolStripMenuItem = new ToolStripMenuItem( "Install License" );
            this.reconcileStockToolStripMenuItem = new ToolStripMenuItem( "Force Stock Reconciliation" );
            this.helpToolStripMenuItem = new ToolStripMenuItem( "Help" );
            this.label1 = new Label();
            this.lstActionItems = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Font = new Font( "Arial", 11.25F );
            this.menuStrip1.Items.AddRange( new ToolStripItem[] {
            this.purchasesToolStripMenuItem,
            this.customersToolStripMenuItem,
            this.productsToolStripMenuItem,
            this.alertsToolStripMenuItem,
            this.systemOptionsToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.pluginsToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.helpToolStripMenuItem} );
            this.menuStrip1.Location = new Point( 0, 0 );
            this.menuStrip1.Name = "menuStrip1";
            this.purchasesToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] {
            this.addPurchaseToolStripMenuItem,
            this.viewPurchasesToolStripMenuItem} );
            this.addPurchaseToolStripMenuItem.Click += delegate { Run( "Add Purchase", delegate { ShowDialog( new AddPurchaseForm() ); } ); };
            this.viewPurchasesToolStripMenuItem.Click += delegate { Run( "View Purchases", delegate { ShowDialog( new PurchaseForm() ); } ); };
            this.customersToolStripMenuItem.Click += delegate { Run( "Customers", delegate { ShowDialog( new CustomerForm() ); } ); };
            this.productsToolStripMenuItem.Click += delegate { Run( "Products", delegate { ShowDialog( new ProductForm() ); } ); };
            this.alertsToolStripMenuItem.Click += delegate { Run( "Alerts", delegate { ShowDialog( new AlertForm() ); } ); };
            this.systemOptionsToolStripMenuItem.Click += delegate { Run( "System Options", delegate { ShowDialog( new SystemOptionsForm() ); } ); };
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] {
            this.createBackupToolStripMenuItem,
            this.restoreFromBackupToolStripMenuItem,
            this.importVersion1ToolStripMenuItem,
            this.installLicenseToolStripMenuItem,
            this.reconcileStockToolStripMenuItem} );
            this.createBackupToolStripMenuItem.Click += new EventHandler( this.createBackupToolStripMenuItem_Click );
            this.restoreFromBackupToolStripMenuItem.Click += new EventHandler( this.restoreFromBackupToolStripMenuItem_Click );
            this.importVersion1ToolStripMenuItem.Click += new EventHandler( this.importVersion1ToolStripMenuItem_Click );
            this.installLicenseToolStripMenuItem.Click += new EventHandler( this.installLicenseToolStripMenuItem_Click );
            this.reconcileStockToolStripMenuItem.Click += delegate { Run( "Force Stock Reconciliation", DataManager.ReconcileStockTransactions ); };
            this.helpToolStripMenuItem.Image = ImageContainer.Get( "help" );
            this.helpToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.helpToolStripMenuItem.Click += new EventHandler( this.helpToolStripMenuItem_Click );
            this.label1.AutoSize = true;
            this.label1.Font = new Font( "Arial", 11.25F, FontStyle.Bold );
            this.label1.Location = new Point( 12, 40 );
            this.label1.Name = "label1";
            this.label1.Text = "Items Which Require Attention";
            this.lstActionItems.Columns.AddRange( new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2} );
            this.lstActionItems.FullRowSelect = true;
            this.lstActionItems.GridLines = true;
            this.lstActionItems.Location = new Point( 12, 66 );
            this.lstActionItems.Name = "lstActionItems";
            this.lstActionItems.Size = new Size( 660, 330 );
            this.lstActionItems.TabIndex = 1;
            this.lstActionItems.UseCompatibleStateImageBehavior = false;
            this.lstActionItems.View = View.Details;
            this.lstActionItems.DoubleClick += new EventHandler( this.lstActionItems_DoubleClick );
            this.columnHeader1.Text = "Priority";
            this.columnHeader1.Width = 90;
            this.columnHeader2.Text = "Message";
            this.columnHeader2.Width = 550;
            base.AutoScaleDimensions = new SizeF( 8F, 17F );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 684, 408 );
            base.Controls.Add( this.lstActionItems );
            base.Controls.Add( this.label1 );
            base.Controls.Add( this.menuStrip1 );
            base.MainMenuStrip = this.menuStrip1;
            this.Font = new Font( "Arial", 11.25F );
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "CentralForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Purchase Tracker Central";
            this.menuStrip1.ResumeLayout( false );
            this.menuStrip1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
