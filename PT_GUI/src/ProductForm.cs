/*
 * Lists the products and lets the user add, edit or remove them through DataManager. Add and edit
 * pass a Product to AddProductForm, which fills it in along with a stock quantity: for a new
 * product the base stock level, for an existing one the units added to stock. Edit is also the
 * path the central window takes for one product's item.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PT_Common;
using PT_DataManager;
using PT_Serialization;

namespace PT_GUI
{
    public class ProductForm : ItemListForm
    {
        public ProductForm()
            : base( "Products", "Product", HelpText(), "Name", 200, "Part Number", 120, "Sale Price", 95, "Stock", 80, "Minimum", 80 )
        {
        }

        protected override IEnumerable<ListViewItem> GetItems()
        {
            // A sorted copy, so the stored order is left alone.
            List<Product> products = new List<Product>( DataManager.GetProductList() );
            products.Sort();
            foreach ( Product p in products )
            {
                string[] columns = { p.name, p.partNo, Common.FormatDollars( p.salePrice ), p.stockLevel.ToString(), p.stockLevelMin.ToString() };
                yield return new ListViewItem( columns ) { Tag = p };
            }
        }

        protected override void AddItem()
        {
            Product product = new Product();
            using ( AddProductForm form = new AddProductForm( product ) )
            {
                if ( form.ShowDialog() == DialogResult.OK )
                {
                    DataManager.AddProduct( product, form.stockQuantity );
                }
            }
        }

        protected override void EditItem( object item )
        {
            Edit( ( Product )item );
        }

        protected override void RemoveItem( object item )
        {
            DataManager.RemoveProduct( ( ( Product )item ).ID );
        }

        /// <summary>
        /// The dialog edits a copy, so a cancelled edit leaves the stored product as it was. The
        /// units added are stored after the update, which would otherwise copy the old stock level
        /// back; they are recorded the way DataManager.AddProduct records the base level.
        /// </summary>
        public static void Edit( Product product )
        {
            Product editProduct = new Product( product );
            using ( AddProductForm form = new AddProductForm( editProduct ) )
            {
                if ( form.ShowDialog() == DialogResult.OK )
                {
                    DataManager.UpdateProduct( editProduct );
                    if ( form.stockQuantity > 0 )
                    {
                        StockTransaction trans = new StockTransaction();
                        trans.quantity = ( int )form.stockQuantity;
                        trans.note = "Adding Stock";
                        trans.productID = editProduct.ID;
                        trans.type = StockTransaction.TRANSACTION_TYPE.QUANTITY_CHANGE;
                        trans.stockPrice = editProduct.stockPrice;
                        DataManager.AddStockTransaction( trans );
                    }
                }
            }
        }

        private static string HelpText()
        {
            string str = "";
            str += "This form allows you to add, remove, or edit Products.\n";
            str += "\n";
            str += "Every line item of a purchase sells a product, so at least one must be defined before a purchase can be added.  ";
            str += "No two products may have the same name, and a product which is used in a purchase cannot be removed.\n";
            str += "\n";
            str += "The stock level is counted from the stock added and the units sold.  When you add a product, the stock quantity ";
            str += "is its starting stock level; when you edit one, it is the number of units to add to the stock.  ";
            str += "When the stock level falls to the minimum stock level, an action item tells you to add more inventory.\n";
            str += "\n";
            str += "Double-Clicking on a Product will allow you to edit it.  Pressing the Delete button while a Product ";
            str += "is selected will allow you to delete it.";
            return str;
        }
    }
}
