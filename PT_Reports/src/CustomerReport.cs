/*
 * Produces a CSV list of the distinct customers behind the purchases that pass a DataFilter, with
 * one row per customer. FetchData pulls the filtered purchases, looks up each customer once and
 * sorts the results into _itemList. BuildLines turns that list into text in _sb. CreateReport runs
 * both in that order, writes the file and opens it. GetRecordCount reuses FetchData, so a count
 * costs a full fetch.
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
    public class CustomerReport : IReport
    {
        private const string _fileName = "CustomerReport.csv";
        private const string _description = "This report lists the details for all customers who made purchases that pass the data filters.  \n\nThe format will be a Comma Separated Variable file (.csv) and Purchase Tracker will open it with the default application on your computer once the report is generated. \n\nIf you have Excel on your computer, this should be the default application to view the report.";
        private const string _name = "Customer Report";

        List<Purchase> _purchases;
        /// <summary>
        /// Holds each customer at most once and is rebuilt from scratch on every FetchData call.
        /// </summary>
        List<Customer> _itemList = new List<Customer>();        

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
                _purchases = DataManager.GetPurchaseList(filter);
                // Keyed by customer ID, so a customer with several purchases is fetched and listed
                // once. For example, purchases by customers 7, 3 and 7 give two lookups and two
                // rows.
                Dictionary<UInt32, Customer> dict = new Dictionary<UInt32, Customer>();

                _itemList.Clear();

                foreach (Purchase p in _purchases)
                {
                    if (!dict.ContainsKey(p.customerID))
                    {
                        dict[p.customerID] = DataManager.GetCustomer(p.customerID);
                    }
                }

                foreach (UInt32 id in dict.Keys)
                {
                    _itemList.Add(dict[id]);
                }
                // The order follows Customer's own comparison, not the order of the purchases.
                _itemList.Sort();
            }
            catch (Exception e)
            {
                // Errors are shown, not rethrown, so CreateReport still writes whatever _itemList
                // holds at this point.
                Common.DisplayException(e, "Create Report Data");
            }
        }

        private void BuildLines()
        {
            // A fresh builder per run keeps rows from an earlier report out of this one.
            _sb = new StringBuilder();

            _sb.Append(String.Format("First,Last,Phone,Address,City,State,Zip,E-Mail,Receive E-Mail\r\n"));

            foreach (Customer cust in _itemList)
            {
                // Text fields go through Common.CsvField, while the receive-email value is written
                // with ToString only.
                _sb.Append(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\r\n",
                    Common.CsvField(cust.firstName), Common.CsvField(cust.lastName), Common.CsvField(cust.phone), Common.CsvField(cust.address),
                    Common.CsvField(cust.city), Common.CsvField(cust.state), Common.CsvField(cust.zip), Common.CsvField(cust.email), cust.receiveEmail.ToString()));
            }
        }
        public void CreateReport(DataFilter filter)
        {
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
