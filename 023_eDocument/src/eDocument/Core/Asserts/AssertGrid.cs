/*
 * Asserts that a DataGrid holds an expected number of row instances in a model, as counted by
 * GetRowInstanceCount; the failure text names the grid and both counts.
 */
using eDocument.Controls;
using eDocument.Core.Model;
using NUnit.Framework;

namespace eDocument.Core.Asserts
{
    public static class AssertGrid
    {
        public static void ContainsRows(DataGrid grid, int expectedRowCount, ICoreModel model)
        {
            int rowCount = grid.GetRowInstanceCount(model);
            Assert.AreEqual(expectedRowCount, rowCount, "Expected grid {0} to contain {1} rows, but was {2}.", grid, expectedRowCount, rowCount);
        }
    }
}
