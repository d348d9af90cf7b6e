/*
 * Builds a CSV listing of every adjustment that DataManager.GetAdjustmentList returns, sorted, and
 * opens the written file. CreateReport runs FetchData, then BuildLines, then writes and opens the
 * file, while GetRecordCount runs only FetchData and returns the count. Both methods refill the
 * same _itemList field, and BuildLines rebuilds _sb from that list, so the steps must run in that
 * order.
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
    class BaseAdjustmentReport: IReport
    {
        /// <summary>
        /// Holds the rows for the last FetchData call; GetRecordCount and BuildLines both read it.
        /// </summary>
        private List<Adjustment> _itemList = new List<Adjustment>();
        private const string _fileName = "BaseAdjustmentReport.csv";
        private const string _description = "This report lists the details for the adjustments defined in Purchase Tracker. " + "\n\nThese are the default set, and not specifically modified ones used in purchases. " + "\n\nThe format will be a Comma Separated Variable file (.csv) and Purchase Tracker will open it with the default application on your computer once the report is generated. " + "\n\nIf you have Excel on your computer, this should be the default application to view the report.";

        private const string _name = "Base Adjustment Report";
        

        /// <summary>
        /// Replaced on each BuildLines call so text from an earlier report is not carried into the
        /// next one.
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
                // Emptied first so repeated calls do not add the same adjustments twice.
                _itemList.Clear();

                List<Adjustment> allAdjs = DataManager.GetAdjustmentList();

                foreach (Adjustment item in allAdjs)
                {
                    _itemList.Add(item);
                }
                // Orders rows by the default comparison of Adjustment.
                _itemList.Sort();
            }
            catch (Exception ex)
            {
                // On failure the list keeps whatever was added before the exception, so the report
                // may be partial or empty rather than aborted.
                Common.DisplayException(ex, "Create Report Data");
            }
        }

        private void BuildLines()
        {
            _sb = new StringBuilder();
            _sb.Append(string.Format(
                "Description,Parameter,Type,Interpretation\r\n"));

            foreach (Adjustment item in _itemList)
            {

                // Only description and interpretation pass through Common.CsvField; parameterText
                // and typeText are written unchanged.
                _sb.Append(string.Format(
                    "{0},{1},{2},{3}\r\n",
                    Common.CsvField(item.description),
                    item.parameterText,
                    item.typeText,
                    Common.CsvField(item.interpretation)));
            }
        }

        /// <summary>
        /// BuildLines depends on the list FetchData fills; the file must be written before it can
        /// be opened.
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
