/*
 * Writes a CSV listing each stock transaction that passes a DataFilter, then opens it. FetchData
 * loads the filtered transactions and indexes every product by ID. BuildLines resolves each
 * transaction's product name through that index, so it depends on FetchData having run.
 * CreateReport runs both, writes the text to StockTransactionReport.csv and executes the file.
 * GetRecordCount fetches only to count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PT_Common;
using PT_DataManager;
using PT_Serialization;

namespace PT_Reports
{
    class StockTransactionReport : IReport
    {
        private const string _fileName = "StockTransactionReport.csv";
        private const string _description = "This report lists the details for all stock transactions which pass the data filters.  \n\nThe format will be a Comma Separated Variable file (.csv) and Purchase Tracker will open it with the default application on your computer once the report is generated. \n\nIf you have Excel on your computer, this should be the default application to view the report.";
        private const string _name = "Stock Transaction Report";

        List<StockTransaction> _itemList = new List<StockTransaction>();
        /// <summary>
        /// This map is never cleared. Entries are overwritten by ID, so products from an earlier
        /// fetch stay in it.
        /// </summary>
        Dictionary<UInt32, Product> _productDict = new Dictionary<UInt32, Product>();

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
                // Transactions keep the order DataManager returns them in, because no sort is
                // applied here.
                _itemList = DataManager.GetStockTransactions(filter);
                List<Product> products = DataManager.GetProductList();

                foreach (Product product in products)
                {
                    _productDict[product.ID] = product;
                }
            }
            catch (Exception e)
            {
                // Errors are reported, not rethrown, so CreateReport still builds and writes from
                // whatever was loaded.
                Common.DisplayException(e, "Create Report Data");
            }
        }

        private void BuildLines()
        {
            _sb = new StringBuilder();

            // The header is written before the try, so the file has it even if building the rows
            // fails.
            _sb.Append(String.Format("Date,Product,Quantity,Stock Price,Type,Value\r\n"));

            try
            {
                foreach (StockTransaction trans in _itemList)
                {
                    // A productID absent from _productDict throws. The catch below reports it and
                    // keeps the rows already built, which CreateReport still writes.
                    _sb.Append(String.Format("{0},{1},{2},{3},{4},{5}\r\n",
                        trans.createDate.ToShortDateString(),
                        Common.CsvField(_productDict[trans.productID].name),
                        trans.quantity,
                        Common.FormatDollars(trans.stockPrice),
                        trans.typeText,
                        Common.FormatDollars(trans.value)));
                }
            }
            catch (Exception e)
            {
                Common.DisplayException(e, "Create Report Lines");
            }
        }
       
        public void CreateReport(DataFilter filter)
        {
            FetchData(filter);
            // BuildLines replaces _sb, so each run writes only its own rows.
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
