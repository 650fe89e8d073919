/*
 * Finds submit users by id or username. GetId can also create a missing user and reports this
 * through the out flag.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public interface ISubmitUserRepository
    {
        Guid GetId(string username, Guid customerId, bool createIfNotFound, out bool createdNewSubmitUser);
        global::eDocument.Model.SubmitUser GetById(Guid id);
        global::eDocument.Model.SubmitUser GetByUsername(string username);
    }
}
