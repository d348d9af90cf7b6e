/*
 * The layout and flow that CustomerForm and ProductForm share, the same as AlertForm's: a Help
 * menu, Add, Edit and Remove buttons across the top and a details list below them. Each row's Tag
 * holds its item; a double-click or Edit edits the selected item, the Delete key or Remove removes
 * it after a Yes/No question, and the list is reloaded after each change. Errors from DataManager
 * are shown through Common.DisplayException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PT_Common;

namespace PT_GUI
{
    /// <summary>
    /// Subclasses supply the rows and the add, edit and remove actions, and this form fixes the
    /// order: each action runs, then the whole list is rebuilt from GetItems, so a row's Tag always
    /// holds what DataManager returned after the last change.
    /// </summary>
    public abstract class ItemListForm : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private Button btnAdd;
        private ListView lstItems;
        private Button btnEdit;
        private Button btnRemove;
        /// <summary>
        /// Used in dialog titles as given and, lower-cased, in the delete question.
        /// </summary>
        private string _itemName;
        private string _helpText;

        /// <param name="itemName">names the item in the dialog titles, e.g. "Customer"</param>
        /// <param name="columns">pairs of a column's title and its width</param>
        protected ItemListForm( string title, string itemName, string helpText, params object[] columns )
        {
            InitializeComponent();

            this.Text = title;
            _itemName = itemName;
            _helpText = helpText;
            // columns must alternate a string title and an int width, so i steps by two: ("Name",
            // 200, "Phone", 150) gives two columns, and an odd count makes columns[i + 1] go out
            // of range.
            for ( int i = 0; i < columns.Length; i += 2 )
            {
                lstItems.Columns.Add( ( string )columns[ i ], ( int )columns[ i + 1 ] );
            }

            // GetItems runs here, inside the base constructor and before any subclass constructor
            // body, so it must not rely on state such a body would set.
            UpdateDisplay();
        }

        /// <summary>
        /// The rows of the list, each with its item in Tag.
        /// </summary>
        protected abstract IEnumerable<ListViewItem> GetItems();
        protected abstract void AddItem();
        protected abstract void EditItem( object item );
        protected abstract void RemoveItem( object item );

        private void UpdateDisplay()
        {
            try
            {
                // The rows come from an iterator, so an exception partway through enumeration
                // leaves only the rows yielded before it.
                lstItems.Items.Clear();
                foreach ( ListViewItem item in GetItems() )
                {
                    lstItems.Items.Add( item );
                }
            }
            catch ( Exception ex )
            {
                Common.DisplayException( ex, "Retrieve " + this.Text );
            }
        }

        /// <summary>
        /// Runs a change, shows any error and reloads the list.
        /// </summary>
        private void Run( string what, Action action )
        {
            try
            {
                action();
            }
            catch ( Exception ex )
            {
                Common.DisplayException( ex, what );
            }
            // The list is reloaded whether the action succeeded, threw or was cancelled, so it
            // shows what DataManager holds afterwards.
            UpdateDisplay();
        }

        private void btnAdd_Click( object sender, EventArgs e )
        {
            Run( "Add " + _itemName, AddItem );
        }

        private void lstItems_DoubleClick( object sender, EventArgs e )
        {
            if ( Utilities.IsItemSelected( lstItems ) )
            {
                // The Edit button is wired to this same handler. Only the first selected row is
                // used, and its item is read now and captured by the delegate that Run invokes.
                object item = lstItems.SelectedItems[ 0 ].Tag;
                Run( "Update " + _itemName, delegate { EditItem( item ); } );
            }
        }

        private void lstItems_KeyUp( object sender, KeyEventArgs e )
        {
            // Only the Delete key acts; all other keys are ignored.
            if ( e.KeyCode == Keys.Delete )
            {
                // Going through the Remove handler means the Delete key asks the same Yes/No
                // question and needs a selected row.
                btnRemove_Click( sender, e );
            }
        }

        private void btnRemove_Click( object sender, EventArgs e )
        {
            if ( Utilities.IsItemSelected( lstItems ) )
            {
                object item = lstItems.SelectedItems[ 0 ].Tag;
                // With itemName "Customer" this reads "Are you sure you wish to delete this
                // customer?".
                string question = string.Format( "Are you sure you wish to delete this {0}?", _itemName.ToLower() );
                if ( DialogResult.Yes == MessageBox.Show( question, "Delete " + _itemName, MessageBoxButtons.YesNo ) )
                {
                    Run( "Delete " + _itemName, delegate { RemoveItem( item ); } );
                }
            }
        }

        private void helpToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The using block disposes the dialog once it closes.
            using ( InfoForm infoForm = new InfoForm( this.Text, _helpText ) )
            {
                infoForm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.btnAdd = new Button();
            this.lstItems = new ListView();
            this.btnEdit = new Button();
            this.btnRemove = new Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Font = new Font( "Arial", 11.25F );
            this.menuStrip1.Items.Add( this.helpToolStripMenuItem );
            this.menuStrip1.Location = new Point( 0, 0 );
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = RightToLeft.Yes;
            this.helpToolStripMenuItem.Image = ImageContainer.Get( "help" );
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.helpToolStripMenuItem.Click += new EventHandler( this.helpToolStripMenuItem_Click );
            this.btnAdd.Location = new Point( 12, 36 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size( 197, 39 );
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler( this.btnAdd_Click );
            this.btnEdit.Location = new Point( 219, 36 );
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size( 197, 39 );
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler( this.lstItems_DoubleClick );
            this.btnRemove.Location = new Point( 426, 36 );
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size( 197, 39 );
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler( this.btnRemove_Click );
            this.lstItems.FullRowSelect = true;
            this.lstItems.GridLines = true;
            this.lstItems.Location = new Point( 12, 82 );
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new Size( 611, 319 );
            this.lstItems.TabIndex = 4;
            this.lstItems.UseCompatibleStateImageBehavior = false;
            this.lstItems.View = View.Details;
            this.lstItems.DoubleClick += new EventHandler( this.lstItems_DoubleClick );
            this.lstItems.KeyUp += new KeyEventHandler( this.lstItems_KeyUp );
            base.AutoScaleDimensions = new SizeF( 8F, 17F );
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 635, 413 );
            base.Controls.Add( this.btnRemove );
            base.Controls.Add( this.btnEdit );
            base.Controls.Add( this.lstItems );
            base.Controls.Add( this.btnAdd );
            base.Controls.Add( this.menuStrip1 );
            this.Font = new Font( "Arial", 11.25F );
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding( 4 );
            base.StartPosition = FormStartPosition.CenterParent;
            this.menuStrip1.ResumeLayout( false );
            this.menuStrip1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
