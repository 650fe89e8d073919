using System;
using eDocument.DOM;
using eDocument.Core;
using eDocument.Core.Model;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents an input element in a HTML Form
        /// </summary>
        public interface IInput : IXMLDataSerializable, IXSDefinable, INameable, IClearable, IPathContained, ICoreModelField, IFocusable
        {
            #region Properties
            /// <summary>
            /// The name of the element specified in the Form Template
            /// </summary>
            string PdfKey { get; }
            /// <summary>
            /// When true the field is left out of the summary page.
            /// </summary>
            bool HideOnSummaryPage { get; }
            /// <summary>
            /// The caption used on the summary page in place of the normal one.
            /// </summary>
            string SummaryPageCaption { get; }
            #endregion
        }
}
