using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Api.Core.Handlers.Vapour
{
    /// <summary>
    /// The documents of a pending process that a Vapour client fetches: the instance's data as JSON
    /// and its PDF, each made from the instance's template version with the field values the client
    /// sends, under the endpoint the process ran for.
    /// </summary>
    public class VaultVapourDownloadHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly ITemplateVersionRepository _templateVersionRepository;
        private readonly FriendlyPdfGeneratorHandler _pdfGenerator;

        public VaultVapourDownloadHandler(IDbFactory dbFactory, ICoreModelRepository coreModelRepository, ITemplateVersionRepository templateVersionRepository, FriendlyPdfGeneratorHandler pdfGenerator)
        {
            _dbFactory = dbFactory;
            _coreModelRepository = coreModelRepository;
            _templateVersionRepository = templateVersionRepository;
            _pdfGenerator = pdfGenerator;
        }

        /// <summary>
        /// The stored model of the instance with the given field values loaded (none when the string
        /// is empty), as the JSON response item writes it.
        /// </summary>
        public string DownloadJsonHelper(string customerUsername, Guid instanceId, string endpointName, string xmlFieldsString, out CoreModel coreModel)
        {
            coreModel = _coreModelRepository.GetCoreModelAsObject(instanceId, ApplyTasks.None);
            if (!string.IsNullOrEmpty(xmlFieldsString))
                coreModel.LoadFieldsXml(xmlFieldsString);

            var form = _templateVersionRepository.GetEDocumentObject(coreModel.eDocumentTemplateVersionID);
            using (ServerPropertyLayerManager.CreateScope(endpointName))
            {
                return eDocument.Core.ResponseGen.Json.JsonExtension.ToJson(form, coreModel);
            }
        }

        /// <summary>
        /// The PDF of the model on its template version, for the customer that owns the Vapour client.
        /// </summary>
        public byte[] DownloadPdfHelper(string customerUsername, CoreModel coreModel, string endpointName)
        {
            var form = _templateVersionRepository.GetEDocumentObject(coreModel.eDocumentTemplateVersionID);
            using (var db = _dbFactory.CreateDbContext())
            using (ServerPropertyLayerManager.CreateScope(endpointName))
            {
                var customer = db.Customers.AsNoTracking().Single(c => c.Username == customerUsername);
                var template = db.Templates.AsNoTracking().Single(t => t.Id == coreModel.eDocumentTemplateID);
                return _pdfGenerator.GeneratePdf(new GeneratePdfRequest(form, coreModel, customer, null, template, null, null, null, coreModel.eDocumentTemplateVersionID));
            }
        }
    }
}
