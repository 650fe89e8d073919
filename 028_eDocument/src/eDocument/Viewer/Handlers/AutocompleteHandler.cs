/*
 * Answers an HTTP request for autocomplete suggestions by reading the control id and typed value
 * from the query string, and loading the viewer context through a new ViewerModel. It then finds
 * the Autocomplete control in the current section and writes the items its source returns as JSON.
 */
using Brevity;
using eDocument.Controls;
using eDocument.Viewer.Model;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace eDocument.Viewer.Handlers
{
    public class AutocompleteHandler : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // get Autocomplete control
            string controlGuid = context.Request.QueryString["AutocompleteId"];
            string value = context.Request.QueryString["value"];

            ViewerModel vm = new ViewerModel();
            vm.EnsureViewerContext(false);
            var vc = vm.ViewerContext;

            // If the id matches no field, or the field is not an Autocomplete, the request ends
            // with an empty response body.
            Autocomplete autocompleteControl = vc.Iterator.CurrentSection.GetFieldWithId(controlGuid) as Autocomplete;
            if (autocompleteControl == null)
                return;
            if (autocompleteControl.AutocompleteSource == null)
                return;

            // GetItems is asynchronous, and GetAwaiter().GetResult() blocks this thread until it
            // finishes because ProcessRequest is synchronous. MaxResults, culture and consumer all
            // come from the control and the loaded viewer context.
            IEnumerable<AutocompleteSource.Item> items = autocompleteControl.AutocompleteSource.GetItems(new AutocompleteSource.GetItemsRequest
            {
                Value = value, MaxResults = autocompleteControl.MaxResultRows, Culture = vc.CoreModel.EffectiveUICulture, Customer = vc.ConsumerContext.Consumer
            }).GetAwaiter().GetResult();
            if (items == null)
                return;

            context.Response.ContentType = "text/html";
            context.Response.Write(items.ToJson());
        }

        public bool IsReusable
        {
            get
            {
                // False makes ASP.NET create a new handler for each request instead of reusing one
                // instance.
                return false;
            }
        }
    }
}
