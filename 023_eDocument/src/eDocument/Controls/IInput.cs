using System;
using eDocument.Controls.DataSources;
using eDocument.Controls.Navigation.NavigationRules;
using eDocument.Controls.Navigation.NavigationTargetResolver;
using eDocument.Controls.Resources;
using eDocument.DOM;
using eDocument.DOM.Sequences;
using eDocument.DOM.Validation;
using eDocument.Util.Validation;
using eDocument.Core;
using eDocument.Core.Model;
using ValueType = eDocument.Controls.DataSources.ValueType;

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
