/*
 * Returns the assembly sequence given at construction, unchanged, so callers enumerate exactly
 * what was injected.
 */
#region

using System.Collections.Generic;
using System.Reflection;

#endregion

namespace eDocument.Core.Web
{
    public class AssembliesProvider : IAssembliesProvider
    {
        private readonly IEnumerable<Assembly> _assemblies;

        public AssembliesProvider(IEnumerable<Assembly> assemblies)
        {
            _assemblies = assemblies;
        }

        public IEnumerable<Assembly> GetReferencedAssemblies()
        {
            return _assemblies;
        }
    }
}
