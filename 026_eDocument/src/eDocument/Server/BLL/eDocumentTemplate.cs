/*
 * Business rules for document templates and for choosing which template version is in force.
 * Lookups by id, short name, form id, instance or version go to DAL.eDocumentTemplate or to the
 * eDocumentTemplateVersion handler, chaining instance to version to template where needed.
 * GetCurrentEDocumentTemplateVersion(row) decides the active version: a version whose publish day
 * has been reached wins over the template's CurrentEDocumentTemplateVersionID. The binary and
 * document-object getters and the consumer service method all resolve the version that way, then
 * read its content by version id. Version numbering looks only at the latest stored version.
 */
using System;
using eDocument.Server.DAL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model;
using System.Data;
using eDocument.DOM;
using Common.Logging;

namespace eDocument.Server.BLL
{
    internal class eDocumentTemplate
    {
        public void Update(eDocumentDataSet ds)
        {
            var eDocumentTemplateDal = new DAL.eDocumentTemplate();
            eDocumentTemplateDal.Update(ds);
        }

        /// <summary>
        /// A null row is ignored. Otherwise its owning set is saved, including any other pending
        /// changes in it.
        /// </summary>
        public void Update(eDocumentDataSet.eDocumentTemplateRow template)
        {
            if (template == null) return;
            Update(template.Table.DataSet as eDocumentDataSet);
        }

        /// <summary>
        /// Returns the templates for the consumer; GetAvailableCategoriesHelper treats them as the
        /// templates the consumer owns.
        /// </summary>
        public eDocumentDataSet Get(Guid consumerID)
        {
            var eDocumentTemplateDal = new DAL.eDocumentTemplate();

            return eDocumentTemplateDal.Get(consumerID);
        }

        public eDocumentDataSet GetAll()
        {
            var eDocumentTemplateDal = new DAL.eDocumentTemplate();

            return eDocumentTemplateDal.GetAll();
        }

        /// <summary>
        /// Gets the eDocumentTemplateRow by eDocumentTemplateID
        /// </summary>
        /// <param name="eDocumentTemplateID"></param>
        /// <returns></returns>
        public eDocumentDataSet.eDocumentTemplateRow GetByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            var eDocumentTemplateDal = new DAL.eDocumentTemplate();

            return eDocumentTemplateDal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        public eDocumentDataSet.eDocumentTemplateRow GetByShortName(string shortName)
        {
            var template = new DAL.eDocumentTemplate();

            return template.GetByShortName(shortName);
        }

        /// <summary>
        /// Returns null instead of throwing when the template has no version in force, that is,
        /// when no publish day has been reached and CurrentEDocumentTemplateVersionID is empty. An
        /// unknown template id still throws inside GetCurrentEDocumentTemplateVersion.
        /// </summary>
        public byte[] GetBinary(Guid eDocumentTemplateID)
        {
            byte[] binary = null;
            var templateVersion = GetCurrentEDocumentTemplateVersion(eDocumentTemplateID);

            if (templateVersion != null && templateVersion.eDocumentTemplateVersion.Count > 0 && templateVersion.eDocumentTemplateVersion[0] != null)
            {
                eDocumentTemplateVersion eDocumentTemplateVersionHandler = new eDocumentTemplateVersion();
                binary = eDocumentTemplateVersionHandler.GetBinary(templateVersion.eDocumentTemplateVersion[0].eDocumentTemplateVersionID);
            }
            return binary;
        }

        public DOM.priroRo GetEDocumentObject(Guid eDocumentTemplateID)
        {
            eDocumentDataSet templateVersion = GetCurrentEDocumentTemplateVersion(eDocumentTemplateID);

            if (templateVersion != null && templateVersion.eDocumentTemplateVersion.Count > 0 && templateVersion.eDocumentTemplateVersion[0] != null)
            {
                eDocumentTemplateVersion eDocumentTemplateVersionHandler = new eDocumentTemplateVersion();
                return eDocumentTemplateVersionHandler.GetEDocumentObject(templateVersion.eDocumentTemplateVersion[0].eDocumentTemplateVersionID);
            }

            return null;
        }

        /// <summary>
        /// throwIfTemplateNotFound defaults to true here, unlike
        /// GetCurrentEDocumentTemplateVersion(string). With false, an unknown short name gives
        /// null.
        /// </summary>
        public byte[] GetBinary(string shortName, bool throwIfTemplateNotFound = true)
        {
            byte[] binary = null;
            var templateVersion = GetCurrentEDocumentTemplateVersion(shortName, throwIfTemplateNotFound);

            if (templateVersion != null && templateVersion.eDocumentTemplateVersion.Count > 0 && templateVersion.eDocumentTemplateVersion[0] != null)
            {
                eDocumentTemplateVersion templateVersionHandler = new eDocumentTemplateVersion();
                binary = templateVersionHandler.GetBinary(templateVersion.eDocumentTemplateVersion[0].eDocumentTemplateVersionID);
            }
            return binary;
        }

        public DOM.priroRo GetEDocumentObject(string shortName, bool throwIfTemplateNotFound = true)
        {
            var templateVersion = GetCurrentEDocumentTemplateVersion(shortName, throwIfTemplateNotFound);

            if (templateVersion != null && templateVersion.eDocumentTemplateVersion.Count > 0 && templateVersion.eDocumentTemplateVersion[0] != null)
            {
                eDocumentTemplateVersion eDocumentTemplateVersionHandler = new eDocumentTemplateVersion();
                return eDocumentTemplateVersionHandler.GetEDocumentObject(templateVersion.eDocumentTemplateVersion[0].eDocumentTemplateVersionID);
            }

            return null;
        }

        /// <summary>
        /// Chooses the version in force. Publish-dated versions are scanned in the order the
        /// handler returns them: the loop keeps the last one whose PublishDate is on or before
        /// today and stops at the first one after today. The choice is therefore the latest reached
        /// date only when rows come in ascending PublishDate order. Example: publish days 1, 5 and
        /// 10 with today being day 7 picks day 5 and stops at day 10. If none is reached,
        /// CurrentEDocumentTemplateVersionID is used; an empty id yields null and an unknown id
        /// throws.
        /// </summary>
        private eDocumentDataSet GetCurrentEDocumentTemplateVersion(eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate)
        {
            Guid currentEDocumentTemplateVersionID = eDocumentTemplate.CurrentEDocumentTemplateVersionID;

            // If the template has publish dates that are reached - apply the latest of them instead of the current template version
            eDocumentTemplateVersion eDocumentTemplateVersionHandler = new eDocumentTemplateVersion();
            eDocumentDataSet dsTemplateVersions = eDocumentTemplateVersionHandler.GetByEDocumentTemplateIDAndPublishDateNotNull(eDocumentTemplate.eDocumentTemplateID);
            eDocumentDataSet.eDocumentTemplateVersionRow dayTemplateVersion = null;
            if (dsTemplateVersions != null && dsTemplateVersions.eDocumentTemplateVersion != null && dsTemplateVersions.eDocumentTemplateVersion.Count > 0)
            {
                for (int i = 0; i < dsTemplateVersions.eDocumentTemplateVersion.Count; i++)
                {
                    // Today is compared without its time part, so a PublishDate that carries a
                    // time of day on today's date is reached only from the next day.
                    if (DateTime.Now.Date >= dsTemplateVersions.eDocumentTemplateVersion[i].PublishDate)
                        dayTemplateVersion = dsTemplateVersions.eDocumentTemplateVersion[i];
                    else
                    {
                        break;
                    }
                }
                if (dayTemplateVersion != null)
                {
                    // The chosen row is copied into a new set so callers can read it at index 0.
                    // Constraints are off so the lone row is not checked against the set's other
                    // tables.
                    eDocumentDataSet dayDs = new eDocumentDataSet();
                    dayDs.EnforceConstraints = false;
                    dayDs.eDocumentTemplateVersion.ImportRow(dayTemplateVersion);
                    return dayDs;
                }
            }

            if (currentEDocumentTemplateVersionID != Guid.Empty)
            {
                eDocumentDataSet.eDocumentTemplateVersionRow row = eDocumentTemplateVersionHandler.GetByEDocumentTemplateVersionID(currentEDocumentTemplateVersionID);

                if (row == null)
                {
                    throw new Exception($@"Template version {currentEDocumentTemplateVersionID} not found");
                }

                return row.Table.DataSet as eDocumentDataSet;
            }
            return null;
        }

        public eDocumentDataSet GetCurrentEDocumentTemplateVersion(Guid eDocumentTemplateID)
        {
            eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate = GetByEDocumentTemplateID(eDocumentTemplateID);

            if (eDocumentTemplate == null)
                throw new Exception("Template not found " + eDocumentTemplateID);

            return GetCurrentEDocumentTemplateVersion(eDocumentTemplate);
        }

        /// <summary>
        /// With the default false, an unknown short name returns null rather than throwing.
        /// </summary>
        public eDocumentDataSet GetCurrentEDocumentTemplateVersion(string shortName, bool throwIfTemplateNotFound = false)
        {
            DAL.eDocumentTemplate template = new DAL.eDocumentTemplate();
            eDocumentDataSet.eDocumentTemplateRow templateRow = template.GetByShortName(shortName);

            if (templateRow == null)
            {
                if (throwIfTemplateNotFound)
                    throw new Exception($@"Template with shortname '{shortName}' not found.");
                return null;
            }

            return GetCurrentEDocumentTemplateVersion(templateRow);
        }

        /// <summary>
        /// Takes the first row the handler returns as the latest version. A single-row result is
        /// returned as fetched, and a longer one is cut down to a copy of row 0. An empty result
        /// gives null.
        /// </summary>
        public eDocumentDataSet GetLatestEDocumentTemplateVersion(Guid eDocumentTemplateID)
        {
            eDocumentTemplateVersion eDocumentTemplateVersionHandler = new eDocumentTemplateVersion();
            eDocumentDataSet ds = eDocumentTemplateVersionHandler.GetByEDocumentTemplateID(eDocumentTemplateID);
            if (ds.eDocumentTemplateVersion.Count == 0)
            {
                return null;
            }

            if (ds.eDocumentTemplateVersion.Count == 1)
            {
                return ds;
            }
            eDocumentDataSet latestDs = new eDocumentDataSet();
            latestDs.EnforceConstraints = false;
            latestDs.eDocumentTemplateVersion.ImportRow(ds.eDocumentTemplateVersion[0]);
            return latestDs;
        }

        /// <summary>
        /// Returns one more than the latest version's Version, or 1 when the template has no
        /// versions. Example: a latest Version of 3 gives 4.
        /// </summary>
        public int GetNextTemplateVersionNumber(Guid eDocumentTemplateID)
        {
            int nextTemplateVersionNumber = 1;

            var eDocumentLatestTemplateVersion = GetLatestEDocumentTemplateVersion(eDocumentTemplateID);

            if ((eDocumentLatestTemplateVersion != null) && (eDocumentLatestTemplateVersion.eDocumentTemplateVersion != null) && (eDocumentLatestTemplateVersion.eDocumentTemplateVersion.Count > 0))
            {
                eDocumentDataSet.eDocumentTemplateVersionRow eDocumentLatestTemplateVersionRow = eDocumentLatestTemplateVersion.eDocumentTemplateVersion[0];
                nextTemplateVersionNumber = Convert.ToInt32(++eDocumentLatestTemplateVersionRow.Version);
            }

            return nextTemplateVersionNumber;
        }

        /// <summary>
        /// Resolves the version row first and then its template. An unknown version id gives null
        /// instead of throwing.
        /// </summary>
        public eDocumentDataSet.eDocumentTemplateRow GetByEDocumentTemplateVersionID(Guid eDocumentTemplateVersionID)
        {
            eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate = null;
            eDocumentTemplateVersion templateVersion = new eDocumentTemplateVersion();
            eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion = templateVersion.GetByEDocumentTemplateVersionID(eDocumentTemplateVersionID);

            if (eDocumentTemplateVersion != null)
            {
                eDocumentTemplate = GetByEDocumentTemplateID(eDocumentTemplateVersion.eDocumentTemplateID);
            }

            return eDocumentTemplate;
        }

        public eDocumentDataSet.eDocumentTemplateRow GetByFormId(string formId)
        {
            var template = new DAL.eDocumentTemplate();
            return template.GetByFormId(formId);
        }

        /// <summary>
        /// The instance and its version must both exist, since each step reads a property of the
        /// previous result.
        /// </summary>
        public eDocumentDataSet.eDocumentTemplateRow GetByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            eDocumentInstance instance = new eDocumentInstance();
            eDocumentDataSet.eDocumentInstanceRow eDocumentInstance = instance.GetByEDocumentInstanceID(eDocumentInstanceID);

            eDocumentTemplateVersion version = new eDocumentTemplateVersion();
            eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion = version.GetByEDocumentTemplateVersionID(eDocumentInstance.eDocumentTemplateVersionID);

            eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate = GetByEDocumentTemplateID(eDocumentTemplateVersion.eDocumentTemplateID);
            return eDocumentTemplate;

        }

        /// <summary>
        /// Reads the flag from the template that owns the version, so the version id must resolve
        /// to a template.
        /// </summary>
        public bool IsPrefillEnabled(Guid eDocumentTemplateVersionID)
        {
            eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate = GetByEDocumentTemplateVersionID(eDocumentTemplateVersionID);

            return eDocumentTemplate.IsPrefillEnabled;
        }

        /// <summary>
        /// Used for showing the current eDocument template version on the consumer service
        /// </summary>
        /// <param name="eDocumentTemplateID"></param>
        /// <returns></returns>
        public byte[] ConsumerService_GetCurrentEDocumentTemplateVersion(Guid eDocumentTemplateID)
        {
            eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate = null;

            eDocumentTemplate = GetByEDocumentTemplateID(eDocumentTemplateID);

            if (eDocumentTemplate == null)
                throw new Exception("Template with id not found " + eDocumentTemplateID);

            var templateVersionDataSet = GetCurrentEDocumentTemplateVersion(eDocumentTemplate);

            // Having no version in force, whether as a null set or an empty one, is reported as an
            // error here instead of returning null as GetBinary(Guid) does.
            if (templateVersionDataSet == null || templateVersionDataSet != null && templateVersionDataSet.eDocumentTemplateVersion.Count == 0)
            {
                throw new Exception($"The requested eDocument template {eDocumentTemplateID} has no current eDocument template version.");
            }

            eDocumentTemplateVersion eDocumentTemplateVersionHandler = new eDocumentTemplateVersion();

            var v = eDocumentTemplateVersionHandler.GetBinary(templateVersionDataSet.eDocumentTemplateVersion[0].eDocumentTemplateVersionID);

            return v;
        }

        /// <summary>
        /// Used for template selection in device implementations
        /// </summary>
        /// <param name="eDocumentTemplateID"></param>
        /// <returns></returns>
        public eDocumentDataSet.eDocumentTemplateDataTable GetByParentTemplateId(Guid eDocumentTemplateID)
        {
            return new DAL.eDocumentTemplate().GetByParentTemplateId(eDocumentTemplateID);
        }

        /// <summary>
        /// Used for template selection in device implementations
        /// </summary>
        /// <param name="eDocumentTemplateID"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public eDocumentDataSet.eDocumentTemplateDataTable GetByParentTemplateIdAndDevice(Guid eDocumentTemplateID, Guid deviceId)
        {
            return new DAL.eDocumentTemplate().GetByParentTemplateIdAndDevice(eDocumentTemplateID, deviceId);
        }
    }
}
