using System;
using System.Collections.Generic;

namespace eDocument.Api.Core
{
    /// <summary>
    /// The service instances added to the API at run time (ApiState.AddService), each with the check
    /// that goes with it.
    /// </summary>
    internal class ApiServices
    {
        private readonly List<Tuple<object, Action>> _services = new List<Tuple<object, Action>>();

        public void AddService(object service, Action verify)
        {
            lock (_services)
                _services.Add(new Tuple<object, Action>(service, verify));
        }
    }
}
