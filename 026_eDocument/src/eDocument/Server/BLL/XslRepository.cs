/*
 * Stores XSL files in the configured XslFolder, named by the XSL's GUID with no extension, and
 * reads XSL links from the database. Files can be loaded as an XmlDocument, a string or raw bytes.
 * Saving reports whether the stylesheet declares parameters. CheckParameterValueReference throws,
 * naming the dependent actions, when any action parameter holds the XSL's id.
 */
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using System.Text;
using eDocument.Api.Common;
using eDocument.Core.Web.Internals;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Server.BLL
{
    public class XslRepository : IParameterValueReferable, IXslRepository, IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IDbFactory _dbFactory;
        private readonly ParameterOnActionRepository _parameterOnActionRepository;
        private readonly IFileSystem _fileSystem;

        public XslRepository(IConfigurationSettings configurationSettings, IDbFactory dbFactory, ParameterOnActionRepository parameterOnActionRepository, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _dbFactory = dbFactory;
            _parameterOnActionRepository = parameterOnActionRepository;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// ToList runs the query before the context is disposed, so callers never enumerate a query
        /// on a closed context.
        /// </summary>
        public IEnumerable<Guid> GetByDestinationSystemID(Guid destinationSystemId)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                IQueryable<Guid> q = db.XslOnDestinationSystems
                                       .Where(x => x.DestinationSystemId == destinationSystemId)
                                       .Select(x => x.XslId);

                return q.ToList();
            }
        }

        /// <summary>
        /// The text is parsed and serialized again, so it is not byte-for-byte the stored file;
        /// GetXslFileAsBinary returns the exact bytes.
        /// </summary>
        public string GetXslFileAsString(Guid xslId)
        {
            return GetXslFileAsXmlDocument(xslId).InnerXml;
        }

        public System.Xml.XmlDocument GetXslFileAsXmlDocument(Guid xslId)
        {
            string fullPath = GetXslFilePath(xslId);

            var xsl = new System.Xml.XmlDocument();
            xsl.Load(fullPath);
            return xsl;
        }

        public global::eDocument.Model.Xsl GetByDestinationSystemIDAndTemplateID(Guid destinationSystemId, Guid eDocumentTemplateID)
        {
            return XslOnSystemUtil.GetByDestinationSystemIDAndTemplateID(destinationSystemId, eDocumentTemplateID, _dbFactory);
        }

        public byte[] GetXslFileAsBinary(Guid xslID)
        {
            string fullPath = GetXslFilePath(xslID);
            var binary = _fileSystem.File.ReadAllBytes(fullPath);
            return binary;
        }

        /// <summary>
        /// The path is XslFolder followed by the GUID in its default hyphenated form, so the
        /// setting has to end with a path separator.
        /// </summary>
        internal string GetXslFilePath(Guid xslID)
        {
            string fullPath = _configurationSettings.XslFolder + xslID.ToString();
            return fullPath;
        }

        /// <summary>
        /// Actions refer to the XSL by its id as a string in a parameter value. With matches, the
        /// exception reads, for example, 'The following Actions are dependent on the Xsl "X": A,
        /// B', after the trailing ", " is removed. Single throws if a referenced action row is
        /// missing.
        /// </summary>
        public void CheckParameterValueReference(global::eDocument.Model.Xsl xsl)
        {
            IEnumerable<global::eDocument.Model.ParameterOnAction> parameterOnActions = _parameterOnActionRepository.GetByParameterValue(xsl.Id.ToString());
            if (!parameterOnActions.Any())
            {
                return;
            }
            var sb = new StringBuilder();
            sb.Append("The following Actions are dependent on the Xsl \"" + xsl.Name + "\": ");

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {

                foreach (global::eDocument.Model.ParameterOnAction parameterOnAction in parameterOnActions)
                {
                    global::eDocument.Model.Action action = db.Actions.AsNoTracking().Single(a => a.Id == parameterOnAction.ActionId);
                    sb.Append(action.Name + ", ");
                }
            }
            sb.Remove(sb.Length - 2, 2);
            throw new Exception(sb.ToString());
        }

        /// <summary>
        /// The bytes are written first and then loaded back from disk. Invalid XML therefore throws
        /// only after the file already exists. The return value is GetXslParamsHandler.HasParams
        /// for the parsed document.
        /// </summary>
        public bool SaveXslToFileSystem(Guid xslId, byte[] binary)
        {
            string path = _configurationSettings.XslFolder;
            _fileSystem.File.WriteAllBytes(path + xslId, binary);

            System.Xml.XmlDocument xslDocument = GetXslFileAsXmlDocument(xslId);
            bool hasParams = GetXslParamsHandler.HasParams(xslDocument);
            return hasParams;
        }

        /// <summary>
        /// Builds the same path as GetXslFilePath.
        /// </summary>
        public void DeleteXslBinary(Guid xslId)
        {
            string fullPath = _configurationSettings.XslFolder + xslId;
            _fileSystem.File.Delete(fullPath);
        }
    }
}
