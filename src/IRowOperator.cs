/*
 * Declares row lookup, insertion, listing and counting against a model's worksheet.
 */
using System.Collections.Generic;
using Dial.ExcelLibrary.Modeling;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Dial.ExcelLibrary.RowOperating.Abstractions
{
    public interface IRowOperator
    {
        Row FetchRow(ExcelLibraryModel excelLibraryModel, uint rowIndex);

        Row InsertNewRow(SheetData sheetData, uint rowIndex);

        /// <summary>
        /// Per the tests, this returns null when the worksheet has no SheetData.
        /// </summary>
        IEnumerable<Row>? FetchRows(ExcelLibraryModel excelLibraryModel);

        int GetRowsCount(ExcelLibraryModel excelLibraryModel);
    }
}
