using System.Collections.Generic;
using belbeVex.Core;

namespace belbeVex.DOM
{
    /// <summary>
    /// Holds pages; by default, removing a page also removes its fields.
    /// </summary>
    public interface ISectionContainer : IbelbeVexCoreObject, ICaptionable
    {
        IEnumerable<Section> Sections { get; }
        void AddSection(Section section);
        void RemoveSection(Section section, bool removeFields = true);
    }
}
