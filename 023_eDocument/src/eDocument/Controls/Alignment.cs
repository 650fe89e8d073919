using System;
using System.Drawing.Design;
using System.Xml.Serialization;
using ValueType = eDocument.Controls.DataSources.ValueType;

namespace eDocument.Controls
{
        /// <summary>
        /// Horizontal placement options for a control's content.
        /// </summary>
        public enum Alignment
        {
            Left, Right, Center
        }
}
