/*
 * Pairs an instance with its newest subtask as one list entry.
 */
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class ListInstance
    {
        public eDocument.Model.Instance Instance { get; set; }
        public eDocument.Model.InstanceTask NewestSubtask { get; set; }
    }
}
