/*
 * Reads and creates spreadsheet rows in the model's current worksheet through its Open XML
 * SheetData. FetchRow returns the row whose index matches, or else calls InsertNewRow, which adds
 * a new row after the nearest existing row with a lower index, so rows keep ascending index order.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.ExcelLibrary.Modeling;
using Dial.ExcelLibrary.RowOperating.Abstractions;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Dial.ExcelLibrary.RowOperating
{
    public class RowOperator : IRowOperator
    {
        public Row FetchRow(ExcelLibraryModel excelLibraryModel, uint rowIndex)
        {
            var sheetData = excelLibraryModel.CurrentWorksheet.GetFirstChild<SheetData>();
            var rows = sheetData?.Elements<Row>().ToArray();
            var isRowExisting = rows.Any(item => item.RowIndex == rowIndex);

            return isRowExisting ? 
                    rows.First(item => item.RowIndex == rowIndex) : 
                    this.InsertNewRow(sheetData, rowIndex);
        }

        public Row InsertNewRow(SheetData sheetData, uint rowIndex)
        {
            Row? prevRow = null;
            Row newRow = new Row { RowIndex = rowIndex };

            // Scans downward from rowIndex minus one; for index 5 with rows 1 and 3 present, it
            // stops at row 3.
            for (var counter = rowIndex - 1; counter > 0; counter--)
            {
                prevRow = sheetData.Elements<Row>().FirstOrDefault(item => item.RowIndex == counter);
                if (prevRow != null)
                    break;
            }

            // If no lower row exists, prevRow is null and the Open XML SDK puts the new row first
            // in SheetData.
            sheetData.InsertAfter(newRow, prevRow);
            return newRow;
        }

        public IEnumerable<Row>? FetchRows(ExcelLibraryModel excelLibraryModel)
        {
            var sheetData = excelLibraryModel.CurrentWorksheet.GetFirstChild<SheetData>();
            return sheetData?.Elements<Row>().ToArray();
        }

        /// <summary>
        /// Counts the array that FetchRows builds.
        /// </summary>
        public int GetRowsCount(ExcelLibraryModel excelLibraryModel) =>
            this.FetchRows(excelLibraryModel).Count();
    }
}
