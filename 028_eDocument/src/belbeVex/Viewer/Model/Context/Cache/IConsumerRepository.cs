using System;

using System.Web.Caching;
using belbeVex.Viewer.Services;
using belbeVex.Viewer.Common;

namespace belbeVex.Viewer.Model.Context.Cache
{
    public interface IConsumerRepository
    {
        /// <summary>
        /// Unlike the other repositories, the error out parameter comes first here.
        /// </summary>
        ConsumerContext GetConsumer(out DefaultErrorInformation error, Guid subscriberConsumerID);
    }

}
