using System;
using System.Configuration;
using System.IO;
using System.Xml;
using eDocument.Model;

namespace eDocument.Server.Administrator.Xsl
{
    /// <summary>
    /// Creating an XSL transform of the customer: the Xsl row, and its file in the API's Xsl folder
    /// under the row's id (where the server's XslRepository reads it), as the publish wizard does
    /// for a template version's file.
    /// </summary>
    public partial class Create : System.Web.UI.Page
    {
        /// <summary>
        /// Stores the transform read from <paramref name="xsl"/> for the current customer and
        /// returns its id. HasParams is set when the stylesheet declares top-level xsl:param
        /// elements, as the server decides it.
        /// </summary>
        internal static Guid CreateXslt(string name, string comment, Stream xsl)
        {
            byte[] binary;
            using (var buffer = new MemoryStream())
            {
                xsl.CopyTo(buffer);
                binary = buffer.ToArray();
            }

            var document = new XmlDocument();
            using (var reader = new MemoryStream(binary))
            {
                document.Load(reader);
            }
            var namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
            var parameters = document.SelectNodes("xsl:stylesheet/xsl:param", namespaces);

            var row = new global::eDocument.Model.Xsl
            {
                Id = Guid.NewGuid(),
                Name = name,
                Comment = comment,
                CustomerId = SessionData.ConsumerID,
                CreatedOn = DateTime.Now,
                HasParams = parameters != null && parameters.Count > 0
            };

            string folder = ConfigurationManager.AppSettings["eDocument.Api.BaseFolder"] + "\\Xsl\\";
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(folder + row.Id, binary);

            using (var db = new PriroroContext())
            {
                db.Xsl.Add(row);
                db.SaveChanges();
            }
            return row.Id;
        }
    }
}
