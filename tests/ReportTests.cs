/*
 * Builds one purchase inside the January filter and one outside it, then runs each registered
 * report and compares the CSV lines it writes. The January purchase has a 10% coupon on its line,
 * a fixed shipping fee and a 10% tax. Every purchase report therefore shows the same figures: two
 * items at $10 make $20, the coupon takes $2 to leave $18, tax adds $1.80 and shipping adds $3,
 * for $22.80. Run checks the record count, then creates the report and reads the named file back
 * from the working folder.
 */
using System;
using System.IO;
using System.Linq;
using PT_DataManager;
using PT_Reports;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class ReportTests : DataTestBase
    {
        /// <summary>
        /// endDate is midnight at the start of the 31st, which is enough because the only purchase
        /// inside it falls on the 10th.
        /// </summary>
        static readonly DataFilter January = new DataFilter { filterByDate = true, startDate = new DateTime(2020, 1, 1), endDate = new DateTime(2020, 1, 31) };
        /// <summary>
        /// Built with ToShortDateString, so the expected lines follow the current culture's date
        /// format.
        /// </summary>
        readonly string _date = new DateTime(2020, 1, 10).ToShortDateString();

        public ReportTests()
        {
            // The report list is static and shared between test instances, so it is filled only
            // once.
            if (Reports.reports.Count == 0)
            {
                Reports.Initialize();
            }
            uint ann = DataManager.AddCustomer(new Customer { firstName = "Ann", lastName = "Lee", phone = "555", address = "1 Main St, Apt 2", email = "ann@example.com" });
            uint bo = DataManager.AddCustomer(NewCustomer("Bo", "Ng"));
            // The name, the address and the notes contain commas, so the expected CSV lines show
            // those fields quoted.
            uint soap = DataManager.AddProduct(new Product { name = "Soap, lavender", salePrice = 4m, stockPrice = 2m, notes = "big, blue" }, 10);
            uint brush = AddProduct("Brush", 3m, 10);
            Adjustment coupon = new Adjustment(Adjustment.ADJUSTMENT_TYPE.DISCOUNT, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 10m, "Coupon");
            Adjustment shipping = new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.FIXED, 3m, "Shipping, by post");
            Adjustment tax = new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 10m, "Sales tax");
            DataManager.AddAdjustment(coupon);
            DataManager.AddAdjustment(shipping);
            DataManager.AddTax(tax);

            Purchase january = NewPurchase(ann, soap);
            january.createDate = new DateTime(2020, 1, 10);
            // Each adjustment is copied into the purchase, which leaves the defined coupon,
            // shipping fee and tax unchanged.
            january.items[0].adjustments.Add(new Adjustment(coupon));
            january.adjustments.Add(new Adjustment(shipping));
            january.taxes.Add(new Adjustment(tax));
            DataManager.AddPurchase(january);
            Purchase february = NewPurchase(bo, brush);
            february.createDate = new DateTime(2020, 2, 5);
            DataManager.AddPurchase(february);
        }

        static string[] Run(string name, DataFilter filter, uint count, string file)
        {
            // Single fails the test if no report, or more than one report, has the given name.
            IReport report = Reports.reports.Single(r => r.name == name);
            Assert.Equal(count, report.GetRecordCount(filter));
            report.CreateReport(filter);
            return File.ReadAllLines(file);
        }

        [Fact]
        public void EveryReportIsRegisteredWithBluebirdAfterPurchaseReport1()
        {
            Assert.Equal(new[] { "Customer Report", "Product Report", "Base Adjustment Report", "Base Tax Item Report", "Stock Transaction Report",
                "Purchase Report 1", "Purchase Report (Bluebird)", "Purchase Report 2", "Sales Report (Excel)" }, Reports.reports.Select(r => r.name));
        }

        [Fact]
        public void CustomerReportListsTheFilteredCustomers()
        {
            string[] lines = Run("Customer Report", January, 1, "CustomerReport.csv");
            // Only the customer who bought within the filter is listed, and the unset city, state
            // and zip fields stay empty.
            Assert.Equal(new[] { "First,Last,Phone,Address,City,State,Zip,E-Mail,Receive E-Mail", "Ann,Lee,555,\"1 Main St, Apt 2\",,,,ann@example.com,True" }, lines);
        }

        [Fact]
        public void ProductReportListsTheProductsSold()
        {
            string[] lines = Run("Product Report", January, 1, "ProductReport.csv");
            // Stock shows 8 because the purchase took 2 of the 10 units.
            Assert.Equal("\"Soap, lavender\",,$4.00,$2.00,8,1,\"big, blue\"", lines[1]);
            Assert.Equal(2, lines.Length);
        }

        [Fact]
        public void BaseAdjustmentAndTaxReportsListTheDefinedItems()
        {
            // The expected counts are those of the defined adjustment and tax items, and the date
            // filter does not reduce them.
            string[] lines = Run("Base Adjustment Report", January, 5, "BaseAdjustmentReport.csv");
            Assert.Contains("\"Shipping, by post\",$ 3,Fee,The subtotal will be increased by $3.00.", lines);
            lines = Run("Base Tax Item Report", January, 2, "BaseTaxItemReport.csv");
            Assert.Contains("Sales tax,10 %,Fee,The subtotal will be increased by 10%.", lines);
        }

        [Fact]
        public void StockTransactionReportListsTheFilteredTransactions()
        {
            string[] lines = Run("Stock Transaction Report", January, 1, "StockTransactionReport.csv");
            // The sale is a movement of -2 units at the stock price of $2.00, giving a value of
            // -$4.00.
            Assert.Equal(new[] { "Date,Product,Quantity,Stock Price,Type,Value", _date + ",\"Soap, lavender\",-2,$2.00,Purchase,-$4.00" }, lines);
        }

        [Fact]
        public void PurchaseReport1ListsPurchasesAndTheirLines()
        {
            string[] lines = Run("Purchase Report 1", January, 1, "PurchaseReport1.csv");
            Assert.Equal(new[] {
                "Date,Customer,Total, Total Pre-Tax Adjustments, Total Tax, Total Post-Tax Adjustments, Product, Quantity, Price, Subtotal",
                _date + ",Ann Lee,$22.80,-$2.00,$1.80,$3.00",
                ",,,,,,\"Soap, lavender\",2,$10.00,$18.00" }, lines);
        }

        [Fact]
        public void BluebirdReportShowsBaseValueAndEveryAdjustment()
        {
            // This report writes to the same file name as Purchase Report 1.
            string[] lines = Run("Purchase Report (Bluebird)", January, 1, "PurchaseReport1.csv");
            Assert.Equal(new[] {
                "Date,Total,Base Price,Items,Pre-Tax Adjustments,Post-Tax Adjustments",
                _date + ",$22.80,$20.00,$18.00,-$2.00,$3.00",
                "Description,Type,Parameter,Interpretation,Adjustment Amount",
                "\"Shipping, by post\",Fee,$ 3,The subtotal will be increased by $3.00.,$3.00",
                "Sales tax,Fee,10 %,The subtotal will be increased by 10%.,$1.80",
                "Coupon,Discount,10 %,The subtotal will be decreased by 10%.,$-2.00",
                "" }, lines);
        }

        [Fact]
        public void PurchaseReport2ListsAllDetails()
        {
            // An empty DataFilter selects both purchases, so the second product's line without a
            // coupon shows 2 × $10 = $20.00.
            string[] lines = Run("Purchase Report 2", new DataFilter(), 2, "PurchaseReport2.csv");
            Assert.Contains("\"Soap, lavender\",2,$10.00,$18.00", lines);
            Assert.Contains(",,,,Coupon,Discount,10 %,The subtotal will be decreased by 10%.,-$2.00", lines);
            Assert.Contains("Tax Item,Type,Parameter,Interpretation,SubTotal", lines);
            Assert.Contains("Brush,2,$10.00,$20.00", lines);
        }

        [Fact]
        public void SalesReportFillsASheetWithLinesTotalsAndSums()
        {
            string[] sheet = Run("Sales Report (Excel)", January, 1, "Book1.csv");
            Assert.Equal("Sales Report,,,,,,,,", sheet[0]);
            // A filter spanning one whole month gives a month label, a single day gives a day
            // label, and any other range gives a from–to label.
            Assert.Equal("'January 2020,,,,,,,,", sheet[1]);
            Assert.Equal("Date,Product,Quantity,Price,Pre-Tax Adj.,Subtotal,Taxes,Post-Tax Adj.,Total", sheet[4]);
            Assert.Equal("10-Jan,\"Soap, lavender\",2,$10.00,,,,,", sheet[5]);
            Assert.Equal("Totals,,,,-$2.00,$18.00,$1.80,$3.00,$22.80", sheet[6]);
            // The summary rows are formulas over the sheet's columns rather than fixed values.
            Assert.Equal("Total Pre-Tax Adjustments,,,,=SUM(E1:E8),,,,", sheet[9]);
            Assert.Equal("Total Amount Collected,,,,,,,,=SUM(I1:I8)", sheet[13]);

            DataFilter day = new DataFilter { filterByDate = true, startDate = new DateTime(2020, 1, 10), endDate = new DateTime(2020, 1, 10, 23, 0, 0) };
            Assert.Equal("\"'Jan 10, 2020\",,,,,,,,", Run("Sales Report (Excel)", day, 1, "Book1.csv")[1]);
            DataFilter range = new DataFilter { filterByDate = true, startDate = new DateTime(2020, 1, 1), endDate = new DateTime(2020, 2, 5) };
            sheet = Run("Sales Report (Excel)", range, 2, "Book1.csv");
            Assert.Equal("\"'Jan 1, 2020 - Feb 5, 2020\",,,,,,,,", sheet[1]);
            // The wider range contains both purchases, and the sheet then holds two Totals rows.
            Assert.Equal(2, sheet.Count(line => line.StartsWith("Totals,")));
        }
    }
}
