/*
 * Downloads JSON from the absolute http or https address in the "url" query parameter and writes
 * it back as XML, after an authorization check that redirects refused callers.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace eDocument.Server.Administrator
{
public class JsonToXml : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Authorizor.IsAuthorized(false, false))
        {
            Response.Redirect("~/Forbidden.aspx");
        }
        var url = Request.QueryString["url"];
        if(String.IsNullOrWhiteSpace(url))
            throw new Exception("Missing queryparam 'url'.");
        Uri uri;
        if (!Uri.TryCreate(url, UriKind.Absolute, out uri) ||
            (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
            throw new Exception("Queryparam 'url' must be an absolute http or https address.");
        var client = new WebClient();
        var json = client.DownloadString(uri);
        // The "root" name gives the XML one top-level element even when the JSON holds several
        // properties.
        XDocument doc = JsonConvert.DeserializeXNode(json, "root");      
        // Clear discards buffered page output so only the XML is sent.
        Response.Clear();
        Response.ContentType = "application/xml";
        Response.Write(doc.ToString());
    }
}
}
