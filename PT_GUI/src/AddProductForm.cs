/*
 * Edits one Product in place as a modal dialog, and takes one stock quantity beside it: for a new
 * product its base stock level, for an existing one the units to add to its stock. OK copies the
 * values back into the same object and closes with DialogResult.OK, leaving the caller to decide
 * whether to save; the stock level itself is never edited here, as DataManager counts it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PT_Common;
using PT_Serialization;

namespace PT_GUI
{
    public class AddProductForm : Form
    {
        /// <summary>
        /// The caller's object; only its descriptive fields and prices are written, never its stock
        /// level.
        /// </summary>
        private Product _product;
        private TextBox txtName;
        private TextBox txtPartNo;
        private NumericTextBox txtSalePrice;
        private NumericTextBox txtStockPrice;
        private CheckBox chkTaxable;
        private NumericTextBox txtStockLevelMin;
        private TextBox txtNotes;
        private NumericTextBox txtStockQuantity;
        private Button btnOK;

        /// <summary>
        /// The quantity entered once OK is pressed.
        /// </summary>
        public uint stockQuantity;

        public AddProductForm( Product product )
        {
            // InitializeComponent reads the ID to name the stock quantity.
            _product = product;
            this.InitializeComponent();

            this.Text = ( 0 == _product.ID ) ? "Add Product" : "Edit Product";
            txtName.Text = _product.name;
            txtPartNo.Text = _product.partNo;
            txtSalePrice.Text = _product.salePrice.ToString();
            txtStockPrice.Text = _product.stockPrice.ToString();
            chkTaxable.Checked = _product.isTaxable;
            txtStockLevelMin.Text = _product.stockLevelMin.ToString();
            txtNotes.Text = _product.notes;
            // The quantity is not part of the product, so it starts at 0 each time the dialog
            // opens.
            txtStockQuantity.Text = "0";
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            decimal salePrice, stockPrice;
            uint stockLevelMin;
            // All four fields are parsed before anything is copied, so one bad or empty field
            // leaves the product unchanged; the uint parses also refuse negative values.
            if ( !decimal.TryParse( txtSalePrice.Text, out salePrice ) || !decimal.TryParse( txtStockPrice.Text, out stockPrice ) ||
                 !uint.TryParse( txtStockLevelMin.Text, out stockLevelMin ) || !uint.TryParse( txtStockQuantity.Text, out stockQuantity ) )
            {
                MessageBox.Show( "You must enter a number for the Prices, the Minimum Stock Level and the Stock Quantity.", "Save Product" );
                return;
            }

            _product.name = txtName.Text;
            _product.partNo = txtPartNo.Text;
            _product.salePrice = salePrice;
            _product.stockPrice = stockPrice;
            _product.isTaxable = chkTaxable.Checked;
            // Parsed as uint so that a negative minimum is refused, then stored in the product's
            // int field.
            _product.stockLevelMin = ( int )stockLevelMin;
            _product.notes = txtNotes.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Two columns: the left one at x 12 ends with Taxable, and the right one at x 260 restarts
        /// from y 9; Notes is resized after AddField into a taller, multi-line box.
        /// </summary>
        private void InitializeComponent()
        {
            txtName = new TextBox();
            txtPartNo = new TextBox();
            txtSalePrice = new NumericTextBox();
            txtStockPrice = new NumericTextBox();
            chkTaxable = new CheckBox();
            txtStockLevelMin = new NumericTextBox();
            txtNotes = new TextBox();
            txtStockQuantity = new NumericTextBox();
            btnOK = new Button();
            base.SuspendLayout();
            int y = 9;
            Utilities.AddField( this, "Name", this.txtName, "txtName", 12, ref y );
            Utilities.AddField( this, "Part Number", this.txtPartNo, "txtPartNo", 12, ref y );
            Utilities.AddField( this, "Sale Price", this.txtSalePrice, "txtSalePrice", 12, ref y );
            Utilities.AddField( this, "Stock Price", this.txtStockPrice, "txtStockPrice", 12, ref y );
            this.chkTaxable.AutoSize = true;
            this.chkTaxable.Location = new Point( 12, y + 20 );
            this.chkTaxable.Name = "chkTaxable";
            this.chkTaxable.TabIndex = 8;
            this.chkTaxable.Text = "Taxable";
            y = 9;
            Utilities.AddField( this, "Minimum Stock Level", this.txtStockLevelMin, "txtStockLevelMin", 260, ref y );
            // A new product has no ID yet; its quantity is where its stock starts.
            string quantity = ( 0 == _product.ID ) ? "Base Stock Level" : "Units to Add to Stock";
            Utilities.AddField( this, quantity, this.txtStockQuantity, "txtStockQuantity", 260, ref y );
            Utilities.AddField( this, "Notes", this.txtNotes, "txtNotes", 260, ref y );
            this.txtNotes.Multiline = true;
            this.txtNotes.Size = new Size( 232, 78 );
            this.txtSalePrice.allowDecimalPoint = true;
            this.txtStockPrice.allowDecimalPoint = true;
            this.btnOK.Location = new Point( 12, 280 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size( 480, 37 );
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler( this.btnOK_Click );
            base.AutoScaleDimensions = new SizeF( 8f, 17f );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 504, 329 );
            base.Controls.Add( this.chkTaxable );
            base.Controls.Add( this.btnOK );
            this.Font = new Font( "Arial", 11.25f );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding( 4 );
            base.Name = "AddProductForm";
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout( false );
            base.PerformLayout();
        }
    }
}
