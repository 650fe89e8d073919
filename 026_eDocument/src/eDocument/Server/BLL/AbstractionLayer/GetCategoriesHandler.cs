/*
 * Lists template categories for the calling consumer, or for a subscriber that the consumer
 * created or itself is, converting each database row into the API category model. Without a
 * subscriber ID it returns the consumer's own categories, sorted by caption. With a subscriber ID
 * it first checks the parent relation. It then returns either the consumer's own categories or
 * those that GetAvailableCategories yields for the subscriber.
 */
using System;
using System.Linq;
using eDocument.Core.Util;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    sealed partial class GetCategoriesHandler : Handler<GetCategoriesRequest, GetCategoriesResponse>
    {
        readonly ConsumerRepository _consumerRepository;


        public GetCategoriesHandler(ConsumerRepository consumerRepository)
        {
            _consumerRepository = consumerRepository;
        }


        public override GetCategoriesResponse Process(GetCategoriesRequest request)
        {
            using (var db = DbFactory.CreateDbContext())
            {
                if (request.SubscriberConsumerID == Guid.Empty)
                {
                    var ownCategories = db.Category.AsNoTracking().Where(x => x.CustomerId == Consumer.Id).OrderBy(x => x.Caption).ToList();
                    // With no categories, Response.Categories stays unset rather than becoming an
                    // empty array; the subscriber branch below always assigns an array, possibly
                    // empty.
                    if (ownCategories.Count > 0)
                        Response.Categories = ownCategories.Select(x => Convert(x)).ToArray();

                    Success();
                }
                else
                {
                    Customer subscriber = _consumerRepository.GetByCustomerId(request.SubscriberConsumerID);
                    if (subscriber == null)
                        return Fail("subscriberconsumer_not_found");

                    // A subscriber qualifies when the calling consumer created it or when it is
                    // the calling consumer itself.
                    var workWithConsumersCategories = (subscriber.CreatedByCustomerId == Consumer.Id 
                                                       || subscriber.Id == Consumer.Id);
                    if (!workWithConsumersCategories)
                        return Fail("subscriber_not_child_of_consumer");


                    // OnlyCheckOwnedCategories returns the calling consumer's categories, not the
                    // subscriber's, and this list is not sorted.
                    var categories = request.OnlyCheckOwnedCategories
                        ? db.Category.AsNoTracking().Where(x => x.CustomerId == Consumer.Id).ToList()
                        : GetAvailableCategories(request.SubscriberConsumerID).ToList();
                    Response.Categories = categories.Select(x => Convert(x)).ToArray();
                    Success();
                }

                return Response;
            }
        }


        static Model.eDocumentTemplateCategory Convert(Category row)
        {
            var item = new Model.eDocumentTemplateCategory();
            item.Caption = row.Caption;
            item.Description = row.Description;
            item.eDocumentTemplateCategoryID = row.Id;
            item.ImageUrl = row.ImageUrl;
            item.Code = row.Code;
            return item;
        }
    }
}
