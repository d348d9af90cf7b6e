/*
 * Builds a sales breakdown directly in a live Excel workbook through COM interop. FetchData loads
 * the filtered, sorted purchases and indexes customers and products by ID. CreateReport then
 * starts Excel and writes, in order, a two-line title, a header row, one block of rows per
 * purchase, and a closing summary whose cells hold SUM formulas over the purchase rows. CellAt
 * converts numeric positions into A1-style addresses for get_Range, and GetDateString turns the
 * filter's date range into the subtitle. GetRecordCount does the same fetch only to count
 * purchases.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using PT_DataManager;
using PT_Common;
using PT_Serialization;
using System.Reflection;

namespace PT_Reports
{
    public class SalesReport : IReport
    {
        private const string _fileName = "SalesReport.csv";
        private const string _description = "This report gives a detailed breakdown of purchases made for the time period.\n\nIt is specifically designed to be used with Excel.\n";
        private const string _name = "Sales Report (Excel)";

        List<Purchase> _itemList = new List<Purchase>();
        List<Product> _products;
        List<Customer> _customers;
        /// <summary>
        /// ID lookups rebuilt by FetchData. _prodDict supplies the product names written on the
        /// item rows.
        /// </summary>
        Dictionary<uint, Customer> _custDict = new Dictionary<uint, Customer>();
        Dictionary<uint, Product> _prodDict = new Dictionary<uint, Product>();

        /// <summary>
        /// Sheet positions are 1-based, as Excel's Cells indexer expects. MAX_COL is the ninth
        /// column, matching the nine header labels written in CreateReport.
        /// </summary>
        const uint FIRST_ROW = 1;
        const uint FIRST_COL = 1;
        const uint MAX_COL = 9;
        
        public uint GetRecordCount(DataFilter filter)
        {
            FetchData(filter);
            return (uint)_itemList.Count;
        }

        public string type
        {
            get { return "xls"; }
        }

        public override string ToString()
        {
            return SalesReport._name;
        }

        private void FetchData(DataFilter filter)
        {
            try
            {
                // If this call throws, _itemList keeps the purchases from the previous fetch, and
                // the error is only displayed.
                _itemList = DataManager.GetPurchaseList(filter);
                _customers = DataManager.GetCustomerList();
                _products = DataManager.GetProductList();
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
                _itemList.Sort();
            }
            catch (Exception e)
            {
                Common.DisplayException(e, "Create Report Data");
            }
        }

        private void BuildLines(Excel.Worksheet sheet, uint startRow, uint startCol)
        {
        }

        /// <summary>
        /// Converts a 1-based row and column into an A1-style address. Columns below 26 map to one
        /// letter: for example, row 5 and column 3 give letters[2], which is C, so the result is
        /// C5. MAX_COL 9 gives I.
        /// </summary>
        private string CellAt(uint row, uint col)
        {
            string ret;
            string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            if (col < 26)
            {
                ret = String.Format("{0}{1}", letters[((int)col) - 1], row);
            }
            else
            {
                ret = String.Format("{0}{1}{2}", letters[((int)col / 26) - 1], letters[((int)col % 26)], row);
            }

            return ret;
        }

        /// <summary>
        /// Both arrays are indexed by DateTime.Month - 1, because Month runs from 1 to 12.
        /// </summary>
        string[] _monthNames = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        string[] _longMonthNames = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        /// <summary>
        /// Produces the subtitle for the filter's date range, using the shortest form that fits. It
        /// gives All Dates when date filtering is off, the full month name and year when the range
        /// covers exactly one calendar month, a single short date when start and end fall on the
        /// same day, and otherwise a start-to-end span with short month names.
        /// </summary>
        private string GetDateString(DataFilter filter)
        {
            string str = "";

            if (filter.filterByDate == false)
            {
                str = "All Dates";
            }
            else if ((filter.startDate.Day == 1) &&
                (filter.endDate.Day == DateTime.DaysInMonth(filter.endDate.Year, filter.endDate.Month)) &&
                (filter.startDate.Month == filter.endDate.Month) &&
                (filter.startDate.Year == filter.endDate.Year))
            {
                // In the whole-month case, the start is the 1st and the end is the last day of the
                // same month. DateTime.DaysInMonth handles months of any length, including
                // February in leap years. The leading apostrophe makes Excel keep the text as
                // typed instead of converting it to a date.
                str = String.Format("'{0} {1}", _longMonthNames[filter.startDate.Month - 1], filter.startDate.Year);
            }
            else if (filter.startDate.Day == filter.endDate.Day &&
                filter.startDate.Month == filter.endDate.Month &&
                filter.startDate.Year == filter.endDate.Year)
            {
                // Only day, month and year are compared, so any time of day on the two dates is
                // ignored.
                str = String.Format("'{0} {1}, {2}", _monthNames[filter.startDate.Month - 1], filter.startDate.Day, filter.startDate.Year);
            }
            else
            {
                str = String.Format("'{0} {1}, {2} - {3} {4}, {5}",
                    _monthNames[filter.startDate.Month - 1], filter.startDate.Day, filter.startDate.Year,
                    _monthNames[filter.endDate.Month - 1], filter.endDate.Day, filter.endDate.Year);
            }
            return str;
        }

        public void CreateReport(DataFilter filter)
        {
            // FetchData must run first, because the loops below read _itemList and _prodDict.
            FetchData(filter);

            Excel.Application excel = null;
            Excel.Workbook wb = null;
            Excel.Worksheet sheet = null;
            Excel.Range range = null;
            uint row = FIRST_ROW;
            uint col = FIRST_COL;

            try
            {
                // Start Excel and get Application object.
                excel = new Excel.ApplicationClass();
                // Excel stays visible while the sheet is filled, but Interactive is off so user
                // input cannot interfere. The finally block turns input back on even when an error
                // occurs.
                excel.Visible = true;
                excel.Interactive = false;
                // Missing.Value is COM's marker for an omitted argument, so Excel adds a workbook
                // from its default template.
                wb = excel.Workbooks.Add(Missing.Value);
                sheet = (Excel.Worksheet)wb.ActiveSheet;

                range = sheet.get_Range(CellAt(FIRST_ROW, FIRST_COL), CellAt(FIRST_ROW, MAX_COL));
                // Merge(true) merges across within each row of the range rather than into one
                // block.
                range.Cells.Merge(true);
                range.Font.Size = 18;
                range.Font.Bold = true;
                range.Value2 = "Sales Report";
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                range = sheet.get_Range(CellAt(2, FIRST_COL), CellAt(2, MAX_COL));
                range.Cells.Merge(true);
                range.Font.Size = 14;
                range.Font.Bold = true;
                range.Value2 = GetDateString(filter);
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                // Rows 3 and 4 are left empty, and the column header starts on row 5.
                row = 5;
                col = FIRST_COL;
                sheet.Cells[row, col++] = "Date";
                sheet.Cells[row, col++] = "Product";
                sheet.Cells[row, col++] = "Quantity";
                sheet.Cells[row, col++] = "Price";
                sheet.Cells[row, col++] = "Pre-Tax Adj.";
                sheet.Cells[row, col++] = "Subtotal";
                sheet.Cells[row, col++] = "Taxes";
                sheet.Cells[row, col++] = "Post-Tax Adj.";
                sheet.Cells[row, col++] = "Total";

                // After the last header label, col is one past it, so col - 1 is the ninth column.
                range = sheet.get_Range(CellAt(row, FIRST_COL), CellAt(row, col - 1));
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Font.Bold = true;
                row += 1;
                col = FIRST_COL;
                uint colStart = col;

                bool addColorIndex = true;
                foreach (Purchase pur in _itemList)
                {
                    col = colStart;
                    // The date shares its row with the first line item of the purchase.
                    sheet.Cells[row, col] = String.Format("{0}-{1}", pur.createDate.Day, _monthNames[pur.createDate.Month - 1]);
                    foreach (LineItem item in pur.items)
                    {
                        // Item rows fill columns 2 to 4: Product, Quantity and Price. After an
                        // item is written, col is left at 5, which is where the totals row begins.
                        col = colStart + 1;
                        // A productID missing from _prodDict throws, which stops the whole report
                        // through the catch below.
                        sheet.Cells[row, col++] = _prodDict[item.productID].ToString();
                        sheet.Cells[row, col++] = item.quantity;
                        sheet.Cells[row, col++] = Common.FormatDollars(item.price);
                        row++;
                    }
                    pur.CalculateValue();
                    sheet.Cells[row, col++] = Common.FormatDollars(pur.valuePreTaxAdjustments);
                    sheet.Cells[row, col++] = Common.FormatDollars(pur.valueProducts);
                    sheet.Cells[row, col++] = Common.FormatDollars(pur.valueTaxes);
                    sheet.Cells[row, col++] = Common.FormatDollars(pur.valueAdjustments);
                    sheet.Cells[row, col++] = Common.FormatDollars(pur.valueTotal);
                    // The shading and thin border cover the totals row from column 1 through the
                    // Total column. The label Totals is then written into the first cell of that
                    // row.
                    range = sheet.get_Range(CellAt(row, FIRST_COL), CellAt(row, col - 1));
                    range.Interior.Color = 10092543;
                    col = colStart;
                    sheet.Cells[row, col] = "Totals";
                    range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                    addColorIndex = !addColorIndex;
                    row++;
                }
                // This is the row just past the last totals row. The summary block is placed two
                // rows below it.
                uint lastItemRow = row;

                // AutoFit runs before the summary rows are written, so their long labels in column
                // A do not widen it. The range reaches ten rows past the data.
                range = sheet.get_Range(CellAt(FIRST_ROW, FIRST_COL), CellAt(row + 10, MAX_COL));
                range.Columns.AutoFit();

                row = lastItemRow + 2;
                // The summary starts at column 5, Pre-Tax Adj., and moves one column right per
                // line. Each total therefore sits under the column it sums, and the five lines end
                // at column 9.
                col = 5;

                sheet.Cells[row++, FIRST_COL] = "Total Pre-Tax Adjustments";
                range = sheet.get_Range(CellAt(row - 1, col), CellAt(row - 1, col));
                // Each SUM covers its column from row 1 to lastItemRow. For example, column 5 with
                // lastItemRow 20 gives =SUM(E1:E20). SUM ignores the text in the title and header
                // cells.
                range.Formula = String.Format("=SUM({0}:{1})", CellAt(FIRST_ROW, col), CellAt(lastItemRow, col));
                // The formula cell is given a dollar format with thousands separators and two
                // decimals.
                range.NumberFormat = "$#,##0.00";
                // The thick border and shading run from the label in column A to the formula cell.
                range = sheet.get_Range(CellAt(row - 1, FIRST_COL), CellAt(row - 1, col));
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Interior.Color = 10092543;
                col++;

                // The next four lines repeat the same pattern, each one column further to the
                // right.
                sheet.Cells[row++, FIRST_COL] = "Total Sales";
                range = sheet.get_Range(CellAt(row - 1, col), CellAt(row - 1, col));
                range.Formula = String.Format("=SUM({0}:{1})", CellAt(FIRST_ROW, col), CellAt(lastItemRow, col));
                range.NumberFormat = "$#,##0.00";
                range = sheet.get_Range(CellAt(row - 1, FIRST_COL), CellAt(row - 1, col));
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Interior.Color = 10092543;
                col++;

                sheet.Cells[row++, FIRST_COL] = "Total Taxes Collected";
                range = sheet.get_Range(CellAt(row - 1, col), CellAt(row - 1, col));
                range.Formula = String.Format("=SUM({0}:{1})", CellAt(FIRST_ROW, col), CellAt(lastItemRow, col));
                range.NumberFormat = "$#,##0.00";
                range = sheet.get_Range(CellAt(row - 1, FIRST_COL), CellAt(row - 1, col));
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Interior.Color = 10092543;
                col++;

                sheet.Cells[row++, FIRST_COL] = "Total Post Tax Adjustments";
                range = sheet.get_Range(CellAt(row - 1, col), CellAt(row - 1, col));
                range.Formula = String.Format("=SUM({0}:{1})", CellAt(FIRST_ROW, col), CellAt(lastItemRow, col));
                range.NumberFormat = "$#,##0.00";
                range = sheet.get_Range(CellAt(row - 1, FIRST_COL), CellAt(row - 1, col));
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Interior.Color = 10092543;
                col++;

                // The last summary line sums column 9, Total.
                sheet.Cells[row++, FIRST_COL] = "Total Amount Collected";
                range = sheet.get_Range(CellAt(row - 1, col), CellAt(row - 1, col));
                range.Formula = String.Format("=SUM({0}:{1})", CellAt(FIRST_ROW, col), CellAt(lastItemRow, col));
                range.NumberFormat = "$#,##0.00";
                range = sheet.get_Range(CellAt(row - 1, FIRST_COL), CellAt(row - 1, col));
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Interior.Color = 10092543;
                col++;
            }
            catch (Exception e)
            {
                // Errors are shown rather than rethrown, and Excel stays open with whatever was
                // already written.
                Common.DisplayException(e, "Creating Report");
            }
            finally
            {
                if (excel != null)
                {
                    excel.Interactive = true;
                }
            }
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
