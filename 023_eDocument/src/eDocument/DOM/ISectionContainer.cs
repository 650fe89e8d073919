/*
 * A captioned container of sections that can be added or removed; RemoveSection's removeFields
 * flag defaults to true.
 */
using System.Collections.Generic;
using eDocument.Core;

namespace eDocument.DOM
{
    public interface ISectionContainer : IeDocumentCoreObject, ICaptionable
    {
        IEnumerable<Section> Sections { get; }
        void AddSection(Section section);
        void RemoveSection(Section section, bool removeFields = true);
    }
}
