/*
 * Abstracts where a set of referenced assemblies comes from.
 */
using System.Collections.Generic;
using System.Reflection;

namespace eDocument.Core.Web
{
    public interface IAssembliesProvider
    {
        IEnumerable<Assembly> GetReferencedAssemblies();
    }
}
