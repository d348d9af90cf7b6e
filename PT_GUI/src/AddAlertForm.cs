/*
 * Edits one Alert in place as a modal dialog. The constructor loads the customer and product lists
 * and copies the alert's values into the controls. OK copies the values back into the same object
 * and closes with DialogResult.OK, leaving the caller to decide whether to save. Priority and type
 * are stored as combo box indices whose order InitializeComponent sets, so UpdateDisplay and
 * btnOK_Click must use that same mapping.
 */
using PT_Common;
using PT_Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PT_DataManager;

namespace PT_GUI
{
    public class AddAlertForm : Form
    {
        /// <summary>
        /// The caller's Alert; UpdateDisplay reads it and btnOK_Click overwrites it field by field.
        /// </summary>
        private Alert _alert;
        private bool _enalbleGUI;
        private IContainer components;
        /// <summary>
        /// Both lists start empty and are replaced by DataManager's lists in the constructor; the
        /// type handler fills the item picker from them.
        /// </summary>
        private List<Customer> _customers = new List<Customer>();
        private List<Product> _products = new List<Product>();
        private Label label1;
        private DateTimePicker dteExecute;
        private TextBox txtMessage;
        private Label label2;
        private TextBox txtExtMessage;
        private Label label3;
        private Button btnOK;
        private ComboBox cmbPriority;
        private Label label4;
        private Label label5;
        private ComboBox cmbAlertType;
        private ComboBox cmbItem;
        private Label lblItem;

        /// <summary>
        /// Private, so callers must use the constructor that takes an Alert.
        /// </summary>
        private AddAlertForm()
        {
        }

        public AddAlertForm( Alert alert )
        {
            this.InitializeComponent();

            try
            {
                _alert = alert;

                // The lists must be loaded before UpdateDisplay, because setting the alert type
                // there fills the item picker from them.
                _customers = DataManager.GetCustomerList();
                _products = DataManager.GetProductList();

                UpdateDisplay();

                _enalbleGUI = true;
            }
            catch( Exception ex )
            {
                Common.DisplayException( ex, "Retrieve Customer/Product Lists" );
                // Closing before the window exists would dispose the form under the caller's
                // ShowDialog, so it closes once it has loaded.
                Load += delegate { Close(); };
            }
        }

        private void UpdateDisplay()
        {
            // An ID of 0 is treated as a new alert and titles the form Add; any other ID titles it
            // Edit.
            if ( 0 == _alert.ID )
            {
                this.Text = "Add Alert";
            }
            else
            {
                this.Text = "Edit Alert";
            }

            dteExecute.Value = _alert.executeDate;
            txtMessage.Text = _alert.message;
            txtExtMessage.Text = _alert.extMessage;

            // Indices 0, 1 and 2 follow the High, Medium, Low order of cmbPriority's items; an
            // unknown priority throws, and the constructor catches and reports it.
            switch ( _alert.priority )
            {
                case Alert.PRIORITY.HIGH:
                    {
                        cmbPriority.SelectedIndex = 0;
                    } break;

                case Alert.PRIORITY.MEDIUM:
                    {
                        cmbPriority.SelectedIndex = 1;
                    } break;

                case Alert.PRIORITY.LOW:
                    {
                        cmbPriority.SelectedIndex = 2;
                    } break;

                default:
                    {
                        throw new Exception( "Invalid Index for Priority" );
                    }
            }

            // The index follows the combo order Customer Refill, Product Refill, Custom. The combo
            // starts with no selection, so this assignment always changes the index and fires
            // cmbAlertType_SelectedIndexChanged.
            switch( _alert.alertType )
            {
                case Alert.ALERT_TYPE.CUSTOM:
                    {
                        cmbAlertType.SelectedIndex = 2;
                    } break;

                case Alert.ALERT_TYPE.CUSTOMER_REFILL:
                    {
                        cmbAlertType.SelectedIndex = 0; 
                    } break;

                case Alert.ALERT_TYPE.PRODUCT_ORDER:
                    {
                        cmbAlertType.SelectedIndex = 1;
                    } break;

                default:
                    {
                        throw new Exception( "Invalid Index for Alert Type" );
                    }
            }
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            // An empty displayed message blocks saving before any field of the alert has been
            // written.
            if ( txtMessage.Text.Length == 0 )
            {
                MessageBox.Show( "You must have a message for the Alert.", "Save Alert" );
                return;
            }

            // A refill alert needs the Customer or Product it is for, and the picker may be empty.
            if ( cmbAlertType.SelectedIndex < 2 && cmbItem.SelectedItem == null )
            {
                MessageBox.Show( "You must select a Customer or Product for the Alert.", "Save Alert" );
                return;
            }

            _alert.executeDate = dteExecute.Value;
            _alert.message = txtMessage.Text;
            
            // An empty extended message falls back to the displayed one: message "Call back" with
            // no extended text stores "Call back" in both.
            if ( txtExtMessage.Text.Length > 0 )
            {
                _alert.extMessage = txtExtMessage.Text;
            }
            else
            {
                _alert.extMessage = txtMessage.Text;
            }

            int selIndex = cmbPriority.SelectedIndex;
            switch ( selIndex )
            {
                case 0:
                    {
                        _alert.priority = Alert.PRIORITY.HIGH;
                    } break;

                case 1:
                    {
                        _alert.priority = Alert.PRIORITY.MEDIUM;
                    }break;

                case 2:
                    {
                        _alert.priority = Alert.PRIORITY.LOW;
                    }
                    break;

                default:
                    {
                        throw new Exception( "Invalid Index for Priority" );
                    }
            }

            // Only the refill types read the picker's selected Customer or Product ID; Custom sets
            // both IDs to 0.
            switch ( cmbAlertType.SelectedIndex )
            {
                case 0:
                    {
                        _alert.alertType = Alert.ALERT_TYPE.CUSTOMER_REFILL;
                        _alert.customerID = ( cmbItem.SelectedItem as Customer ).ID;
                    } break;

                case 1:
                    {
                        _alert.alertType = Alert.ALERT_TYPE.PRODUCT_ORDER;
                        _alert.productID = ( cmbItem.SelectedItem as Product ).ID;
                    } break;

                case 2:
                    {
                        _alert.alertType = Alert.ALERT_TYPE.CUSTOM;
                        _alert.customerID = 0;
                        _alert.productID = 0;
                    } break;

                default:
                    {
                        throw new Exception( "Invalid Index for Alert Type" );
                    }
            }

            // Setting DialogResult to OK is what makes the caller save; closing the dialog any
            // other way does not.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs whenever the type changes, including the first assignment in UpdateDisplay. It
        /// clears the picker, then fills it from the loaded customers or products along with the
        /// alert's stored ID, or disables it for Custom.
        /// </summary>
        private void cmbAlertType_SelectedIndexChanged( object sender, EventArgs e )
        {
            cmbItem.Items.Clear();

            switch ( cmbAlertType.SelectedIndex )
            {
                case 0:
                    {
                        lblItem.Enabled = true;
                        cmbItem.Enabled = true;
                        lblItem.Text = "Select Customer";

                        Utilities.FillComboBox<Customer>( cmbItem, _customers, _alert.customerID );
                    } break;

                case 1:
                    {
                        lblItem.Enabled = true;
                        cmbItem.Enabled = true;
                        lblItem.Text = "Select Product";

                        Utilities.FillComboBox<Product>( cmbItem, _products, _alert.productID );
                    } break;

                default:
                    {
                        lblItem.Enabled = false;
                        cmbItem.Enabled = false;
                    } break;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The item order given to cmbPriority and cmbAlertType here defines the indices that
        /// UpdateDisplay and btnOK_Click use; the message fields are limited to 256 and 512
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( AddAlertForm ) );
            label1 = new Label();
            dteExecute = new DateTimePicker();
            txtMessage = new TextBox();
            label2 = new Label();
            txtExtMessage = new TextBox();
            label3 = new Label();
            btnOK = new Button();
            cmbPriority = new ComboBox();
            label4 = new Label();
            label5 = new Label();
            cmbAlertType = new ComboBox();
            cmbItem = new ComboBox();
            lblItem = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 9, 9 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 85, 17 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Execute On";
            this.dteExecute.Format = DateTimePickerFormat.Short;
            this.dteExecute.Location = new System.Drawing.Point( 12, 29 );
            this.dteExecute.Name = "dteExecute";
            this.dteExecute.Size = new System.Drawing.Size( 103, 25 );
            this.dteExecute.TabIndex = 1;
            this.txtMessage.Location = new System.Drawing.Point( 12, 173 );
            this.txtMessage.MaxLength = 0x100;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size( 0xe8, 25 );
            this.txtMessage.TabIndex = 5;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 9, 0x99 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 135, 17 );
            this.label2.TabIndex = 3;
            this.label2.Text = "Displayed Message";
            this.txtExtMessage.Location = new System.Drawing.Point( 12, 0xdd );
            this.txtExtMessage.MaxLength = 0x200;
            this.txtExtMessage.Multiline = true;
            this.txtExtMessage.Name = "txtExtMessage";
            this.txtExtMessage.Size = new System.Drawing.Size( 0xe8, 0x79 );
            this.txtExtMessage.TabIndex = 6;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 9, 0xc9 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 132, 17 );
            this.label3.TabIndex = 5;
            this.label3.Text = "Extended Message";
            this.btnOK.Location = new System.Drawing.Point( 12, 0x15c );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 0xe8, 0x25 );
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler( this.btnOK_Click );
            this.cmbPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriority.FormattingEnabled = true;
            this.cmbPriority.Items.AddRange( new object[] { "High", "Medium", "Low" } );
            this.cmbPriority.Location = new System.Drawing.Point( 0x79, 30 );
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size( 0x7b, 0x19 );
            this.cmbPriority.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 0x76, 10 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 0x35, 17 );
            this.label4.TabIndex = 8;
            this.label4.Text = "Priority";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 12, 0x39 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 0x49, 17 );
            this.label5.TabIndex = 1;
            this.label5.Text = "Alert Type";
            this.cmbAlertType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAlertType.FormattingEnabled = true;
            this.cmbAlertType.Items.AddRange( new object[] { "Customer Refill", "Product Refill", "Custom" } );
            this.cmbAlertType.Location = new System.Drawing.Point( 12, 0x4d );
            this.cmbAlertType.Name = "cmbAlertType";
            this.cmbAlertType.Size = new System.Drawing.Size( 0xe8, 0x19 );
            this.cmbAlertType.TabIndex = 3;
            this.cmbAlertType.SelectedIndexChanged += new EventHandler( this.cmbAlertType_SelectedIndexChanged );
            this.cmbItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbItem.FormattingEnabled = true;
            this.cmbItem.Location = new System.Drawing.Point( 12, 0x7d );
            this.cmbItem.Name = "cmbItem";
            this.cmbItem.Size = new System.Drawing.Size( 0xe8, 0x19 );
            this.cmbItem.TabIndex = 4;
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point( 12, 0x69 );
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size( 0x49, 17 );
            this.lblItem.TabIndex = 3;
            this.lblItem.Text = "Customer";
            base.AutoScaleDimensions = new SizeF( 8f, 17f );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 0x103, 0x192 );
            base.Controls.Add( this.btnOK );
            base.Controls.Add( this.label1 );
            base.Controls.Add( this.label4 );
            base.Controls.Add( this.dteExecute );
            base.Controls.Add( this.cmbPriority );
            base.Controls.Add( this.txtMessage );
            base.Controls.Add( this.label5 );
            base.Controls.Add( this.cmbItem );
            base.Controls.Add( this.label2 );
            base.Controls.Add( this.cmbAlertType );
            base.Controls.Add( this.label3 );
            base.Controls.Add( this.lblItem );
            base.Controls.Add( this.txtExtMessage );
            this.Font = new Font( "Arial", 11.25f );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = ( Icon )resources.GetObject( "$this.Icon" );
            base.Margin = new Padding( 4 );
            base.Name = "AddAlertForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Alert";
            base.ResumeLayout( false );
            base.PerformLayout();
        }
    }
}
