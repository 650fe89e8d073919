using System.Web.UI.WebControls;
using eDocument.Controls.Calculation.ExpressionEvaluation;
using eDocument.Controls.DataSources;
using eDocument.Controls.Navigation.NavigationRules;
using eDocument.Controls.Navigation.NavigationTargetResolver;
using eDocument.Controls.Resources;
using eDocument.DOM;
using eDocument.DOM.Sequences;
using eDocument.DOM.Validation;
using eDocument.Util.Validation;
using eDocument.Core;
using eDocument.Core.Identity;
using eDocument.Core.RelationEngine;
using eDocument.Core.PropertyLayer;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents a <see cref="Field" />
        /// </summary>
        public interface IField
        {
            /// <summary>
            /// The Section that owns this field.
            /// </summary>
            Section Parent { get; set; }
            string Id { get; set; }
            /// <summary>
            /// An internal identifier kept apart from Id.
            /// </summary>
            string InnerGuid { get; set; }
        }
}
