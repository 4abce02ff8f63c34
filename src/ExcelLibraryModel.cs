/*
 * Carries the worksheet that every row operation reads and changes.
 */
using DocumentFormat.OpenXml.Spreadsheet;

namespace Dial.ExcelLibrary.Modeling
{
    public class ExcelLibraryModel
    {
        public required Worksheet CurrentWorksheet { get; set; }
    }
}
