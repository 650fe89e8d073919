/*
 * Asserts how many rows a row container yields for a model, counting a null row sequence as zero
 * rows.
 */
using NUnit.Framework;

using System.Linq;
using eDocument.Controls;

using eDocument.Core.Model;

namespace eDocument.Core.Asserts {
	public static class AssertGrid {

		public static void ContainsRows(IRowContainer grid, int expectedRowCount, ICoreModel model) {
			var rows = grid.GetRows(model, null, true);
			var rowCount = rows == null ? 0 : rows.Count();
			Assert.AreEqual(expectedRowCount, rowCount, "Expected grid {0} to contain {1} rows, but was {2}.", grid, expectedRowCount, rowCount);
		}
	}
}
