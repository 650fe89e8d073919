// The part of SynchronizeTemplateRepositoryHandler that Process calls and no file held: the subscribing customer's
// destination systems with their processes, actions (with their response item types) and XSL, and the links
// between them, as the synchronizing side (SynchronizeTemplateRepositoryJob, TemplateRepositoryUtil) stores them.
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed partial class SynchronizeTemplateRepositoryHandler
    {
        /// <summary>
        /// Fills the response in a chain. The customer's systems come first, then their process
        /// links, the processes, the action links and the actions, and separately the XSL links and
        /// the XSL. Each step takes its ids from the lists read before it. Every read is
        /// AsNoTracking, so the context tracks none of the returned rows.
        /// </summary>
        private void SetSystemsAndProcessing(SynchronizeTemplateRepositoryResponse response, Guid consumerId)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                var systems = context.DestinationSystems.AsNoTracking().Where(d => d.CustomerId == consumerId).ToList();
                var systemIds = systems.Select(d => d.Id).ToList();
                response.DestinationSystems = systems.ToArray();

                response.ProcessOnSystem = context.ProcessesOnDestinationSystems.AsNoTracking().Where(p => systemIds.Contains(p.DestinationSystemId)).ToList();
                // Distinct keeps each process id once when a process is linked to several of the
                // customer's systems.
                var processIds = response.ProcessOnSystem.Select(p => p.ProcessId).Distinct().ToList();
                response.Processes = context.Processes.AsNoTracking().Where(p => processIds.Contains(p.Id)).ToArray();

                response.ActionOnProcess = context.ActionOnProcesses.AsNoTracking().Where(a => processIds.Contains(a.ProcessId)).ToList();
                var actionIds = response.ActionOnProcess.Select(a => a.ActionId).Distinct().ToList();
                // ToList ends the database query before Select, so each action then runs its own
                // ResponseItemTypeOnActions query. Five actions mean five more queries.
                response.Actions = context.Actions.AsNoTracking().Where(a => actionIds.Contains(a.Id)).ToList()
                    .Select(a => new ActionWithResponseItems(a) { ResponseItemTypes = context.ResponseItemTypeOnActions.AsNoTracking().Where(r => r.ActionId == a.Id).ToArray() })
                    .ToArray();

                response.XslOnDestinationSystem = context.XslOnDestinationSystems.AsNoTracking().Where(x => systemIds.Contains(x.DestinationSystemId)).ToList();
                var xslIds = response.XslOnDestinationSystem.Select(x => x.XslId).Distinct().ToList();
                // Each XSL is mapped to a SynchronizedXsl and given its binary from _xslRepository
                // and the ids of the templates it is linked to, again with one query per XSL.
                response.Xsl = context.Xsl.AsNoTracking().Where(x => xslIds.Contains(x.Id)).ToList().Select(xsl =>
                {
                    var synchronizedXsl = AutoMapperSingleton.Mapper.Map<SynchronizedXsl>(xsl);
                    synchronizedXsl.Binary = _xslRepository.GetXslFileAsBinary(xsl.Id);
                    synchronizedXsl.Templates = context.XslOnTemplates.AsNoTracking().Where(t => t.XslId == xsl.Id).Select(t => t.TemplateId).ToList();
                    return synchronizedXsl;
                }).ToArray();
            }
        }
    }
}
