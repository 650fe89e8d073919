/*
 * Minimal field identity: a parent Section, an Id and an InnerGuid, all settable, shared by
 * ICoreModelField, IRowContainer and IPrefillIntegration.
 */
using System.Web.UI.WebControls;
using eDocument.Controls.Calculation.ExpressionEvaluation;
using eDocument.DOM;
using eDocument.Core;
using eDocument.Core.PropertyLayer;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents a <see cref="Field" />
        /// </summary>
        public interface IField
        {
            Section Parent { get; set; }
            string Id { get; set; }
            string InnerGuid { get; set; }
        }
}
