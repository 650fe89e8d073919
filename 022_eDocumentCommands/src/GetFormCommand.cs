/*
 * Lists form templates from the server as Form objects, sorted by form id. Each Form holds the
 * form id, name, creation time and template id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "form")]
    [OutputType(typeof(Form))]
    public class GetFormCommand : GetCommand<GetTemplatesRequest, GetTemplatesResponse, GetFormCommand.Form>
    {
        protected override void BeginProcessing()
        {
            InvokeService(Service.GetTemplates, () =>
                {
                    var results = new List<Form>();
                    // A null or empty template array gives an empty list, which the base reports
                    // as a verbose "No objects."
                    if (Response.Templates != null && Response.Templates.Length > 0)
                    {
                        // Sorting here fixes the output order, whatever order the server returned.
                        foreach (var template in Response.Templates.OrderBy(form => form.FormID))
                        {
                            results.Add(new Form
                            {
                                FormId = template.FormID,
                                Name = template.Name,
                                CreatedOn = template.CreatedOn,
                                TemplateId = template.eDocumentTemplateID
                            });
                        }
                    }
                    return results;
                });
        }

        public class Form : IComparable<Form>
        {
            public string FormId
            {
                get; internal set;
            }

            public string Name
            {
                get; internal set;
            }

            public DateTime CreatedOn
            {
                get; internal set;
            }

            public Guid TemplateId
            {
                get; internal set;
            }

            public int CompareTo(Form other)
            {
                // A null other returns -1; otherwise the result is the string comparison of the
                // two FormId values.
                return other == null ? -1 : FormId.CompareTo(other.FormId);
            }
        }
    }
}
