/*
 * Delegate signature for handlers that receive the sender and an AdditionalFunctionEventArgs
 * instance.
 */
using System.Xml.Serialization;
using System.Web.Hosting;
using eDocument.Controls.FieldRelations;
using eDocument.Core;
using eDocument.Core.PrefillExecution;

namespace eDocument.Controls.Calculation.ExpressionEvaluation
{
        public delegate void AdditionalFunctionEventHandler(object sender, AdditionalFunctionEventArgs e);
}
