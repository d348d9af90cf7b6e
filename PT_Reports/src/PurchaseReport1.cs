/*
 * Writes a sorted CSV of filtered purchases, each as a summary row that names its customer,
 * followed by one row per line item that names its product. FetchData loads purchases, customers
 * and products, then rebuilds the ID-keyed dictionaries that BuildLines uses to turn customerID
 * and productID into text. CreateReport runs fetch, build, write and open in that order. Failures
 * are shown with Common.DisplayException and not rethrown, so a failed build still writes the rows
 * made so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using PT_Serialization;
using PT_DataManager;
using PT_Common;

namespace PT_Reports
{
    public class PurchaseReport1: IReport
    {
        private List<Purchase> _itemList = new List<Purchase>();
        private const string _fileName = "PurchaseReport1.csv";
        private const string _description = "This report lists the top level for all purchases that pass the data filters.  " + "\n\nThe format will be a Comma Separated Variable file (.csv) and Purchase Tracker will open it with the default application on your computer once the report is generated. " + "\n\nIf you have Excel on your computer, this should be the default application to view the report.";

        private const string _name = "Purchase Report 1";

        private List<Product> _products;
        private List<Customer> _customers;
        private Dictionary<uint, Customer> _custDict = new Dictionary<uint, Customer>();
        private Dictionary<uint, Product> _prodDict = new Dictionary<uint, Product>();

        private StringBuilder _sb = new StringBuilder();

        public uint GetRecordCount(DataFilter filter)
        {
            this.FetchData(filter);

            return (uint)_itemList.Count;
        }

        public string type
        {
            get
            {
                return "csv";
            }
        }

        public override string ToString()
        {
            return _name;
        }

        private void FetchData(DataFilter filter)
        {
            try
            {
                _itemList = DataManager.GetPurchaseList(filter);

                _customers = DataManager.GetCustomerList();

                _products = DataManager.GetProductList();

                // Clearing first drops records from an earlier fetch, and filling through the
                // indexer lets a later record with a duplicate ID replace an earlier one instead
                // of throwing.
                _custDict.Clear();
                _prodDict.Clear();
                
                foreach (Customer cust in _customers)
                {
                    _custDict[cust.ID] = cust;
                }

                foreach (Product prod in _products)
                {
                    _prodDict[prod.ID] = prod;
                }
                
                // Sort uses the default comparison of Purchase, so the report's row order follows
                // that comparison.
                _itemList.Sort();
            }
            catch (Exception ex)
            {
                Common.DisplayException(ex, "Create Report Data");
            }
        }

        private void BuildLines()
        {
            _sb = new StringBuilder();
            // The header is written outside the try, so it appears even when no purchase row can
            // be built.
            _sb.Append(string.Format(
                "Date,Customer,Total, Total Pre-Tax Adjustments, Total Tax, Total Post-Tax Adjustments, Product, Quantity, Price, Subtotal\r\n"));

            try
            {
                foreach (Purchase item in _itemList)
                {
                    // A customerID that is missing from _custDict makes the indexer throw
                    // KeyNotFoundException; the catch below ends the loop at that point, and
                    // CreateReport still writes the rows made so far.
                    _sb.Append(string.Format(
                    "{0},{1},{2},{3},{4},{5}\r\n",
                    item.createDate.ToShortDateString(),
                    Common.CsvField(_custDict[item.customerID].ToString()),
                    Common.FormatDollarsFull(item.valueTotal),
                    Common.FormatDollarsFull(item.valuePreTaxAdjustments),
                    Common.FormatDollarsFull(item.valueTaxes),
                    Common.FormatDollarsFull(item.valueAdjustments)));

                    foreach (LineItem lineItem in item.items)
                    {

                        // Six empty fields put the product name, quantity, price and subtotal in
                        // the last four of the header's ten columns, under the purchase's summary
                        // row.
                        _sb.Append(string.Format(
                            "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            Common.CsvField(_prodDict[lineItem.productID].name),
                            lineItem.quantity,
                            Common.FormatDollarsFull(lineItem.price),
                            Common.FormatDollarsFull((lineItem.value))));
                    }

                }
            }
            catch (Exception ex)
            {
                Common.DisplayException(ex, "Create Report");
            }

        }

        public void CreateReport(DataFilter filter)
        {
            this.FetchData(filter);
            this.BuildLines();
            Common.WriteTextFile(_fileName, _sb.ToString());
            Common.ExecuteFile(_fileName);
        }
        public string description
        {
            get
            {
                return _description;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
        }
    }
}
