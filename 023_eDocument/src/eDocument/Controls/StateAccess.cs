/*
 * Read, write or both kinds of access; Read is the zero default value.
 */
using System;
using eDocument.Core;
using System.Web;
using eDocument.Controls.Calculation;
using eDocument.DOM;

namespace eDocument.Controls
{
        public enum StateAccess
        {
            Read, Write, ReadWrite
        }
}
