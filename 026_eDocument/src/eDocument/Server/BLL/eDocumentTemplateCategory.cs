/*
 * Builds and reads lists of template categories for a consumer. GetAvailableCategories gathers,
 * per consumer, the categories linked to the templates it owns plus the categories it subscribes
 * to. All of these go into one working set, and the method returns a copy sorted by Caption.
 * Subscribed categories become constructed category rows whose caption, image and description can
 * be overridden by the subscription. The other methods hand single lookups and saves straight to
 * DAL.eDocumentTemplateCategory.
 */
using System;
using System.Data;
using Common.Logging;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
    internal class eDocumentTemplateCategory
    {
        private readonly static ILog log = LogManager.GetLogger(typeof(eDocumentTemplateCategory).FullName); 

        public void Update(eDocumentDataSet ds)
        {
            DAL.eDocumentTemplateCategory cat = new DAL.eDocumentTemplateCategory();
            cat.Update(ds);
        }

        /// <summary>
        /// With includeParentConsumer set, the consumer's CreatedByCustomerId is passed along with
        /// its own id to the two-id DAL overload. An unknown consumer, or one without
        /// CreatedByCustomerId, falls back to the single-id lookup.
        /// </summary>
        public eDocumentDataSet GetByConsumerID(Guid consumerID, bool includeParentConsumer = false)
        {
            DAL.eDocumentTemplateCategory cat = new DAL.eDocumentTemplateCategory();
            if (includeParentConsumer == true)
            {
                Consumer consumer = new Consumer();
                var conModel = consumer.GetByConsumerID(consumerID);

                if (conModel != null && conModel.CreatedByCustomerId != null)
                {
                    var parentConsumerId = conModel.CreatedByCustomerId.Value;
                    return cat.GetByConsumerID(consumerID, parentConsumerId);
                }
            }
            
            return cat.GetByConsumerID(consumerID);

        }

        public eDocumentDataSet GetAvailableCategories(Guid consumerID, bool includeChildConsumers)
        {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            GetAvailableCategoriesHelper(consumerID, ds);

            // Each child consumer adds its own owned and subscribed categories to the same working
            // set. Merge matches owned category rows on their key, and the subscription step skips
            // any category already present, so a category shared by several consumers appears
            // once.
            if (includeChildConsumers == true)
            {
                Consumer consumer = new Consumer();
                eDocumentDataSet dsChildren = consumer.GetAllChildConsumers(consumerID);

                foreach (eDocumentDataSet.ConsumerRow child in dsChildren.Consumer)
                {
                    GetAvailableCategoriesHelper(child.ConsumerID, ds);
                }
            }

            // Sort the eDocument template categories
            DataRow[] rows = ds.eDocumentTemplateCategory.Select(null, "Caption ASC");

            // Create a new eDocument template category dataset
            eDocumentDataSet dsResult = new eDocumentDataSet();

            // Add the rows in sorted order to the new eDocument template category dataset
            foreach (eDocumentDataSet.eDocumentTemplateCategoryRow row in rows)
            {
                // Importing the rows in sorted order makes the result's row order follow Caption
                // ascending. The result set keeps default constraint checking.
                dsResult.eDocumentTemplateCategory.ImportRow(row);
            }

            return dsResult;
        }

        /// <summary>
        /// Helper function to fetch the available eDocument template categories.
        /// </summary>
        /// <param name="consumerID"></param>
        /// <param name="dsCategories"></param>
        private void GetAvailableCategoriesHelper(Guid consumerID, eDocumentDataSet dsCategories)
        {
            /// Get eDocument template categories owned by the consumer            
            eDocumentTemplateCategory eDocumentTemplateCategory = new eDocumentTemplateCategory();
            eDocumentTemplateOnEDocumentTemplateCategory eDocumentTemplateOnCategory = new eDocumentTemplateOnEDocumentTemplateCategory();

            DAL.ConsumerOnEDocumentTemplateCategory consumerOnCategory = new DAL.ConsumerOnEDocumentTemplateCategory();
            DAL.SubscribedEDocumentTemplate subscribedOnCategory = new DAL.SubscribedEDocumentTemplate();


            log.Debug("Getting all templates owned by the consumer");
            eDocumentTemplate eDocumentTemplate = new eDocumentTemplate();
            eDocumentDataSet dsTemplates = eDocumentTemplate.Get(consumerID);
            log.Debug("Got " + dsTemplates.eDocumentTemplate.Count.ToString() +" templates");

            log.Debug("Iterating all owned templates");
            foreach (eDocumentDataSet.eDocumentTemplateRow template in dsTemplates.eDocumentTemplate)
            {
                // Get the eDocument template's categories
                var ds = eDocumentTemplateOnCategory.GetByEDocumentTemplateID(template.eDocumentTemplateID);

                // Get the categories
                foreach (eDocumentDataSet.eDocumentTemplateOnEDocumentTemplateCategoryRow row in ds.eDocumentTemplateOnEDocumentTemplateCategory)
                {
                    // Merges the whole set holding the category row, so a category linked to
                    // several owned templates ends up once, matched on its key. Each linked
                    // category id must resolve to a row, since .Table is read from the result.
                    dsCategories.Merge(eDocumentTemplateCategory.GetByEDocumentTemplateCategoryID(row.eDocumentTemplateCategoryID).Table.DataSet);
                }
            }
            log.Debug("Finish iterating all owned templates");

            /// Get eDocument template categories subscribed by the consumer
            log.Debug("Getting subscribed categories");
            DAL.SubscribedCategories subscribedCategories = new DAL.SubscribedCategories();
            eDocumentDataSet dsSubscribedCategories = subscribedCategories.GetBySubscribedByConsumerID(consumerID);
            foreach (eDocumentDataSet.SubscribedCategoriesRow row in dsSubscribedCategories.SubscribedCategories)
            {
                // Subscriptions without a category id are skipped.
                if (row.IseDocumentTemplateCategoryIDNull())
                {
                    continue;
                }
                // Make sure the eDocument template category is not added twice. This can happen when switching connection string temporarily.
                if (dsCategories.eDocumentTemplateCategory.FindByeDocumentTemplateCategoryID(row.eDocumentTemplateCategoryID) != null)
                {
                    continue;
                }
                // Builds a category row from the subscription. The subscribing consumer becomes
                // ConsumerID, CreatedOn is DateTime.MinValue, and each New* value replaces the
                // base value only when it is non-null and non-empty. Example: an empty NewCaption
                // with a set Caption keeps Caption.
                eDocumentDataSet.eDocumentTemplateCategoryRow template = dsCategories.eDocumentTemplateCategory.NeweDocumentTemplateCategoryRow();
                template.eDocumentTemplateCategoryID = row.eDocumentTemplateCategoryID;
                template.ConsumerID = row.SubscribedByConsumerID;
                template.CreatedOn = System.DateTime.MinValue;
                template.Name = row.Name;
                if (!row.IsNewCaptionNull() && !String.IsNullOrEmpty(row.NewCaption))
                    template.Caption = row.NewCaption;
                else
                    template.Caption = row.Caption;
                if (!row.IsNewImageUrlNull() && !String.IsNullOrEmpty(row.NewImageUrl))
                    template.ImageUrl = row.NewImageUrl;
                else
                    template.ImageUrl = row.ImageUrl;
                if (!row.IsNewCommentNull() && !String.IsNullOrEmpty(row.NewComment))
                    template.Description = row.NewComment;
                else
                    template.Description = row.Description;
                template.Code = row.Code;
                // The row is added to the working set so the duplicate check above sees it for
                // later subscriptions and child consumers.
                dsCategories.eDocumentTemplateCategory.AddeDocumentTemplateCategoryRow(template);

            }
            log.Debug("Done getting subscribed categories");
        }

        public eDocumentDataSet.eDocumentTemplateCategoryRow GetByEDocumentTemplateCategoryID(Guid eDocumentTemplateCategoryID)
        {
            DAL.eDocumentTemplateCategory cat = new DAL.eDocumentTemplateCategory();
            return cat.GetByEDocumentTemplateCategoryID(eDocumentTemplateCategoryID);
        }

        public eDocumentDataSet.eDocumentTemplateCategoryRow GetByCode(string code)
        {
            DAL.eDocumentTemplateCategory cat = new DAL.eDocumentTemplateCategory();
            return cat.GetByCode(code);
        }
    }
}
