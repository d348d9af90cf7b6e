/*
 * Keeps a single shared list of available reports. Initialize creates one instance of each report
 * type and adds it through RegisterReport, and callers read the list through the reports property.
 */
using System.Collections.Generic;

namespace PT_Reports
{
    public static class Reports
    {
        static List<IReport> _reports = new List<IReport>();
        
        public static List<IReport> reports
        {
            get { return _reports; }
        }

        public static void RegisterReport(IReport report)
        {
            // There is no duplicate check, so calling Initialize twice lists every report twice.
            _reports.Add(report);
        }
        
        public static void Initialize()
        {
            RegisterReport(new CustomerReport());
            RegisterReport(new ProductReport());
            RegisterReport(new BaseAdjustmentReport());
            RegisterReport(new BaseTaxItemReport());
            RegisterReport(new StockTransactionReport());
            RegisterReport(new PurchaseReport1());
            RegisterReport(new BluebirdPurchaseReport());
            RegisterReport(new PurchaseReport2());
            RegisterReport(new SalesReport());
        }
    }
}
