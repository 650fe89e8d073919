/*
 * Stores KommuneSkjema rows, the forms filed per consumer and template category, either from a
 * dataset or from a model object. The readers build on the shared Select, and
 * GetByConsumerIDAndCategoryID requires both ids to match. Delete runs a direct DELETE on the key
 * through Execute, without a dataset. The model overload copies the object into a fresh dataset
 * row and saves it through the dataset overload of Update.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table KommuneSkjema for the business layer and the services.
    /// </summary>
    public class KommuneSkjema : BaseComponent
    {
        private const string Select = "SELECT KommuneSkjemaID, ConsumerID, eDocumentTemplateCategoryID, Name, Comment, Url, FileType, Binary, OpenInNewWindow, CreatedOn FROM [KommuneSkjema]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "KommuneSkjema");
        }

        public eDocumentDataSet.KommuneSkjemaRow GetByKommuneSkjemaID(Guid kommuneSkjemaID)
        {
            return FillRow<eDocumentDataSet.KommuneSkjemaRow>("KommuneSkjema", Select + " WHERE KommuneSkjemaID = @kommuneSkjemaID", P("@kommuneSkjemaID", kommuneSkjemaID));
        }

        public eDocumentDataSet GetByConsumerIDAndCategoryID(Guid consumerID, Guid categoryID)
        {
            return Fill("KommuneSkjema", Select + " WHERE ConsumerID = @consumerID AND eDocumentTemplateCategoryID = @categoryID", P("@consumerID", consumerID), P("@categoryID", categoryID));
        }

        public void Delete(Guid kommuneSkjemaID)
        {
            Execute("DELETE FROM [KommuneSkjema] WHERE KommuneSkjemaID = @kommuneSkjemaID", P("@kommuneSkjemaID", kommuneSkjemaID));
        }

        /// <summary>
        /// Stores a new row from the given form.
        /// </summary>
        public void Update(Model.KommuneSkjema skjema)
        {
            eDocumentDataSet ds = new eDocumentDataSet();
            // Turns off the dataset's constraint checks, because only this one table gets a row
            // and the other tables stay empty.
            ds.EnforceConstraints = false;
            eDocumentDataSet.KommuneSkjemaRow row = ds.KommuneSkjema.NewKommuneSkjemaRow();
            // An empty id means a new form and gets a fresh Guid, while an id that is already set
            // is kept.
            row.KommuneSkjemaID = skjema.KommuneSkjemaID == Guid.Empty ? Guid.NewGuid() : skjema.KommuneSkjemaID;
            row.ConsumerID = skjema.ConsumerID;
            row.eDocumentTemplateCategoryID = skjema.eDocumentTemplateCategoryID;
            row.Name = skjema.Name;
            row.Comment = skjema.Comment;
            row.Url = skjema.URL;
            row.FileType = skjema.FileType;
            // Only a non-null file is copied; otherwise the column is left unset in the new row.
            if (skjema.Binary != null) row.Binary = skjema.Binary;
            row.OpenInNewWindow = skjema.OpenInNewWindow;
            // DateTime.MinValue, the value of an unset DateTime, is replaced by the current local
            // time.
            row.CreatedOn = skjema.CreatedOn == DateTime.MinValue ? DateTime.Now : skjema.CreatedOn;
            ds.KommuneSkjema.AddKommuneSkjemaRow(row);
            Update(ds);
        }
    }
}
