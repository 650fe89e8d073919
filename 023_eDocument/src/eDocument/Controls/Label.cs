/*
 * Defines a plain label field with UI type "label" and no validation type. Its display width is
 * estimated from the caption.
 */
using eDocument.DOM;
using eDocument.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace eDocument.Controls
{
    [Serializable]
    public class Label : Field
    {
        public override Field Clone()
        {
            Label to = new Label();
            this.CopyTo(to);
            return to;
        }

        internal override string JsonUiType => "label";
        public override string JsonValidationType => null;

        public int Width
        {
            get
            {
                if (this.Caption != null)
                {
                    // Width is the caption length times the configured font size; for example,
                    // size 12 and caption "Total" give 5 × 12 = 60. A missing setting converts to
                    // 0, and so does the width.
                    int i = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["fieldFontSize"]);
                    int l = this.Caption.Length;
                    return l * i;
                }
                return 0;
            }
        }

        public Label()
        {
            
        }

        public Label(ISection parent) : base(parent)
        {
            
        }
    }
}
