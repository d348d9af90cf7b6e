/*
 * Edits one LineItem of a purchase in place as a modal dialog, showing the name of its product.
 * OK copies the quantity, price, notes and taxable flag back into the same object and closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PT_Common;
using PT_DataManager;
using PT_Serialization;

namespace PT_GUI
{
    /// <summary>
    /// The LineItem passed in is changed directly rather than copied, and only after OK passes
    /// validation, so any other way of closing leaves it as it was.
    /// </summary>
    public class LineItemForm : Form
    {
        private LineItem _item;
        private Label lblProduct;
        private Label label1;
        private NumericTextBox txtQuantity;
        private Label label2;
        private NumericTextBox txtPrice;
        private Label label3;
        private TextBox txtNotes;
        private CheckBox chkTaxable;
        private Button btnOK;

        public LineItemForm( LineItem item )
        {
            this.InitializeComponent();

            _item = item;
            try
            {
                // A failed product lookup is shown but does not stop the dialog; the label then
                // stays empty while the other fields still load.
                lblProduct.Text = DataManager.GetProduct( _item.productID ).name;
            }
            catch ( Exception ex )
            {
                Common.DisplayException( ex, "Retrieve Product" );
            }
            txtQuantity.Text = _item.quantity.ToString();
            txtPrice.Text = Common.FormatDollarsNoSign( _item.price );
            txtNotes.Text = _item.notes;
            chkTaxable.Checked = _item.isTaxable;
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            uint quantity;
            decimal price;
            // Both values are checked before any field is written, so a bad entry leaves the item
            // untouched and the dialog open. Quantity must be a whole number from zero up: "-1" or
            // "2.5" fail uint.TryParse.
            if ( !uint.TryParse( txtQuantity.Text, out quantity ) || !decimal.TryParse( txtPrice.Text, out price ) )
            {
                MessageBox.Show( "You must enter a number for the Quantity and the Price.", "Save Line Item" );
                return;
            }

            _item.quantity = quantity;
            _item.price = price;
            _item.notes = txtNotes.Text;
            _item.isTaxable = chkTaxable.Checked;

            // Callers act on the edited item only when ShowDialog returns this result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblProduct = new Label();
            label1 = new Label();
            txtQuantity = new NumericTextBox();
            label2 = new Label();
            txtPrice = new NumericTextBox();
            label3 = new Label();
            txtNotes = new TextBox();
            chkTaxable = new CheckBox();
            btnOK = new Button();
            base.SuspendLayout();
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new Font( "Arial", 11.25f, FontStyle.Bold );
            this.lblProduct.Location = new Point( 9, 9 );
            this.lblProduct.Name = "lblProduct";
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 9, 38 );
            this.label1.Name = "label1";
            this.label1.Text = "Quantity";
            this.txtQuantity.Location = new Point( 12, 58 );
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new Size( 110, 25 );
            this.txtQuantity.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 131, 38 );
            this.label2.Name = "label2";
            this.label2.Text = "Price";
            this.txtPrice.allowDecimalPoint = true;
            this.txtPrice.Location = new Point( 134, 58 );
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size( 110, 25 );
            this.txtPrice.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 9, 91 );
            this.label3.Name = "label3";
            this.label3.Text = "Notes";
            this.txtNotes.Location = new Point( 12, 111 );
            this.txtNotes.MaxLength = 512;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new Size( 232, 80 );
            this.txtNotes.TabIndex = 3;
            this.chkTaxable.AutoSize = true;
            this.chkTaxable.Location = new Point( 12, 199 );
            this.chkTaxable.Name = "chkTaxable";
            this.chkTaxable.TabIndex = 4;
            this.chkTaxable.Text = "Taxable";
            this.chkTaxable.UseVisualStyleBackColor = true;
            this.btnOK.Location = new Point( 12, 230 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size( 232, 37 );
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler( this.btnOK_Click );
            base.AutoScaleDimensions = new SizeF( 8f, 17f );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 259, 279 );
            base.Controls.Add( this.lblProduct );
            base.Controls.Add( this.label1 );
            base.Controls.Add( this.txtQuantity );
            base.Controls.Add( this.label2 );
            base.Controls.Add( this.txtPrice );
            base.Controls.Add( this.label3 );
            base.Controls.Add( this.txtNotes );
            base.Controls.Add( this.chkTaxable );
            base.Controls.Add( this.btnOK );
            this.Font = new Font( "Arial", 11.25f );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding( 4 );
            base.Name = "LineItemForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Line Item";
            base.ResumeLayout( false );
            base.PerformLayout();
        }
    }
}
