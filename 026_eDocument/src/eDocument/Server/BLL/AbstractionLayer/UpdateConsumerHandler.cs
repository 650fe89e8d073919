/*
 * Replaces the calling consumer's PropertyBag with the request value. The row is always loaded by
 * the caller's own ConsumerID, so no other consumer can be targeted through the request. The new
 * bag replaces the old one as given, with no merging, and the row's dataset is saved.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using eDocument.Server.DAL;
    using eDocument.Server.Model;
    using eDocument.Server.Model.eDocumentDataSetTableAdapters;
    using eDocument.Server.Model.Requests;
    using eDocument.Server.Model.Responses;

    /// <summary>
    /// This handler will process and handle the request and then create the response obejct the UpdateConsumerResposne
    /// </summary>
    internal class UpdateConsumerHandler : Handler<UpdateConsumerRequest, UpdateConsumerResponse>
    {
        /// <summary>
        /// Process the UpdateConsumerRequest request
        /// </summary>
        /// <param name="request">Request with data used for execution of the request.</param>
        /// <returns>Response containing the result of the execution.</returns>
        public override UpdateConsumerResponse Process(UpdateConsumerRequest request)
        {
            // The request carries no id; the target always comes from this.Consumer.
            var consumerBLL = new global::eDocument.Server.DAL.Consumer();
            // Only update the consumer with the same id as the calling consumer
            var consumerRow = consumerBLL.GetByConsumerID(this.Consumer.ConsumerID);

            // Set new property bag
            consumerRow.PropertyBag = request.PropertyBag;

            // Commit changes to database.
            consumerBLL.Update(consumerRow.Table.DataSet as eDocumentDataSet);
            // Success with no message once the dataset is saved.
            return this.Success();
        }
    }

    /// <summary>
    /// UpdateConsumerRequest asmx update request
    /// </summary>
    public class UpdateConsumerRequest : Request
    {
        /// <summary>
        /// Gets or sets property bag - custom xml on consumer
        /// </summary>
        public string PropertyBag { get; set; }
    }

    /// <summary>
    /// UpdateConsumerResponse asmx updateconsumer response
    /// </summary>
    public class UpdateConsumerResponse : Response
    {
    }
}
