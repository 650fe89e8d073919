/*
 * Restricts Web API's assembly lookup, used for controller discovery, to the one assembly passed
 * in. Each call returns a new one-element array.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using System.Web.Http.Dispatcher;

#endregion

namespace eDocument.Core.Web
{
    public class AssemblyResolver : IAssembliesResolver
    {
        private readonly Assembly _assembly;

        public AssemblyResolver(Assembly assembly)
        {
            _assembly = assembly;
        }

        public ICollection<Assembly> GetAssemblies()
        {
            return new Assembly[] {_assembly};
        }
    }
}
