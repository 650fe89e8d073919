using System;
using eDocument.Core;
using eDocument.Controls.DataSources;
using System.Web;
using eDocument.Util;
using eDocument.Controls.Calculation;
using eDocument.DOM;
using ValueType = eDocument.Controls.DataSources.ValueType;

namespace eDocument.Controls
{
        public enum StateAccess
        {
            /// <summary>
            /// Sets whether the state can be read, written, or both.
            /// </summary>
            Read, Write, ReadWrite
        }
}
