/*
 * Two GET endpoints extend or release a lock named by an instance id, passing the id to
 * LockHandler.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using eDocument.Api.Filters;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Api.Controllers
{
    public class LockController : ApiController
    {
        [HttpGet]
        [Route("lock/keepAlive")]
        public HttpResponseMessage KeepAlive(Guid instanceId)
        {
            // A true result from LockHandler gives 200 OK; false gives 400 Bad Request.
            if (LockHandler.KeepAlive(instanceId))
                return new HttpResponseMessage(HttpStatusCode.OK);
            return new HttpResponseMessage(HttpStatusCode.BadRequest);
        }

        [HttpGet]
        [Route("lock/release")]
        public HttpResponseMessage Release(Guid instanceId)
        {
            // Release follows the same rule as KeepAlive: 200 on true, 400 on false.
            if (LockHandler.Release(instanceId))
                return new HttpResponseMessage(HttpStatusCode.OK);
            return new HttpResponseMessage(HttpStatusCode.BadRequest);
        }
    }
}
