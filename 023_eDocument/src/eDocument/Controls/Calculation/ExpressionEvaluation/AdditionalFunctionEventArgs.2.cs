using System.Xml.Serialization;
using System.Linq.Dynamic;
using System.Web.Hosting;
using eDocument.Controls.DataSources;
using eDocument.Util;
using eDocument.Util.PostSharp;
using eDocument.Util.Validation;
using eDocument.Controls.FieldRelations;
using eDocument.React.Intefaces;
using eDocument.Core.Model.Context;
using eDocument.Core;
using eDocument.Core.PrefillExecution;

namespace eDocument.Controls.Calculation.ExpressionEvaluation
{
        /// <summary>
        /// Signature for handlers that supply extra functions while an expression is being
        /// evaluated.
        /// </summary>
        public delegate void AdditionalFunctionEventHandler(object sender, AdditionalFunctionEventArgs e);
}
