using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Model;

namespace eDocument.Core.Web.Internals
{
    /// <summary>
    /// Looks up the XSL set on a destination system for a template.
    /// </summary>
    internal static class XslOnSystemUtil
    {
        /// <summary>
        /// The XSL that is on both the destination system and the template, or null.
        /// </summary>
        public static Xsl GetByDestinationSystemIDAndTemplateID(Guid destinationSystemId, Guid templateId, IDbFactory dbFactory)
        {
            using (var db = dbFactory.CreateDbContext())
            {
                return (from xsl in db.Xsl
                        join onSystem in db.XslOnDestinationSystems on xsl.Id equals onSystem.XslId
                        join onTemplate in db.XslOnTemplates on xsl.Id equals onTemplate.XslId
                        where onSystem.DestinationSystemId == destinationSystemId && onTemplate.TemplateId == templateId
                        select xsl).AsNoTracking().FirstOrDefault();
            }
        }

        public static Xsl GetByDestinationSystemIDAndTemplateID(Guid destinationSystemId, Guid templateId)
        {
            return GetByDestinationSystemIDAndTemplateID(destinationSystemId, templateId, new DefaultDbFactory());
        }
    }
}
