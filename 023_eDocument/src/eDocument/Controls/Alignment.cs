/*
 * Three alignment choices; Left, the first member, is the zero default.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace eDocument.Controls
{
        public enum Alignment
        {
            Left, Right, Center
        }
}
