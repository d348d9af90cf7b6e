/*
 * Edits one Adjustment (a line adjustment, a tax or a post adjustment) in place as a modal dialog.
 * OK copies the values back into the same object and closes with DialogResult.OK; the type and
 * calculation combo boxes list their choices in the order of the enums' values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PT_Common;
using PT_Serialization;

namespace PT_GUI
{
    public class AddAdjustmentForm : Form
    {
        /// <summary>
        /// The caller's object; nothing is written to it until OK passes the parameter check.
        /// </summary>
        private Adjustment _adjustment;
        private Label label1;
        private TextBox txtDescription;
        private Label label2;
        private ComboBox cmbType;
        private Label label3;
        private ComboBox cmbCalculation;
        private Label label4;
        private NumericTextBox txtParameter;
        private Button btnOK;

        public AddAdjustmentForm( Adjustment adjustment )
        {
            this.InitializeComponent();

            _adjustment = adjustment;
            txtDescription.Text = _adjustment.description;
            // An enum value beyond the last item makes this setter throw
            // ArgumentOutOfRangeException.
            cmbType.SelectedIndex = ( int )_adjustment.type;
            cmbCalculation.SelectedIndex = ( int )_adjustment.calculation;
            txtParameter.Text = _adjustment.parameter.ToString();
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            decimal parameter;
            // Checked before anything is copied, so a bad or empty number leaves the adjustment
            // wholly unchanged and the dialog open; NumericTextBox filters only key presses, so
            // pasted text can still fail here.
            if ( !decimal.TryParse( txtParameter.Text, out parameter ) )
            {
                MessageBox.Show( "You must enter a number for the Parameter.", "Save Adjustment" );
                return;
            }

            _adjustment.description = txtDescription.Text;
            _adjustment.type = ( Adjustment.ADJUSTMENT_TYPE )cmbType.SelectedIndex;
            _adjustment.calculation = ( Adjustment.ADJUSTMENT_CALCULATION )cmbCalculation.SelectedIndex;
            _adjustment.parameter = parameter;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txtDescription = new TextBox();
            label2 = new Label();
            cmbType = new ComboBox();
            label3 = new Label();
            cmbCalculation = new ComboBox();
            label4 = new Label();
            txtParameter = new NumericTextBox();
            btnOK = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 9, 9 );
            this.label1.Name = "label1";
            this.label1.Text = "Description";
            this.txtDescription.Location = new Point( 12, 29 );
            this.txtDescription.MaxLength = 256;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size( 232, 25 );
            this.txtDescription.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 9, 62 );
            this.label2.Name = "label2";
            this.label2.Text = "Type";
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange( new object[] { "Fee", "Discount" } );
            this.cmbType.Location = new Point( 12, 82 );
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size( 232, 25 );
            this.cmbType.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 9, 115 );
            this.label3.Name = "label3";
            this.label3.Text = "Calculation";
            this.cmbCalculation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCalculation.Items.AddRange( new object[] { "Percentage", "Fixed" } );
            this.cmbCalculation.Location = new Point( 12, 135 );
            this.cmbCalculation.Name = "cmbCalculation";
            this.cmbCalculation.Size = new Size( 232, 25 );
            this.cmbCalculation.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 9, 168 );
            this.label4.Name = "label4";
            this.label4.Text = "Parameter";
            this.txtParameter.allowDecimalPoint = true;
            this.txtParameter.Location = new Point( 12, 188 );
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.Size = new Size( 232, 25 );
            this.txtParameter.TabIndex = 4;
            this.btnOK.Location = new Point( 12, 226 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size( 232, 37 );
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler( this.btnOK_Click );
            base.AutoScaleDimensions = new SizeF( 8f, 17f );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 259, 275 );
            base.Controls.Add( this.label1 );
            base.Controls.Add( this.txtDescription );
            base.Controls.Add( this.label2 );
            base.Controls.Add( this.cmbType );
            base.Controls.Add( this.label3 );
            base.Controls.Add( this.cmbCalculation );
            base.Controls.Add( this.label4 );
            base.Controls.Add( this.txtParameter );
            base.Controls.Add( this.btnOK );
            this.Font = new Font( "Arial", 11.25f );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding( 4 );
            base.Name = "AddAdjustmentForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Adjustment";
            base.ResumeLayout( false );
            base.PerformLayout();
        }
    }
}
