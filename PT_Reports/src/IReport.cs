/*
 * Defines what each report supplies: a record count and generation for a filter, plus display
 * text.
 */
using PT_Serialization;

namespace PT_Reports
{
    public interface IReport
    {
        uint GetRecordCount(DataFilter filter);
        void CreateReport(DataFilter filter);
        string description { get; }
        string name { get; }
        string type { get; }

        string ToString();
    }

  
}
