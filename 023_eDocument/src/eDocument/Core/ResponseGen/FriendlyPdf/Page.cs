/*
 * Page holds a caption and an untyped list of PageTableRow objects, each holding an untyped list
 * of items. A new Page starts with empty lists, column 0 and LastYPos -1.
 */
using System;
using System.Collections;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    internal sealed class Page
    {
        public String PageCaption {get; set; }
        public ArrayList PageTableRows { get; set; }

        public int LastUsedColumn { get; set; }
        public int LastYPos { get; set; }
        public String LastHorizontalGroupId { get; set; }
        public int ColumnsLeft { get; set; }
        public bool ForceNewPDFPage { get; set; }

        public Page()
        {
            PageTableRows = new ArrayList();

            LastUsedColumn = 0;
            // The value -1 differs from the int default of 0 that ColumnsLeft keeps.
            LastYPos = -1;
        }
    }

    internal class PageTableRow
    {
        public System.Collections.ArrayList PageTableRowItems { get; set; }

        public PageTableRow()
        {
            PageTableRowItems = new ArrayList();
        }
    }
}
