/*
 * Looks up a Customer by username and password, by username alone or by id, and lists the child
 * consumers under one consumer id.
 */
using eDocument.Model;
using System;
using System.Collections.Generic;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public interface IConsumerRepository
    {
        Customer Get(string username, string password);

        Customer GetByUsername(string username);

        Customer GetByCustomerId(Guid customerId);

        IEnumerable<Customer> GetAllChildConsumers(Guid consumerId);
    }
}
