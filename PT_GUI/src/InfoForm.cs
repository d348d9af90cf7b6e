/*
 * Shows a text under a title in a modal dialog with an OK button; the forms use it for their help
 * and for warnings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PT_GUI
{
    /// <summary>
    /// Opened with ShowDialog, for example from the list forms' Help menu; the text is read-only
    /// and the OK button also answers the Enter key as the accept button.
    /// </summary>
    public class InfoForm : Form
    {
        private TextBox txtInfo;
        private Button btnOK;

        public InfoForm( string title, string text )
        {
            this.InitializeComponent();

            this.Text = title;
            // Any \r\n is first reduced to \n so that every break, whether it was given as \n or
            // \r\n, becomes exactly one Environment.NewLine, which a multiline TextBox needs to
            // break lines.
            txtInfo.Text = text.Replace( "\r\n", "\n" ).Replace( "\n", Environment.NewLine );
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtInfo = new TextBox();
            btnOK = new Button();
            base.SuspendLayout();
            this.txtInfo.Location = new Point( 12, 12 );
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Size = new Size( 460, 300 );
            this.txtInfo.TabIndex = 1;
            this.btnOK.Location = new Point( 180, 322 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size( 124, 37 );
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler( this.btnOK_Click );
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF( 8f, 17f );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 484, 371 );
            base.Controls.Add( this.txtInfo );
            base.Controls.Add( this.btnOK );
            this.Font = new Font( "Arial", 11.25f );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding( 4 );
            base.Name = "InfoForm";
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout( false );
            base.PerformLayout();
        }
    }
}
