/*
 * LinkLabel subclass with no extra state; it overrides Clone so that copies are LinkedLinkLabel,
 * not LinkLabel.
 */
using eDocument.DOM;
using System;

namespace eDocument.Controls
{
    [Serializable]
    public class LinkedLinkLabel : LinkLabel
    {
        public LinkedLinkLabel() : base()
        {
        }

        public LinkedLinkLabel(ISection parent) : base(parent)
        {
        }

        public override Field Clone()
        {
            var clone = new LinkedLinkLabel();
            CopyTo(clone);
            return clone;
        }
    }
}
