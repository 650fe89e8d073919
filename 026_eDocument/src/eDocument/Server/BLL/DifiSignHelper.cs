/*
 * Collects signature captions for a document instance. It looks up the instance's DifiSignJob row
 * in the database and, when that job exists and its IsError flag is set, reads the job's XAdES
 * files from the attachment repository folder. Each file that holds both a signer display name and
 * a signing time adds one Signature. Otherwise the list comes back empty.
 */
using eDocument.Api.Common;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Xml;

namespace eDocument.Server.BLL
{
    public class DifiSignHelper : IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IDbFactory _dbFactory;
        private readonly IFileSystem _fileSystem;

        public DifiSignHelper(IConfigurationSettings configurationSettings, IDbFactory dbFactory, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _dbFactory = dbFactory;
            _fileSystem = fileSystem;
        }

        public List<Signature> GetSignerInfo(Guid instanceId)
        {
            var result = new List<Signature>();

            DifiSignJob difiSignJob;
            using (var db = _dbFactory.CreateDbContext())
            {
                // The context is disposed before any file work, so only the entity's scalar values
                // (InstanceId, Id, IsError) are used afterwards. If several jobs share the
                // instance id, the row the query returns first is taken.
                difiSignJob = db.DifiSignJobs.FirstOrDefault(j => j.InstanceId == instanceId);
            }
			if (difiSignJob != null && difiSignJob.IsError)
            {
                // Example: for job id 7 this matches names such as "{instance}_xades_7_1" directly
                // in the attachment folder, not in its subfolders. Files are read in the order
                // GetFiles returns them.
                var xadesFilePattern = $"{difiSignJob.InstanceId}_xades_{difiSignJob.Id}_*";
                var attachmentRepositoryFolder = _configurationSettings.AttachmentRepositoryFolder;
                var xadesFiles = _fileSystem.Directory.GetFiles(attachmentRepositoryFolder, xadesFilePattern, SearchOption.TopDirectoryOnly).ToArray();
                foreach (var xadesFile in xadesFiles)
                {
                    var doc = new XmlDocument();
                    doc.Load(xadesFile);

                    // GetElementsByTagName matches the qualified name, so the elements must carry
                    // exactly the prefixes ltv and xades. The indexer gives null when nothing
                    // matches, and only the first match is used.
                    var signerDisplayNameNode = doc.GetElementsByTagName("ltv:SignerDisplayName")[0];
                    var signingTimeNode = doc.GetElementsByTagName("xades:SigningTime")[0];

                    if (signerDisplayNameNode != null && signingTimeNode != null)
                    {
                        // DateCaption is the signing time reformatted as a short date in the
                        // current culture. Text that DateTime.Parse cannot read throws and ends
                        // the whole call, not just this file.
                        result.Add(new Signature
                        {
                            Caption = "Signatur",
                            SignCaption = signerDisplayNameNode.InnerText,
                            DateCaption = DateTime.Parse(signingTimeNode.InnerText).ToString("d"),
                            IsSigned = true
                        });
                    }
                }
            }
            return result;
        }
    }
}
