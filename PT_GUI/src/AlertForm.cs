/*
 * Lists every stored alert and lets the user add, edit or delete them. Each change goes through
 * DataManager and is followed by a full reload of the list. Each row's Tag holds its Alert, and
 * the edit and remove paths read it back from the first selected row. Add and edit both pass an
 * Alert to AddAlertForm, which fills it in, and it is saved only when that dialog returns OK.
 * Exceptions from DataManager are caught and shown through Common.DisplayException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PT_Common;
using PT_Serialization;

using PT_DataManager;

namespace PT_GUI
{
    public class AlertForm : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private Button btnAdd;
        private ListView lstAlerts;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button btnEdit;
        private Button btnRemove;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places three buttons across the top and a four-column details list below them; the
        /// click, double-click and key-up handlers wired here are the only routes into add, edit
        /// and remove.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstAlerts = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 11.25F);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(635, 32);
            this.menuStrip1.TabIndex = 49;
            this.menuStrip1.Text = "menuStrip1";
            this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
            this.helpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(73, 28);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.btnAdd.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnAdd.Location = new System.Drawing.Point(12, 36);
            this.btnAdd.Margin = new Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(197, 39);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.lstAlerts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstAlerts.FullRowSelect = true;
            this.lstAlerts.GridLines = true;
            this.lstAlerts.Location = new System.Drawing.Point(12, 82);
            this.lstAlerts.Name = "lstAlerts";
            this.lstAlerts.Size = new System.Drawing.Size(611, 319);
            this.lstAlerts.TabIndex = 2;
            this.lstAlerts.UseCompatibleStateImageBehavior = false;
            this.lstAlerts.View = System.Windows.Forms.View.Details;
            this.lstAlerts.DoubleClick += new System.EventHandler(this.lstAlerts_DoubleClick);
            this.lstAlerts.SelectedIndexChanged += new System.EventHandler(this.lstAlerts_SelectedIndexChanged);
            this.lstAlerts.KeyUp += new KeyEventHandler(this.lstAlerts_KeyUp);
            this.columnHeader1.Text = "Execute On";
            this.columnHeader1.Width = 103;
            this.columnHeader2.Text = "Message";
            this.columnHeader2.Width = 288;
            this.columnHeader3.Text = "Priority";
            this.columnHeader3.Width = 84;
            this.columnHeader4.Text = "Type";
            this.columnHeader4.Width = 132;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnEdit.Location = new System.Drawing.Point(219, 36);
            this.btnEdit.Margin = new Padding(4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(197, 39);
            this.btnEdit.TabIndex = 50;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnRemove.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnRemove.Location = new System.Drawing.Point(426, 36);
            this.btnRemove.Margin = new Padding(4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(197, 39);
            this.btnRemove.TabIndex = 51;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 413);
            base.Controls.Add(this.btnRemove);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.lstAlerts);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 11.25F);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4);
            base.Name = "AlertForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alerts";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The list is filled right away so the form opens on the stored alerts; a load failure is
        /// reported inside UpdateDisplay, so construction still completes.
        /// </summary>
        public AlertForm()
        {
            InitializeComponent();

            UpdateDisplay();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new alert starts as a high-priority custom alert with empty texts, and the dialog
            // shows these as its defaults.
            Alert newAlert = new Alert( Alert.PRIORITY.HIGH, Alert.CORRECTION_OPTION.NO_ACTION, "", "", "", true );
            newAlert.alertType = Alert.ALERT_TYPE.CUSTOM;

            AddAlertForm form = new AddAlertForm( newAlert );
            // AddAlertForm writes the user's choices into newAlert itself, so nothing is stored
            // unless the dialog closes with OK.
            if ( form.ShowDialog() == DialogResult.OK )
            {
                try
                {
                    DataManager.AddAlert( newAlert );
                    UpdateDisplay();
                }
                catch ( Exception ex )
                {
                    Common.DisplayException( ex, "Add Alert" );
                }
            }
            form.Dispose();
        }

        private void lstAlerts_KeyUp( object sender, KeyEventArgs e )
        {
            // Only the Delete key acts; all other keys are ignored.
            if ( e.KeyCode != Keys.Delete )
            {
                return;
            }

            RemoveItem();
        }

        private void lstAlerts_DoubleClick( object sender, EventArgs e )
        {
            if ( Utilities.IsItemSelected( lstAlerts ) )
            {
                // UpdateDisplay sets Tag to the row's Alert; the null check skips any row whose
                // Tag is not an Alert.
                Alert alert = lstAlerts.SelectedItems[ 0 ].Tag as Alert;

                if ( null != alert )
                {
                    // The dialog edits a separate Alert built from the selected one, so it never
                    // changes the object in the row's Tag, and a cancelled edit leaves the list as
                    // it was.
                    Alert editAlert = new Alert( alert );

                    AddAlertForm form = new AddAlertForm( editAlert );
                    if ( form.ShowDialog() == DialogResult.OK )
                    {
                        try
                        {
                           DataManager.UpdateAlert( editAlert );
                           UpdateDisplay();
                        }
                        catch ( Exception ex )
                        {
                           Common.DisplayException( ex, "Update Alert" );
                        }
                    }
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch: it clears the list, fetches all alerts, sorts them by
        /// Alert's own ordering and adds one row per alert with date, message, priority and type.
        /// If the fetch fails after the clear, the list stays empty and the error is shown.
        /// </summary>
        private void UpdateDisplay()
        {
            try
            {
                lstAlerts.Items.Clear();
    
                List<Alert> alertList = DataManager.GetAlerts();
                alertList.Sort();
                foreach ( Alert a in alertList )
                {
                    ListViewItem item;
    
                    item = new ListViewItem( a.executeDate.ToShortDateString() );
                    item.SubItems.Add( a.message );
                    item.SubItems.Add( a.priorityText );
                    item.SubItems.Add( a.alertTypeText );
                    item.Tag = a;
    
                    lstAlerts.Items.Add( item );
                }
            }
            catch( Exception ex )
            {
                Common.DisplayException( ex, "Retrieve Alerts" );
            }
        }

        private void lstAlerts_SelectedIndexChanged( object sender, EventArgs e )
        {
        }

        private void helpToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ShowHelp();
        }

        /// <summary>
        /// Builds the help text piece by piece and shows it in a modal InfoForm titled Alerts.
        /// </summary>
        private void ShowHelp()
        {
            string str;

            str = "";
            str += "This form allows you add, remove, or edit User Alerts.\n";
            str += "\n";
            str += "Alerts are Purchase Tracker's way of letting you know something important needs to be addressed. ";
            str += "Purchase Tracker will generate system alerts (called \"Action Items\") for issues which it find internally (e.g. stock for a ";
            str += "product is low).  Users can generate their own \"User Alerts\" for any reason they like.  ";
            str += "Generally, they are used as reminders for things that must be done in the future.\n";
            str += "\n";
            str += "Purchase Tracker has the following built-in User Alert types:\n";
            str += "\"Customer Refill Alerts\" are created automatically whenever a purchase is made to remind you to ";
            str += "call back the customer in the future so they can refill their order.  Note that this must be configured ";
            str += "in the System Options.\n";
            str += "\n";
            str += "\"Product Refill Alerts\" are used to remind you that a product needs to be re-stocked.\n";
            str += "\n";
            str += "\"Custom Alerts\" are used for any purpose you wish.\n";
            str += "\n";
            str += "When the current date is the same as the \"Execute Date\" on the Alert, the Alert will be ";
            str += "displayed on the \"Purchase Tracker Central\" page in the \"Items Which Require Attention\" section.\n";
            str += "\n";
            str += "Double-Clicking on an Alert will allow you to edit it.  Pressing the Delete button while an Alert ";
            str += "is selected will allow you to delete it.";
            str += "\n";

            InfoForm infoForm = new InfoForm("Alerts", str);
            infoForm.ShowDialog();
            infoForm.Dispose();
        }

        private void btnEdit_Click( object sender, EventArgs e )
        {
            // Reuses the double-click path, so it needs a selected row and behaves the same way.
            lstAlerts_DoubleClick( sender, e );
        }

        private void btnRemove_Click( object sender, EventArgs e )
        {
            RemoveItem();
        }

        /// <summary>
        /// Shared by the Delete key and the Remove button. It does nothing without a selection and
        /// asks for Yes/No confirmation. It then removes the alert by its ID and reloads the list
        /// so the row disappears.
        /// </summary>
        private void RemoveItem()
        {
            if ( Utilities.IsItemSelected( lstAlerts ) )
            {
                Alert alert = lstAlerts.SelectedItems[ 0 ].Tag as Alert;

                if ( ( null != alert ) && 
                     ( DialogResult.Yes == MessageBox.Show( "Are you sure you wish to delete this alert?", "Delete Alert", MessageBoxButtons.YesNo ) ) )
                {
                    try
                    {
                        DataManager.RemoveAlert( alert.ID );
                        UpdateDisplay();
                    }
                    catch ( Exception ex )
                    {
                        Common.DisplayException( ex, "Delete Alert" );
                    }
                }
            }
        }
    }
}
