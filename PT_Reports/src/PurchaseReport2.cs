/*
 * Writes a CSV with a detailed block for every purchase that passes a DataFilter, then opens it.
 * FetchData loads the filtered purchases plus the full customer and product lists, and indexes the
 * customers and products by ID in _custDict and _prodDict. BuildLines walks each purchase and
 * resolves customer and product names through those dictionaries, so it must run after FetchData.
 * CreateReport runs the two in that order, writes _sb to PurchaseReport2.csv and executes the
 * file. GetRecordCount does the same full fetch only to count purchases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PT_DataManager;
using PT_Common;
using PT_Serialization;

namespace PT_Reports
{
    public class PurchaseReport2 : IReport
    {
        private const string _fileName = "PurchaseReport2.csv";
        private const string _description = "This report lists all the details for all purchases that pass the data filters.  \n\nThe format will be a Comma Separated Variable file (.csv) and Purchase Tracker will open it with the default application on your computer once the report is generated. \n\nIf you have Excel on your computer, this should be the default application to view the report.";
        private const string _name = "Purchase Report 2";

        List<Purchase> _itemList = new List<Purchase>();
        List<Product> _products;
        List<Customer> _customers;
        /// <summary>
        /// These ID lookups are filled by FetchData and used by BuildLines to turn customerID and
        /// productID into readable names.
        /// </summary>
        Dictionary<uint, Customer> _custDict = new Dictionary<uint,Customer>();
        Dictionary<uint, Product> _prodDict = new Dictionary<uint, Product>();

        StringBuilder _sb = new StringBuilder();

        public UInt32 GetRecordCount(DataFilter filter)
        {
            FetchData(filter);
            return (UInt32)_itemList.Count;
        }

        public string type
        {
            get { return "csv"; }
        }

        public override string ToString()
        {
            return _name;
        }

        private void FetchData(DataFilter filter)
        {
            try
            {
                // If this call throws, _itemList keeps the purchases from the previous fetch.
                _itemList = DataManager.GetPurchaseList(filter);
                _customers = DataManager.GetCustomerList();
                _products = DataManager.GetProductList();
                // Both maps are cleared before refilling, so records from an earlier fetch cannot
                // linger.
                _custDict.Clear();
                _prodDict.Clear();
                
                foreach (Customer cust in _customers)
                {
                    // Assigning by index rather than calling Add means a repeated ID keeps the
                    // last record instead of throwing.
                    _custDict[cust.ID] = cust;
                }
                foreach (Product prod in _products)
                {
                    _prodDict[prod.ID] = prod;
                }
                _itemList.Sort();
            }
            catch (Exception e)
            {
                // Errors are reported, not rethrown, so CreateReport goes on to build and write
                // from whatever was loaded.
                Common.DisplayException(e, "Create Report Data");
            }
        }

        private void BuildLines()
        {
            _sb = new StringBuilder();

            try
            {
                // Each purchase becomes its own block with its own header rows, so the file is a
                // series of small tables rather than one uniform table.
                foreach (Purchase p in _itemList)
                {
                    _sb.Append(String.Format("Date,Customer,Total, Total Pre-Tax Adjustments, Total Tax, Total Post-Tax Adjustments\r\n"));
                    // A customerID or productID missing from the dictionaries throws
                    // KeyNotFoundException. The catch below reports it, and the partial text built
                    // so far is still written by CreateReport.
                    _sb.Append(String.Format("{0},{1},{2},{3},{4},{5}\r\n",
                        p.createDate.ToShortDateString(),
                        Common.CsvField(_custDict[p.customerID].ToString()),
                        Common.FormatDollarsFull(p.valueTotal),
                        Common.FormatDollarsFull(p.valuePreTaxAdjustments),
                        Common.FormatDollarsFull(p.valueTaxes),
                        Common.FormatDollarsFull(p.valueAdjustments)));
                    // The pre-tax adjustment and tax sections appear only when the purchase has
                    // entries of that kind.
                    if (p.adjustments.Count > 0)
                    {
                        _sb.Append(String.Format("Pre-Tax Adjusmtent,Type,Parameter,Interpretation,SubTotal\r\n"));
                        foreach (Adjustment a in p.adjustments)
                        {
                            _sb.Append(String.Format("{0},{1},{2},{3},{4}\r\n",
                                Common.CsvField(a.description), a.typeText, a.parameterText, Common.CsvField(a.interpretation), Common.FormatDollarsFull(a.value)));
                        }
                    }
                    if (p.taxes.Count > 0)
                    {
                        _sb.Append(String.Format("Tax Item,Type,Parameter,Interpretation,SubTotal\r\n"));
                        foreach (Adjustment a in p.taxes)
                        {
                            _sb.Append(String.Format("{0},{1},{2},{3},{4}\r\n",
                                Common.CsvField(a.description), a.typeText, a.parameterText, Common.CsvField(a.interpretation), Common.FormatDollarsFull(a.value)));
                        }
                    }
                    // This header applies to both the line-item rows and the item adjustment rows
                    // beneath them.
                    _sb.Append("Product,Quantity,Price,Subtotal,Adjustment,Adj. Type,Adj. Parm, Adj. Inter.,Adj.Value\r\n");
                    foreach (LineItem i in p.items)
                    {
                        // Line-item rows fill only the first four columns. Each item's adjustments
                        // follow on rows that start with four empty fields, so their values line
                        // up under the Adjustment columns of the header.
                        _sb.Append(String.Format("{0},{1},{2},{3}\r\n",
                            Common.CsvField(_prodDict[i.productID].name), i.quantity, Common.FormatDollarsFull(i.price), Common.FormatDollarsFull(i.value)));
                        foreach (Adjustment a in i.adjustments)
                        {
                            _sb.Append(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\r\n",
                                "", "", "", "", Common.CsvField(a.description), a.typeText, a.parameterText, Common.CsvField(a.interpretation), Common.FormatDollarsFull(a.value)));
                        }
                    }
                    // Two blank lines separate one purchase block from the next.
                    _sb.Append("\r\n\r\n");
                }
            }
            catch (Exception e)
            {
                Common.DisplayException(e, "Create Report");
            }
        }
        public void CreateReport(DataFilter filter)
        {
            // FetchData must run before BuildLines, because BuildLines reads _itemList and both
            // dictionaries.
            FetchData(filter);
            BuildLines();
            Common.WriteTextFile(_fileName, _sb.ToString());
            Common.ExecuteFile(_fileName);
        }

        public string description
        {
            get { return _description; }
        }

        public string name
        {
            get { return _name; }
        }
    }
}
