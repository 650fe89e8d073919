/*
 * XSL lookup. It loads an XSL file by id as an XmlDocument, finds the Xsl for a destination system
 * and template pair, or lists the ids for a destination system.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eDocument.DOM;
using eDocument.Core.Fluent;
using eDocument.Model;
using eDocument.Integration;
using eDocument.Api.Common;

namespace eDocument.Server.BLL
{
    public interface IXslRepository
    {
        XmlDocument GetXslFileAsXmlDocument(Guid xslId);
        global::eDocument.Model.Xsl GetByDestinationSystemIDAndTemplateID(Guid destinationSystemID, Guid templateID);
        IEnumerable<Guid> GetByDestinationSystemID(Guid requestDestinationSystemId);
    }
}
