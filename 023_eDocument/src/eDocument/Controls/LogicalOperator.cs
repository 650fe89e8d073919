/*
 * Serializable operators for conditions such as IConditionInput. They cover text tests (contains,
 * starts, ends, regex), equality, ordering, emptiness and true/false checks. Members are numbered
 * in declaration order, so inserting one shifts the value of every member after it.
 */
using System;
using System.Drawing.Design;
using System.Web.UI.Design;
using eDocument.Controls.Calculation;
using eDocument.Controls.Calculation.ExpressionEvaluation;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Web.UI;
using System.Web;
using eDocument.DOM;

namespace eDocument.Controls
{
        [Serializable()]
        public enum LogicalOperator
        {
            /// <summary>
            /// Value zero, so an unset operator reads as Undefined.
            /// </summary>
            Undefined,
            Contains,
            DoesNotContain,
            DoesNotEqual,
            Equals,
            EqualsOrIsAbove,
            EqualsOrIsBelow,
            IsAbove,
            IsBelow,
            IsEmpty,
            IsNotEmpty,
            MatchesReqex,
            True,
            False,
            StartsWith,
            DoesNotStartWith,
            EndsWith,
            DoesNotEndWith,
            DoesNotMatchRegex
        }
}
