/*
 * Reports, as the action's success message, the value of a named drop-down field for each row of a
 * named section group, written as one line per row.
 */
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using System;
using System.Text;
using System.Threading.Tasks;

namespace eDocument.Examples.Actions
{
    [Action(typeof(XmlResponseItem), IsSendAction = true)]
    public class SectionGroupTestAction : IAction
    {
        public Task<Result> Execute(IActionContext context)
        {
            var sectionGroup = context.Document.GetFirstSectionWithName("New_SectionGroup") as SectionGroup;
            var field = sectionGroup.GetFieldWithName("Nedtrekksliste");
            var rows = sectionGroup.GetGroupRows(context.CoreModel, null);
            var sb = new StringBuilder();

            foreach (var row in rows)
            {
                // Wrapping the row in a FieldIdentificator tells GetStringValue which row's
                // instance of the shared field definition to read.
                var fieldidentifictionator = new FieldIdentificator(row);
                var value = field.GetStringValue(context.CoreModel, fieldidentifictionator);
                // Each line has the form "<row>.drop = <value> - ", and AppendLine ends it with a
                // line break.
                sb.AppendLine(row + ".drop = " + value + " - ");
            }

            return Task.FromResult(Result.Success(sb.ToString()));
        }
    }
}
