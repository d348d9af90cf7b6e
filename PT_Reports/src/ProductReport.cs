/*
 * Builds a CSV of the products that appear in the line items of the purchases passing the filter,
 * listing each product once with its current stored values. FetchData gathers unique product IDs
 * across all filtered purchases, loads each product, and sorts them. BuildLines turns that list
 * into rows in _sb, and CreateReport writes and opens the file. GetRecordCount runs the same
 * fetch, so its count equals the number of rows the report would have.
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
    class ProductReport: IReport
    {
        /// <summary>
        /// Distinct products from the last fetch, read by both GetRecordCount and BuildLines.
        /// </summary>
        private List<Product> _itemList = new List<Product>();
        private const string _fileName = "ProductReport.csv";
        private const string _description = "This report lists the details for all products which were in the purchases that pass the data filters.  " + "\n\nThe data used in the report will be the most recent values for the products; the sale/stock price at the time of the actual purchase may be different from the reported value. " + "\n\nThe format will be a Comma Separated Variable file (.csv) and Purchase Tracker will open it with the default application on your computer once the report is generated. " + "\n\nIf you have Excel on your computer, this should be the default application to view the report.";

        private const string _name = "Product Report";
        

        /// <summary>
        /// Recreated per BuildLines call.
        /// </summary>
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
                // Keyed by productID so each product is loaded and listed once; for example,
                // purchases holding products 5, 7 and 5 again give two GetProduct calls and two
                // rows.
                Dictionary<uint, Product> tempList = new Dictionary<uint, Product>();

                List<Purchase> allPurchases=DataManager.GetPurchaseList(filter);
                // Cleared only after GetPurchaseList returns, so if that call throws, the previous
                // list is kept.
                _itemList.Clear();

                foreach (Purchase item in allPurchases)
                {
                    foreach (LineItem itm in item.items)
                    {
                        if (!tempList.ContainsKey(itm.productID))
                        {
                            tempList[itm.productID] = DataManager.GetProduct(itm.productID);
                        }
                    }
                }

                // Dictionary order carries no meaning here; the Sort below sets the row order.
                foreach (uint eachKey in tempList.Keys)
                {
                    _itemList.Add(tempList[eachKey]);
                }

                

                // Uses the default comparison of Product.
                _itemList.Sort();
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so CreateReport still writes
                // whatever rows were collected.
                Common.DisplayException(ex, "Create Report Data");
            }
        }

        private void BuildLines()
        {
            _sb = new StringBuilder();
            // Seven header columns match the seven placeholders in each row.
            _sb.Append(string.Format(
                "Name,Part No.,Sale Price,Stock Price,Stock Level, Stock Level Min, Notes\r\n"));

            foreach (Product item in _itemList)
            {

                // Prices go through Common.FormatDollars, text fields through Common.CsvField, and
                // stock levels are written as plain numbers.
                _sb.Append(string.Format(
                    "{0},{1},{2},{3},{4},{5},{6}\r\n",
                    Common.CsvField(item.name),
                    Common.CsvField(item.partNo),
                    Common.FormatDollars(item.salePrice),
                    Common.FormatDollars(item.stockPrice),
                    item.stockLevel,
                    item.stockLevelMin,
                    Common.CsvField(item.notes)));
            }
        }

        /// <summary>
        /// FetchData must run before BuildLines, and the file is opened only after it is written.
        /// </summary>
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
