/*
 * Updates prefill data from a core model for a submit user and template version.
 */
using System;
using eDocument.Core.Model;

namespace eDocument.Server.BLL.PrefillSupport
{
    internal interface IPrefillUpdater
    {
        void Update(ICoreModel model, Guid submitUserID, Guid templateVersionID);
    }
}
