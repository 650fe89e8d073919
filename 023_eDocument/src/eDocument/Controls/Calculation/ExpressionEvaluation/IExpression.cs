/*
 * Contract for an object holding a settable expression string that it evaluates to an untyped
 * result.
 */
using System;
using System.Xml.Serialization;

namespace eDocument.Controls.Calculation.ExpressionEvaluation
{
        public interface IExpression
        {
            string Expression { get; set; }
            Object Evaluate();
        }
}
