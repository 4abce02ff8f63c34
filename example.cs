/*
 * Opens the workbook named by the first argument for writing, fetches each later argument as a row
 * index on its first worksheet, then prints the row count and the row indexes.
 */
#:project src/Dial.ExcelLibrary.csproj
using Dial.ExcelLibrary.Modeling;
using Dial.ExcelLibrary.RowOperating;
using DocumentFormat.OpenXml.Packaging;

using var document = SpreadsheetDocument.Open(args[0], true);
var model = new ExcelLibraryModel { CurrentWorksheet = document.WorkbookPart!.WorksheetParts.First().Worksheet! };
var rowOperator = new RowOperator();
foreach (var rowIndex in args.Skip(1))
{
    // uint.Parse throws on negative or non-numeric arguments.
    rowOperator.FetchRow(model, uint.Parse(rowIndex));
}

Console.WriteLine(rowOperator.GetRowsCount(model));
Console.WriteLine(string.Join(" ", rowOperator.FetchRows(model)!.Select(row => row.RowIndex)));
