/*
 * Checks the row operator against a worksheet holding rows 2 and 7: lookup by index, ordered
 * insertion of missing rows, listing and counting.
 */
using System.Linq;
using Dial.ExcelLibrary.Modeling;
using Dial.ExcelLibrary.RowOperating;
using Dial.ExcelLibrary.RowOperating.Abstractions;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace Dial.ExcelLibrary.Tests
{
    public class RowOperatorTests
    {
        private readonly IRowOperator rowOperator = new RowOperator();
        /// <summary>
        /// xUnit builds a fresh instance per test, so rows inserted in one test never reach the
        /// other.
        /// </summary>
        private readonly ExcelLibraryModel model = new ExcelLibraryModel
        {
            CurrentWorksheet = new Worksheet(new SheetData(new Row { RowIndex = 2 }, new Row { RowIndex = 7 }))
        };

        [Fact]
        public void FetchRowGivesExistingRowOrInsertsInAscendingOrder()
        {
            // Row 7 is captured first so the fetch can be checked for identity, not just for an
            // equal index.
            var seventh = this.model.CurrentWorksheet.Descendants<Row>().Last();

            Assert.Same(seventh, this.rowOperator.FetchRow(this.model, 7));
            // Row 5 lands between 2 and 7 and row 1 before 2, giving 1, 2, 5, 7.
            this.rowOperator.FetchRow(this.model, 5);
            this.rowOperator.FetchRow(this.model, 1);
            Assert.Equal(new uint[] { 1, 2, 5, 7 }, this.model.CurrentWorksheet.Descendants<Row>().Select(row => row.RowIndex!.Value));
        }

        [Fact]
        public void FetchRowsListsRowsAndCountsThem()
        {
            Assert.Equal(new uint[] { 2, 7 }, this.rowOperator.FetchRows(this.model)!.Select(row => row.RowIndex!.Value));
            Assert.Equal(2, this.rowOperator.GetRowsCount(this.model));
            Assert.Null(this.rowOperator.FetchRows(new ExcelLibraryModel { CurrentWorksheet = new Worksheet() }));
        }
    }
}
