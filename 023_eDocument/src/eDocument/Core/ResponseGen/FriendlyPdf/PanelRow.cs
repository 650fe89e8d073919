/*
 * PanelRow is a content item with the same placement fields as Page, but it keeps its rows in a
 * typed List<PageTableRow>.
 */
using System;
using System.Collections.Generic;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    internal class PanelRow : ContentItem
    {
        public System.Collections.Generic.List<PageTableRow> PageTableRows { get; set; }

        public int LastUsedColumn { get; set; }
        public int LastYPos { get; set; }
        public String LastHorizontalGroupId { get; set; }
        public int ColumnsLeft { get; set; }

        public PanelRow()
        {
            PageTableRows = new System.Collections.Generic.List<PageTableRow>();

            LastUsedColumn = 0;
            // As in Page, LastYPos starts at -1 while ColumnsLeft stays 0.
            LastYPos = -1;
        }
    }
}
