/*
 * Builds a CSV listing of the purchases that a DataFilter selects, writes it to _fileName and
 * opens it. CreateReport fetches the list into _itemList, BuildLines turns that list into text in
 * _sb, and only then is the file written and executed. Each purchase gives a summary row under a
 * header, then rows for its adjustments, its taxes and its line items' adjustments, then a blank
 * line. Errors in fetching or building are shown through Common.DisplayException and are not
 * thrown, so a failed fetch leaves the previous list in place and that list is what gets reported.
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
    public class BluebirdPurchaseReport : IReport
    {
        /// <summary>
        /// PurchaseReport1 uses the same file name, so running either report overwrites the other's
        /// output.
        /// </summary>
        private const string _fileName = "PurchaseReport1.csv";
        private const string _description = "This report gives a simple listing of purchases in the format expected by the Bluebird Outfitters.";
        private const string _name = "Purchase Report (Bluebird)";

        List<Purchase> _itemList = new List<Purchase>();

        private const char Delim = ',';

        StringBuilder _sb = new StringBuilder();

        /// <summary>
        /// Fetching here replaces _itemList, and CreateReport fetches again, so the count and the
        /// report each reflect the data at the time of their own call.
        /// </summary>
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
                _itemList = DataManager.GetPurchaseList(filter);
            }
            catch (Exception e)
            {
                Common.DisplayException(e, "Create Report Data");
            }
        }

        // Description,Type,Parameter,Interpretation,Amount
        private void BuildLines()
        {
            // A new builder on each call keeps a second CreateReport from appending to the first
            // report's text.
            _sb = new StringBuilder();

            try
            {
                bool needsWriteHeader = true;

                foreach (Purchase p in _itemList)
                {
                    List<Adjustment> adjustments = p.GetAdjustments();

                    // The flag is true at the start of every purchase, so this summary header is
                    // repeated before each purchase.
                    if (needsWriteHeader)
                    {
                        _sb.Append(String.Format("Date,Total,Base Price,Items,Pre-Tax Adjustments,Post-Tax Adjustments\r\n"));
                    }
                    _sb.Append(String.Format("{0},{1},{2},{3},{4},{5}\r\n",
                        p.createDate.ToShortDateString(),
                        Common.FormatDollarsFull(p.valueTotal),
                        Common.FormatDollarsFull(p.GetBaseValue()),
                        Common.FormatDollarsFull(p.valueProducts),
                        Common.FormatDollarsFull(p.valuePreTaxAdjustments),
                        Common.FormatDollarsFull(p.valueAdjustments)));
                    // Setting the flag here means only the first nonempty block of adjustments,
                    // taxes or item adjustments gets a header line; that block then sets the flag
                    // to false, so any later blocks follow under its header.
                    needsWriteHeader = true;

                    if (adjustments.Count > 0)
                    {
                        if (needsWriteHeader)
                        {
                            _sb.Append(String.Format("Description,Type,Parameter,Interpretation,Adjustment Amount\r\n"));
                        }
                        foreach (Adjustment a in adjustments)
                        {
                            // The sign is written ahead of the formatted absolute value, so a
                            // value of -2.5 gives "-" followed by the formatting of 2.5.
                            _sb.Append(String.Format("{0},{1},{2},{3},{4}\r\n",
                                Common.CsvField(a.description), a.typeText, a.parameterText, Common.CsvField(a.interpretation), (a.value >= 0 ? "" : "-") + Common.FormatDollarsFull(Math.Abs(a.value))));
                        }
                        needsWriteHeader = false;
                    }

                    if (p.taxes.Count > 0)
                    {
                        if (needsWriteHeader)
                        {
                            _sb.Append(String.Format("Description,Type,Parameter,Interpretation,Tax Amount\r\n"));
                        }
                        foreach (Adjustment a in p.taxes)
                        {
                            _sb.Append(String.Format("{0},{1},{2},{3},{4}\r\n",
                                Common.CsvField(a.description), a.typeText, a.parameterText, Common.CsvField(a.interpretation), (a.value>=0?"":"-") + Common.FormatDollarsFull(Math.Abs(a.value))));
                        }
                        needsWriteHeader = false;
                    }

                    foreach (LineItem item in p.items)
                    {
                        List<Adjustment> itemAdjs = item.GetAdjustments();

                        if (itemAdjs.Count > 0)
                        {
                            if (needsWriteHeader)
                            {
                                _sb.Append(String.Format("Description,Type,Parameter,Interpretation,Item Amount\r\n"));
                            }
                            foreach (Adjustment adj in itemAdjs)
                            {
                                // Unlike the two blocks above, the amount here is "$" plus
                                // FormatDollarsCommas of the signed value, passed through
                                // CsvField.
                                _sb.Append(String.Format("{0},{1},{2},{3},{4}\r\n",
                                    Common.CsvField(adj.description),
                                    adj.typeText,
                                    adj.parameterText,
                                    Common.CsvField(adj.interpretation),
                                    Common.CsvField("$" + Common.FormatDollarsCommas(adj.value))));
                            }
                            needsWriteHeader = false;
                        }
                    }
                    // The blank line separates purchases, and resetting the flag makes the next
                    // purchase start with headers again.
                    _sb.Append("\r\n");
                    needsWriteHeader = true;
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
