/*
 * Edits one Customer in place as a modal dialog. OK copies the values back into the same object
 * and closes with DialogResult.OK, leaving the caller to decide whether to save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PT_Serialization;

namespace PT_GUI
{
    public class AddCustomerForm : Form
    {
        /// <summary>
        /// The caller's object; it is written only when OK is clicked, and cancelling leaves it as
        /// it was.
        /// </summary>
        private Customer _customer;
        private TextBox txtSalutation;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private TextBox txtEMail;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private TextBox txtCity;
        private TextBox txtState;
        private TextBox txtZip;
        private CheckBox chkReceiveEMail;
        private Button btnOK;

        public AddCustomerForm( Customer customer )
        {
            this.InitializeComponent();

            _customer = customer;
            // An ID of 0 is a new customer.
            this.Text = ( 0 == _customer.ID ) ? "Add Customer" : "Edit Customer";
            txtSalutation.Text = _customer.salutation;
            txtFirstName.Text = _customer.firstName;
            txtLastName.Text = _customer.lastName;
            txtEMail.Text = _customer.email;
            txtPhone.Text = _customer.phone;
            txtAddress.Text = _customer.address;
            txtCity.Text = _customer.city;
            txtState.Text = _customer.state;
            txtZip.Text = _customer.zip;
            chkReceiveEMail.Checked = _customer.receiveEmail;
        }

        /// <summary>
        /// No field is checked: every box is copied as it stands, empty or not, so OK always
        /// succeeds.
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            _customer.salutation = txtSalutation.Text;
            _customer.firstName = txtFirstName.Text;
            _customer.lastName = txtLastName.Text;
            _customer.email = txtEMail.Text;
            _customer.phone = txtPhone.Text;
            _customer.address = txtAddress.Text;
            _customer.city = txtCity.Text;
            _customer.state = txtState.Text;
            _customer.zip = txtZip.Text;
            _customer.receiveEmail = chkReceiveEMail.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// AddField takes y by ref, so each call moves it down for the next field; resetting y to 9
        /// starts a second column at x 260, and the checkbox goes 20 below where that column ends.
        /// </summary>
        private void InitializeComponent()
        {
            txtSalutation = new TextBox();
            txtFirstName = new TextBox();
            txtLastName = new TextBox();
            txtEMail = new TextBox();
            txtPhone = new TextBox();
            txtAddress = new TextBox();
            txtCity = new TextBox();
            txtState = new TextBox();
            txtZip = new TextBox();
            chkReceiveEMail = new CheckBox();
            btnOK = new Button();
            base.SuspendLayout();
            int y = 9;
            Utilities.AddField( this, "Salutation", this.txtSalutation, "txtSalutation", 12, ref y );
            Utilities.AddField( this, "First Name", this.txtFirstName, "txtFirstName", 12, ref y );
            Utilities.AddField( this, "Last Name", this.txtLastName, "txtLastName", 12, ref y );
            Utilities.AddField( this, "E-Mail", this.txtEMail, "txtEMail", 12, ref y );
            Utilities.AddField( this, "Phone", this.txtPhone, "txtPhone", 12, ref y );
            y = 9;
            Utilities.AddField( this, "Address", this.txtAddress, "txtAddress", 260, ref y );
            Utilities.AddField( this, "City", this.txtCity, "txtCity", 260, ref y );
            Utilities.AddField( this, "State", this.txtState, "txtState", 260, ref y );
            Utilities.AddField( this, "Zip", this.txtZip, "txtZip", 260, ref y );
            this.chkReceiveEMail.AutoSize = true;
            this.chkReceiveEMail.Location = new Point( 260, y + 20 );
            this.chkReceiveEMail.Name = "chkReceiveEMail";
            this.chkReceiveEMail.TabIndex = 18;
            this.chkReceiveEMail.Text = "Receive E-Mail";
            this.btnOK.Location = new Point( 12, 280 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size( 480, 37 );
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler( this.btnOK_Click );
            base.AutoScaleDimensions = new SizeF( 8f, 17f );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 504, 329 );
            base.Controls.Add( this.chkReceiveEMail );
            base.Controls.Add( this.btnOK );
            this.Font = new Font( "Arial", 11.25f );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding( 4 );
            base.Name = "AddCustomerForm";
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout( false );
            base.PerformLayout();
        }
    }
}
