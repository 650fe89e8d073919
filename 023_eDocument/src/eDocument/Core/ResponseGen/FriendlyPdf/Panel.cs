/*
 * Holds a panel's rows as an initially empty list, plus a row limit that is never read below one.
 */
using System.Collections.Generic;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    internal class Panel : ContentItem
    {
        public List<PanelRow> PanelRows { get; set; }

        private int _maxRows;
        public int MaxRows
        {
            // Zero or negative stored values read back as 1; for example, setting -3 returns 1.
            get
            {
                return _maxRows > 0 ? _maxRows : 1;
            }
            set
            {
                _maxRows = value;
            }
        }

        public Panel()
        {
            PanelRows = new List<PanelRow>();
        }
    }
}
