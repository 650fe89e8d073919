/*
 * Reads service-provider values from SAML 2.0 metadata files in the web application root, choosing
 * a per-site file by a number taken from the application id. Every property read loads its file
 * again through GetDoc and returns one attribute of the first matching metadata element, so each
 * read sees the file's current contents.
 */
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Xml;

namespace ALDEFEN.MinID.Core
{
    public static class spMeta
    {
        public static string EntityIDFeide { get { return GetAttributeValueFeide("EntityDescriptor", "entityID"); } }
        public static string EntityID { get { return GetAttributeValue("EntityDescriptor", "entityID"); } }
        public static string SingleLogoutService { get { return GetAttributeValue("SingleLogoutService", "Location"); } }
        public static string AssertionConsumerService { get { return GetAttributeValue("AssertionConsumerService", "Location"); } }
        public static string AssertionConsumerServiceFeide { get { return GetAttributeValueFeide("AssertionConsumerService", "Location"); } }

        private static string GetAttributeValueFeide(string nodeName, string attribute)
        {
            // Only the site-specific Feide file is checked here; when it is absent the Feide
            // values are an empty string, with no fallback to the plain file name as GetDoc would
            // otherwise do.
            if (File.Exists(HostingEnvironment.MapPath(string.Format("~/aldefen.feide.spmeta{0}.config", GetSiteId()))) )
            {
                var doc = GetDoc("~/aldefen.feide.spmeta{0}.config");

                var mgr = new XmlNamespaceManager(doc.NameTable);
                mgr.AddNamespace("ns", "urn:oasis:names:tc:SAML:2.0:metadata");
                // The metadata namespace needs a prefix, because an XPath name without one matches
                // only elements that have no namespace.
                var node = doc.SelectSingleNode("//ns:" + nodeName, mgr);
                return node.Attributes[attribute].Value;
            }
            else
                return "";
        }

        private static string GetAttributeValue(string nodeName, string attribute)
        {
            // Falls back to aldefen.minid.spmeta.config when no file for this site id exists.
            var doc = GetDoc("~/aldefen.minid.spmeta{0}.config");

            XmlNamespaceManager mgr = new XmlNamespaceManager(doc.NameTable);
            mgr.AddNamespace("ns", "urn:oasis:names:tc:SAML:2.0:metadata");

            XmlNode node = doc.SelectSingleNode("//ns:" + nodeName, mgr);
            return node.Attributes[attribute].Value;
        }

        /// <summary>
        /// Reads a SAML metadata file, using the filename format provided.
        /// </summary>
        /// <example>
        /// var doc = GetDoc("~/aldefen.minid.spmeta{0}.config");
        /// // doc will now be loaded with ~/aldefen.minid.spmeta777.config or ~/aldefen.minid.spmeta.config if site_id is 777
        /// </example>
        private static XmlDocument GetDoc(string filenameFormat)
        {
            var doc = new XmlDocument();
            var filename = HostingEnvironment.MapPath(string.Format(filenameFormat, GetSiteId()));

            // A null result from MapPath is treated the same as an absent file; when both names
            // fail, the exception lists the site-specific path and the plain path.
            if (filename == null || !File.Exists(filename))
            {
                // if not site specific file exists, try fall back on the non-siteId config
                filename = HostingEnvironment.MapPath(string.Format(filenameFormat, string.Empty));
            }

            if (filename == null || !File.Exists(filename))
            {
                throw new System.Exception(string.Format("Could not find {0} or {1}", string.Format(filenameFormat, GetSiteId()), string.Format(filenameFormat, string.Empty)));
            }

            doc.Load(filename);
            return doc;
        }

        /// <summary>
        /// Extract site_id from application path if it exists, else 0
        /// </summary>
        private static int GetSiteId()
        {
            int site_id = 0;
            try
            {
                // The third non-empty segment of the application id is the site number; for
                // "/a/b/777/c" it is "777". Fewer segments throw and are swallowed, and a
                // non-numeric segment fails TryParse, so both give 0, which makes GetDoc try a
                // "...spmeta0.config" file before the plain one.
                var site = HostingEnvironment.ApplicationID.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries)[2];
                int.TryParse(site, out site_id);
            }
            catch { }
            return site_id;
        }
    }
}
