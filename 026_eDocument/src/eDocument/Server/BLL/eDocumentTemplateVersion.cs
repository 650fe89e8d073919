/*
 * Stores and reads template versions. Saving goes through Update, which hooks the data access
 * adapter. Before a version row is inserted, pre-publish hooks run and any binary is written to
 * the version folder. After insertion, the uploading consumer is recorded, the document is rebuilt
 * from the binary or from JSON passed to Update, prefill and FieldRelation records are synced to
 * it, and post-publish hooks run. Reads load a version from a .json file or a cached binary file
 * and return a priroRo object, from which sample XML and the XSD are produced.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using eDocument.Core.Actions;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.PrefillSupport;
using System.Web;
using System.Web.Caching;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using eDocument.Server.Common;
using eDocument.Server.Hooks;
using eDocument.Server.Model;

using eDocument.Core.Hooks;
using eDocument.Controls.FieldRelations;
using eDocument.DOM;
using eDocument.Core;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for eDocumentTemplateVersion.
	/// </summary>
	internal class eDocumentTemplateVersion
	{
		/// <summary>
		/// Set by SetConsumerID for each inserted row and read by CreateFieldRelation as the
		/// CustomerId of new records. If the template lookup finds nothing, the field keeps its
		/// previous value.
		/// </summary>
		private Guid consumerID;
        /// <summary>
        /// The document's JSON text, used in RowInserted when the inserted row has no binary. It is
        /// set only through the two-argument Update and stays on the instance for later calls.
        /// </summary>
        private string _json;

		/* Public and Internal methods */

		public void Update(eDocumentDataSet ds)
		{
			DAL.eDocumentTemplateVersion eDocumentTemplateVersionDal = new eDocument.Server.DAL.eDocumentTemplateVersion();
            // Both handlers are attached to this call's adapter. RowInserting runs before each
            // version row is written and RowInserted after it, so only inserts trigger the file,
            // hook and relation work.
            eDocumentTemplateVersionDal.RowInserting += eDocumentTemplateVersionDal_RowInserting;
			eDocumentTemplateVersionDal.RowInserted += eDocumentTemplateVersionDal_RowInserted;
			eDocumentTemplateVersionDal.Update(ds);
		}

        public void Update(eDocumentDataSet ds, string json)
        {
            _json = json;
            Update(ds);
        }

		/// <summary>
		/// Looks up the template that owns this version and stores its uploader in consumerID. When
		/// no template is found, the field is left unchanged.
		/// </summary>
		private void SetConsumerID(eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion)
		{
			eDocumentTemplate eDocumentTemplate = new eDocumentTemplate();

			eDocumentDataSet.eDocumentTemplateRow eDocumentTemplateRow = eDocumentTemplate.GetByEDocumentTemplateVersionID(eDocumentTemplateVersion.eDocumentTemplateVersionID);
			if (eDocumentTemplateRow != null)
			{
				consumerID = eDocumentTemplateRow.UploadedByConsumerID;
			}

		}

		public eDocumentDataSet.eDocumentTemplateVersionRow GetByEDocumentTemplateVersionID(Guid eDocumentTemplateVersionID)
		{
			DAL.eDocumentTemplateVersion eDocumentTemplateVersionDal = new DAL.eDocumentTemplateVersion();
			return eDocumentTemplateVersionDal.GetByEDocumentTemplateVersionID(eDocumentTemplateVersionID);
		}

		public eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
		{
			DAL.eDocumentTemplateVersion eDocumentTemplateVersionDal = new DAL.eDocumentTemplateVersion();
			return eDocumentTemplateVersionDal.GetByEDocumentTemplateID(eDocumentTemplateID);
		}

		public eDocumentDataSet GetByEDocumentTemplateIDAndPublishDateNotNull(Guid eDocumentTemplateID)
		{
			DAL.eDocumentTemplateVersion eDocumentTemplateVersionDal = new DAL.eDocumentTemplateVersion();
			return eDocumentTemplateVersionDal.GetByEDocumentTemplateIDAndPublishDateNotNull(eDocumentTemplateID);
		}

		/// <summary>
		/// Delegates to eDocumentTemplate.GetBinary for the subscription's template instead of this
		/// class's GetBinary. Returns null when the subscription does not exist.
		/// </summary>
		public byte[] GetBinaryFromSubscriptionID(Guid subscriptionID)
		{
			byte[] Result = null;

			Subscription subscription = new Subscription();
			eDocumentDataSet.SubscriptionRow subscriptionRow = subscription.GetBySubscriptionID(subscriptionID);

			if (subscriptionRow != null)
			{
				Result = new eDocumentTemplate().GetBinary(subscriptionRow.eDocumentTemplateID);
			}

			return Result;
		}

		public byte[] GetBinary(Guid eDocumentTemplateVersionID)
		{
			byte[] Result = null;

			// Binaries are cached in the ASP.NET application cache by version ID, with no expiry.
			// Outside a web request HttpContext.Current is null, so both the cache lookup and the
			// insert are skipped and the file is read every time.
			string cacheKey = "version_bin_" + eDocumentTemplateVersionID;

		    var cachedResult = HttpContext.Current?.Cache.Get(cacheKey) as byte[];
		    if (cachedResult != null)
		        return cachedResult;

            // The version ID is appended directly to the configured folder, with no extension,
            // which tells this file apart from the ".json" file.
            string filename = ConfigurationSettings.Instance.eDocumentTemplateVersionFolder + eDocumentTemplateVersionID;

			if (File.Exists(filename))
			{

				FileStream fs = File.OpenRead(filename);
				Result = new byte[fs.Length];
				fs.Read(Result, 0, Result.Length);
				fs.Flush();
				fs.Close();
			}


			// Only a binary that was actually read is cached; a missing file returns null and is
			// looked for again on the next call.
			if (Result != null)
                HttpContext.Current?.Cache.Insert(cacheKey, Result, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.AboveNormal, null);

			return Result;
		}

        /// <summary>
        /// A version counts as JSON when "&lt;folder&gt;&lt;id&gt;.json" exists. GetEDocumentObject
        /// checks this before it looks for a binary.
        /// </summary>
        public bool IsJson(Guid eDocumentTemplateVersionId)
        {
            var filename = ConfigurationSettings.Instance.eDocumentTemplateVersionFolder + eDocumentTemplateVersionId + ".json";
            return File.Exists(filename);
        }

        public JObject GetJson(Guid eDocumentTemplateVersionId)
        {
            var filename = ConfigurationSettings.Instance.eDocumentTemplateVersionFolder + eDocumentTemplateVersionId + ".json";
            // Returns null when the file is missing. The parser skips comments in the file and
            // records no line information.
            if (!File.Exists(filename))
                return null;

            using (StreamReader reader = File.OpenText(filename))
            {
                string fileContents = reader.ReadToEnd();
                return JObject.Parse(fileContents, new JsonLoadSettings()
                {
                    CommentHandling = CommentHandling.Ignore,
                    LineInfoHandling = LineInfoHandling.Ignore
                });
            }
        }

        internal priroRo GetTemplateVersionDocumentFromInstanceID(Guid instanceID)
        {
            // Resolves the instance to its template version and then loads that version's document
            // in the usual way.
            eDocumentInstance inst = new eDocumentInstance();
            eDocumentDataSet.eDocumentInstanceRow inst_row = inst.GetByEDocumentInstanceID(instanceID);

            var doc = GetEDocumentObject(inst_row.eDocumentTemplateVersionID);

            return doc;
        }

        public priroRo GetEDocumentObject(Guid eDocumentTemplateVersionID)
        {
            // The JSON file takes precedence over the binary. A version with neither a JSON file
            // nor a binary file throws.
            if (IsJson(eDocumentTemplateVersionID))
                return priroRo.JsonDeserialize(GetJson(eDocumentTemplateVersionID));
            else
            {
                byte[] binary = GetBinary(eDocumentTemplateVersionID);
                if (binary != null)
                    return BinaryDeserializer.Deserialize(binary);

                throw new Exception("No binary for templateversionid " + eDocumentTemplateVersionID);
            }
        }

        public string GetXmlResponseExample(Guid eDocumentTemplateVersionID)
        {
            priroRo eDocument = GetEDocumentObject(eDocumentTemplateVersionID);

            // An empty instance of the form: the response's elements, with no values
            eDocument.Core.Model.ICoreModel coreModel = new global::eDocument.Core.Model.CoreModel();

            return eDocument.GetXml(coreModel).InnerXml;
        }

        public string GetXsd(Guid eDocumentTemplateVersionID)
        {
            priroRo eDocument = GetEDocumentObject(eDocumentTemplateVersionID);

			// The schema is serialised through an XmlTextWriter into the StringBuilder, whose text
			// is returned.
			XmlSchema xsd = eDocument.GetXsd();
			StringBuilder stringBuilder = new StringBuilder();
			StringWriter sw = new StringWriter(stringBuilder);
			XmlWriter w = new XmlTextWriter(sw);
			xsd.Write(w);

            return stringBuilder.ToString();
        }

		private bool IsCurrentEDocumentTemplateVersion(eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion)
		{
			// True only when the template's CurrentEDocumentTemplateVersionID is this version.
			// False when the template row cannot be found.
			bool Result = false;

			eDocumentTemplate eDocumentTemplate = new eDocumentTemplate();
			eDocumentDataSet.eDocumentTemplateRow eDocumentTemplateRow = eDocumentTemplate.GetByEDocumentTemplateID(eDocumentTemplateVersion.eDocumentTemplateID);

			if (eDocumentTemplateRow != null)
			{
				if (eDocumentTemplateRow.CurrentEDocumentTemplateVersionID == eDocumentTemplateVersion.eDocumentTemplateVersionID)
				{
					Result = true;
				}
			}

			return Result;
		}

		private void SavevlaRenTemplateVersionBinary(eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion)
		{
			try
			{
				// Writes the row's binary to the configured folder plus the version ID, replacing
				// any existing file. Any failure is rethrown with the original message.
				var dir=ConfigurationSettings.Instance.eDocumentTemplateVersionFolder;
				FileStream fs = File.Create( dir + eDocumentTemplateVersion.eDocumentTemplateVersionID.ToString());
				fs.Write(eDocumentTemplateVersion.Binary, 0, eDocumentTemplateVersion.Binary.Length);
				fs.Flush();
				fs.Close();
			}
			catch(Exception ex)
			{
				throw new Exception("Failed to save the eDocumentTemplateVersion binary to disk: " + ex.Message);
			}
		}

		private void SetupFieldRelationSupport(eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion, priroRo document)
		{
			//take care that all FieldRelations are created in the db so the subscription receiver can 'attach' its data
			//it is necessary because we persist the data in binary form

			if (document.FieldRelations != null)
			{
				// Every relation listed on the document is created or refreshed, but it is not
				// recorded in ht here.
				foreach (FieldRelation child in document.FieldRelations)
				{
					CreateFieldRelation(child, eDocumentTemplateVersion);
				}								
			}

			// This pass checks every FieldRelation field found in the document and records its
			// name in ht. The cleanup below deletes every stored relation of the template whose
			// name is not in ht.
			var relationFields = document.GetFieldsOfType<FieldRelation>(false, true);
			Hashtable ht = new Hashtable();
            if (relationFields != null && relationFields.Count > 0)
            {
                for (int i = 0; i < relationFields.Count; i++)
                {
                    FieldRelation child = relationFields[i];
                    if (child != null)
                    {
                        if (child.KeyField == null)
                        {
                            // A missing KeyField or Name stops the insert handler with an
                            // ArgumentException. Relations handled before the failing one have
                            // already been saved, because CreateFieldRelation saves each one
                            // straight away.
                            throw new ArgumentException(string.Format("FieldRelation Name={0}, Caption={1} has no KeyField. Set a KeyField and upload the file again.", child.Name, child.Caption));
                        }
                        else if (string.IsNullOrEmpty(child.Name))
                        {
                            throw new ArgumentException(string.Format("FieldRelation Caption={0} has no Name. Set a Name on the FieldRelation and upload the file again.", child.Caption));
                        }
                        else
                        {
                            CreateFieldRelation(child, eDocumentTemplateVersion);

                            if (!ht.ContainsKey(child.Name))
                            {
                                ht.Add(child.Name, child.Name);
                            }
                        }
                    }
                }
            }

			// remove from db if necessary
			var dal = new DAL.FieldRelation();
			// Stored relations are fetched by template, not by version, so publishing a version
			// removes relations that only older versions used.
			var dsFieldRelations = dal.GetByEDocumentTemplateID(eDocumentTemplateVersion.eDocumentTemplateID);

			if (dsFieldRelations != null && dsFieldRelations.FieldRelation.Count > 0)
			{
				bool updated = false;
				// Delete only marks the loaded rows as deleted, so the indices stay valid during
				// the loop. All removals reach the database in the single Update below.
				for (int i = 0; i < dsFieldRelations.FieldRelation.Count; i++)
				{
					if (!ht.ContainsKey(dsFieldRelations.FieldRelation[i].Name))
					{
						dsFieldRelations.FieldRelation[i].Delete();
						updated = true;
					}
				}

				// only call  db if some deletion was made
				if (updated)
				{
					dal.Update(dsFieldRelations);
				}

			}
		}

		private void CreateFieldRelation(FieldRelation fieldRelation, eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion)
		{

			// Inserts or updates by template ID and name in its own context and saves at once.
			// SingleOrDefault throws if more than one record matches. A new record gets a fresh
			// Id, consumerID as its CustomerId, and an empty description in place of null. An
			// existing record has its caption, description, IsRequired and parent name refreshed,
			// and the parent name is cleared when the relation no longer has a parent. Its Id and
			// CustomerId stay as they were.
			using (var ctx = new eDocument.Model.PriroroContext())
			{
				var relation = ctx.FieldRelations.SingleOrDefault(f => f.TemplateId == eDocumentTemplateVersion.eDocumentTemplateID && f.Name == fieldRelation.Name);

				if (relation==null)
				{
					relation = new eDocument.Model.FieldRelation();
					ctx.FieldRelations.Add(relation);
					relation.Caption = fieldRelation.Caption;
					relation.CustomerId = consumerID;
					relation.Description = fieldRelation.Description == null ? string.Empty : fieldRelation.Description;
					relation.TemplateId = eDocumentTemplateVersion.eDocumentTemplateID;
					relation.Id = Guid.NewGuid();
					relation.Name = fieldRelation.Name;
				    relation.IsRequired = fieldRelation.IsRequired;

				    if (fieldRelation.ParentFieldRelation != null)
				        relation.ParentFieldRelationName = fieldRelation.ParentFieldRelation.Name;
                }
				else
				{
					relation.Caption = fieldRelation.Caption;
					relation.Description = fieldRelation.Description == null ? string.Empty : fieldRelation.Description;
				    relation.IsRequired = fieldRelation.IsRequired;

				    if (fieldRelation.ParentFieldRelation != null)
				        relation.ParentFieldRelationName = fieldRelation.ParentFieldRelation.Name;
                    else
				        relation.ParentFieldRelationName = null;
				}
				ctx.SaveChanges();
			}

		}

		private void eDocumentTemplateVersionDal_RowInserting(object sender, SqlRowUpdatingEventArgs e)
		{
			eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion = (eDocumentDataSet.eDocumentTemplateVersionRow)e.Row;

		    // Pre-publish hooks run before the file is saved. CreateContext is passed as a
		    // delegate rather than called here.
		    HookHelper.ExecuteHooks<PublishVersionHook, PublishVersionHook.Context>(
                () => CreateContext(eDocumentTemplateVersion),
                (hook, context) => hook.PrePublish(context), Services.ServiceUtil.ServiceLocator);

            // A file is written only for rows that carry a non-empty binary.
            if (!eDocumentTemplateVersion.IsBinaryNull() && eDocumentTemplateVersion.Binary != null && eDocumentTemplateVersion.Binary.Length > 0)
			    SavevlaRenTemplateVersionBinary(eDocumentTemplateVersion);
		}

	    private static PublishVersionHook.Context CreateContext(eDocumentDataSet.eDocumentTemplateVersionRow version)
	    {
	        // Builds the hook context from the row's binary and from a model template loaded from
	        // the template row. The version's ID, comment and version number, converted with
	        // Convert.ToInt32, are then set on that template.
	        PublishVersionHook.Context context = new PublishVersionHook.Context();
	        context.Document = BinaryDeserializer.Deserialize(version.Binary);
	        var baseTemplate  = new eDocumentTemplate().GetByEDocumentTemplateID(version.eDocumentTemplateID);
	        var template = new eDocument.Server.Model.eDocumentTemplate();
	        template.LoadRow(baseTemplate);
	        template.eDocumentTemplateVersionID = version.eDocumentTemplateVersionID;
	        template.VersionComment = version.Comment;
	        template.VersionNumber = Convert.ToInt32(version.Version);
	        context.Template = template;
	        return context;
	    }

		private void eDocumentTemplateVersionDal_RowInserted(object sender, SqlRowUpdatedEventArgs e)
		{
			eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion = (eDocumentDataSet.eDocumentTemplateVersionRow)e.Row;

			// Runs once the row has been written, before the document is rebuilt for prefill and
			// relation setup.
			SetConsumerID(eDocumentTemplateVersion);

			// The document comes from the binary when one is present and otherwise from the _json
			// text given to Update. Prefill setup runs first, then FieldRelation sync, then the
			// post-publish hooks.
			priroRo document = !eDocumentTemplateVersion.IsBinaryNull() && eDocumentTemplateVersion.Binary != null &&
			                eDocumentTemplateVersion.Binary.Length > 0
			    ? BinaryDeserializer.Deserialize(eDocumentTemplateVersion.Binary)
			    : priroRo.JsonDeserialize(JObject.Parse(_json));

			var dbFactory = new global::eDocument.Model.DefaultDbFactory();
			var prefillHandler = new PrefillCodeHandler(dbFactory, new CodeFieldColumnRepository(dbFactory), new CodeFieldRepository(dbFactory));
			// Prefill support is keyed by both the version ID and the template ID of the inserted
			// row.
			prefillHandler.SetupPrefillSupport(new global::eDocument.Model.TemplateVersion { Id = eDocumentTemplateVersion.eDocumentTemplateVersionID, TemplateId = eDocumentTemplateVersion.eDocumentTemplateID }, document);

			SetupFieldRelationSupport(eDocumentTemplateVersion, document);

			HookHelper.ExecuteHooks<PublishVersionHook, PublishVersionHook.Context>(() => CreateContext(eDocumentTemplateVersion),
                (hook, context) => hook.PostPublish(context), Services.ServiceUtil.ServiceLocator);
		}

	}
}
