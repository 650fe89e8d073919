using System;
using eDocument.Core.Model;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// Finds instances by id, reference id or external reference id, and saves a changed one.
    /// </summary>
    public interface IInstanceRepository
    {
        Instance Get(Guid instanceId);
        Instance Get(string refId);
        /// <summary>
        /// Two overloads differ in argument order and in taking CoreModel or ICoreModel.
        /// </summary>
        void SetInstanceName(Instance instance, Template template, CoreModel model);
        void SetInstanceName(Instance instance, ICoreModel model, Template template);
        Instance GetByExternalReferenceId(string externalReferenceId);
        void Update(Instance instance);
    }
}
