/*
 * Business-layer access to document instance rows. Each method creates a fresh
 * DAL.eDocumentInstance and fetches or saves rows of the typed eDocumentDataSet. Every write shown
 * goes through Update(eDocumentDataSet), which subscribes to the DAL's RowDeleted event so that
 * removing an instance also removes its core model and Base64 attachments. Naming and XML export
 * combine the instance's template version document with its core model loaded from
 * CoreModelRepository. Row changes made here, such as those by SetInstanceName, reach the DAL only
 * when a caller passes the row or its set to Update.
 */
using System;
using eDocument.Server.Common;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model;
using System.Data;
using System.Xml;
using System.Web.Services.Protocols;
using eDocument.Server.DAL;
using eDocument.Core.Actions;
using Common.Logging;

namespace eDocument.Server.BLL
{
    internal class eDocumentInstance
    {
        /// <summary>
        /// Static logger for the class, written to by the row-deleted handler.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger<eDocumentInstance>();
        /// <summary>
        /// Sets one flag or neither: both true is rejected before any lookup, and both false clears
        /// both. The row is saved by handing its whole containing DataSet to Update, so any other
        /// pending changes in that set are passed to the DAL as well.
        /// </summary>
        public void UpdatevlaRenInstanceStatus(Guid eDocumentInstanceID, bool isSaved, bool isSubmitted)
        {
            if (isSaved && isSubmitted)
                throw new Exception($"Error in UpdatevlaRenInstanceStatus(): Both isSaved and isSubmitted was set to true. Set either to true, not both.");

            var eDocumentInstance = GetByEDocumentInstanceID(eDocumentInstanceID);
            // An unknown id throws instead of creating a new row.
            if (eDocumentInstance == null)
                throw new Exception($"Error in UpdatevlaRenInstanceStatus(): Instance with id = {eDocumentInstanceID} was not found");
            eDocumentInstance.IsSubmitted = isSubmitted;
            eDocumentInstance.IsSaved = isSaved;
            Update(eDocumentInstance.Table.DataSet as eDocumentDataSet);
        }

        /// <summary>
        /// Gets the eDocumentInstanceRow by eDocumentInstanceID
        /// </summary>
        /// <param name="eDocumentInstanceID"></param>
        /// <returns></returns>
        public eDocumentDataSet.eDocumentInstanceRow GetByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            DAL.eDocumentInstance eDocumentInstanceDal = new DAL.eDocumentInstance();
            return eDocumentInstanceDal.GetByEDocumentInstanceID(eDocumentInstanceID);
        }

        /// <summary>
        /// Gets the instances by submitUserID
        /// </summary>
        /// <param name="submitUserID"></param>
        /// <returns></returns>
        public eDocumentDataSet GetSubmitUserID(Guid submitUserID)
        {
            DAL.eDocumentInstance eDocumentInstanceDal = new DAL.eDocumentInstance();
            return eDocumentInstanceDal.GetBySubmitUserID(submitUserID);
        }

        /// <summary>
        /// Get all instances for version
        /// </summary>
        /// <param name="eDocumentTemplateVersionID"></param>
        /// <returns></returns>
        public eDocumentDataSet GetByEDocumentTemplateVersionID(Guid eDocumentTemplateVersionID)
        {
            DAL.eDocumentInstance eDocumentInstanceDal = new DAL.eDocumentInstance();
            return eDocumentInstanceDal.GetByEDocumentTemplateVersionID(eDocumentTemplateVersionID);
        }

        public eDocumentDataSet.eDocumentInstanceRow Get(Guid instanceID)
        {
            return GetByEDocumentInstanceID(instanceID);
        }

        /// <summary>
        /// Saves by handing the row's owning DataSet to Update(eDocumentDataSet), so every pending
        /// change in that set is submitted, not just this row.
        /// </summary>
        public void Update(eDocumentDataSet.eDocumentInstanceRow instanceRow)
        {
            Update(instanceRow.Table.DataSet as eDocumentDataSet);
        }

        /// <summary>
        /// Loads the core model without applying tasks. When there is no core model, the row's Name
        /// is left untouched rather than cleared.
        /// </summary>
        public void SetInstanceName(eDocumentDataSet.eDocumentInstanceRow instance)
        {
            // Get the core model
            CoreModelRepository cmRepository = new CoreModelRepository();
            Core.Model.ICoreModel coreModel = cmRepository.GetCoreModelAsObject(instance.eDocumentInstanceID, ApplyTasks.None);

            if (coreModel == null)
                return;
            SetInstanceName(instance, coreModel);
        }

        /// <summary>
        /// Computes Name from the template's InstanceName pattern. A null or empty pattern, or a
        /// pattern the ActionTextReplacer reports as not parsed, sets Name to DB null. The row is
        /// only changed in memory; call Update to store it.
        /// </summary>
        public void SetInstanceName(eDocumentDataSet.eDocumentInstanceRow instance, Core.Model.ICoreModel model)
        {

            eDocumentDataSet.eDocumentTemplateRow templateRow = new eDocumentTemplate().GetByEDocumentTemplateVersionID(instance.eDocumentTemplateVersionID);
            if (templateRow.IsInstanceNameNull() || string.IsNullOrEmpty(templateRow.InstanceName))
            {
                instance.SetNameNull();
                return;
            }

            bool parseSucceeded = false;
            // The pattern is evaluated against the instance's own template version, not the
            // template's current one.
            DOM.priroRo template = new eDocumentTemplateVersion().GetEDocumentObject(instance.eDocumentTemplateVersionID);

            // We should evaluate the pattern language representation field
            ActionTextReplacer evaluator = new ActionTextReplacer();
            string name = evaluator.ReplaceWithFieldValues(templateRow.InstanceName, template, model, true, out parseSucceeded);
            if (parseSucceeded) // Set the name if no pattern language errors
            {
                instance.Name = name;
            }
            else // else set the name to NULL
                instance.SetNameNull();
        }

        public eDocumentDataSet.eDocumentInstanceRow Get(string referenceNumber)
        {
            return GetByReferenceNumber(referenceNumber);
        }

        public eDocumentDataSet.eDocumentInstanceRow Get(string referenceNumber, string username)
        {
            return GetByReferenceNumber(referenceNumber, username);
        }

        /// <summary>
        /// A new DAL object per call means the RowDeleted subscription lives for this one update
        /// only, so the cleanup handler runs just for rows deleted in this set.
        /// </summary>
        internal void Update(eDocumentDataSet ds)
        {
            var eDocumentInstanceDal = new DAL.eDocumentInstance();
            eDocumentInstanceDal.RowDeleted += new System.Data.SqlClient.SqlRowUpdatedEventHandler(eDocumentInstanceDal_RowDeleted);
            eDocumentInstanceDal.Update(ds);
        }

        public eDocumentDataSet.eDocumentInstanceRow GetByReferenceNumber(string referenceNumber)
        {
            var dal = new DAL.eDocumentInstance();
            return dal.GetByReferenceNumber(referenceNumber);
        }

        public eDocumentDataSet.eDocumentInstanceRow GetByReferenceNumber(string referenceNumber, string username)
        {
            var dal = new DAL.eDocumentInstance();
            return dal.GetByReferenceNumber(referenceNumber, username);
        }

        /// <summary>
        /// Delete an instance and all it's related objects
        /// </summary>
        /// <param name="instanceId"></param>
        public void Delete(Guid instanceId)
        {
            // Marking the row deleted and then pushing its set through Update is what raises
            // eDocumentInstanceDal_RowDeleted, which removes the core model and attachments.
            eDocumentDataSet.eDocumentInstanceRow instance = GetByEDocumentInstanceID(instanceId);
            if (instance == null)
                throw new Exception($"Error in eDocument.Server.BLL.eDocumentInstance.Delete(): No instance with id = {instanceId}");
            instance.Delete();
            Update((eDocumentDataSet)instance.Table.DataSet);
        }

        public eDocumentDataSet.eDocumentInstanceRow GetByExternalReferenceId(string externalReferenceId)
        {
            DAL.eDocumentInstance eDocumentInstanceDal = new DAL.eDocumentInstance();
            return eDocumentInstanceDal.GetByExternalReferenceId(externalReferenceId);
        }

        /// <summary>
        /// Will return an xml representation of the element or null in case of error
        /// </summary>
        /// <param name="eDocumentInstanceID"></param>
        /// <returns></returns>
        public XmlElement GetXmlElement(Guid eDocumentInstanceID)
        {
            // Builds the XML from the template version document and the core model with only
            // committed tasks applied, then returns the document element of the result.
            DOM.priroRo template;
            template = new eDocumentTemplateVersion().GetTemplateVersionDocumentFromInstanceID(eDocumentInstanceID);

            Core.Model.ICoreModel coreModel = new CoreModelRepository().GetCoreModelAsObject(eDocumentInstanceID, ApplyTasks.CommittedOnly);

            return template.GetXml(coreModel).DocumentElement;
        }

        /// <summary>
        /// Unlike GetXmlElement, this returns null when the instance has no core model. The element
        /// is created in the caller's xmlDocument but not appended, so the caller decides where it
        /// goes.
        /// </summary>
        public XmlElement GetFlatXmlElement(Guid eDocumentInstanceID, XmlDocument xmlDocument)
        {
            var template = new eDocumentTemplateVersion().GetTemplateVersionDocumentFromInstanceID(eDocumentInstanceID);
            var coreModel = new CoreModelRepository().GetCoreModelAsObject(eDocumentInstanceID, ApplyTasks.CommittedOnly);
            if (coreModel != null)
            {
                // Flat: every field of every section straight under the form's element, named with its parent.
                var element = xmlDocument.CreateElement(template.Name);
                foreach (DOM.Section section in template.GetAllSections())
                    section.AppendChildFieldXmlElements(xmlDocument, element, coreModel);
                return element;
            }

            return null;
        }

        private void eDocumentInstanceDal_RowDeleted(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
        {
            var row = (eDocumentDataSet.eDocumentInstanceRow)e.Row;
            // A deleted row exposes only its Original version, so the id must be read through
            // DataRowVersion.Original; reading the current value of a deleted row throws
            // DeletedRowInaccessibleException.
            var eDocumentInstanceID = new Guid(e.Row["eDocumentInstanceID", DataRowVersion.Original].ToString());
            if (row != null)
            {
                Log.Debug($"Event eDocumentInstanceDal_RowDeleted invoked '{eDocumentInstanceID}', therefore deleting CoreModel");

                // The core model and Base64 attachments are stored apart from the row and keyed by
                // the instance id, so they are removed here once the row's delete has been
                // handled.
                new CoreModelRepository().DeleteCoreModel(eDocumentInstanceID);
                AttachmentRepository.DeleteBase64(eDocumentInstanceID);
            }
        }

    }
}
