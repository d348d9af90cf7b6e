/*
 * Lists the customers and lets the user add, edit or remove them through DataManager. Add and
 * edit pass a Customer to AddCustomerForm, which fills it in, and it is saved only when that
 * dialog returns OK. Edit is also the path the central window takes for one customer's item.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PT_DataManager;
using PT_Serialization;

namespace PT_GUI
{
    public class CustomerForm : ItemListForm
    {
        public CustomerForm()
            : base( "Customers", "Customer", HelpText(), "Name", 200, "Phone", 150, "E-Mail", 255 )
        {
        }

        protected override IEnumerable<ListViewItem> GetItems()
        {
            // A sorted copy, so the stored order is left alone.
            List<Customer> customers = new List<Customer>( DataManager.GetCustomerList() );
            customers.Sort();
            foreach ( Customer c in customers )
            {
                yield return new ListViewItem( new string[] { c.ToString(), c.phone, c.email } ) { Tag = c };
            }
        }

        protected override void AddItem()
        {
            Customer customer = new Customer();
            using ( AddCustomerForm form = new AddCustomerForm( customer ) )
            {
                if ( form.ShowDialog() == DialogResult.OK )
                {
                    DataManager.AddCustomer( customer );
                }
            }
        }

        protected override void EditItem( object item )
        {
            Edit( ( Customer )item );
        }

        protected override void RemoveItem( object item )
        {
            DataManager.RemoveCustomer( ( ( Customer )item ).ID );
        }

        /// <summary>
        /// The dialog edits a copy, so a cancelled edit leaves the stored customer as it was.
        /// </summary>
        public static void Edit( Customer customer )
        {
            Customer editCustomer = new Customer( customer );
            using ( AddCustomerForm form = new AddCustomerForm( editCustomer ) )
            {
                if ( form.ShowDialog() == DialogResult.OK )
                {
                    DataManager.UpdateCustomer( editCustomer );
                }
            }
        }

        private static string HelpText()
        {
            string str = "";
            str += "This form allows you to add, remove, or edit Customers.\n";
            str += "\n";
            str += "Every purchase is made by a customer, so at least one must be defined before a purchase can be added.  ";
            str += "No two customers may have the same first and last name, and a customer who is used in a purchase cannot be removed.\n";
            str += "\n";
            str += "The e-mail address and the salutation are used by the mail features of this program.\n";
            str += "\n";
            str += "Double-Clicking on a Customer will allow you to edit it.  Pressing the Delete button while a Customer ";
            str += "is selected will allow you to delete it.";
            return str;
        }
    }
}
