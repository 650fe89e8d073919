/*
 * Builds a ConsumerContext for the calling consumer, or for one of its subscribers found by ID or
 * username, and can add a public encryption key. The lookup and the parent check end in one of two
 * results. One is a copied Customer plus its related rows: register entry, DSF entry, return URL
 * and delete profile. The other is a failed response. Only after a successful build does the
 * handler decide whether a key is needed. That choice rests on the customer's encryption mode, or
 * on its vault module together with a configured vault URL.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    sealed class GetConsumerContextHandler : Handler<GetConsumerContextRequest, GetConsumerContextResponse>
    {
        readonly IConfigurationSettings _configurationSettings;
        readonly EncryptionKeyHelper _encryptionKeyHelper;


        public GetConsumerContextHandler(IConfigurationSettings configurationSettings, EncryptionKeyHelper encryptionKeyHelper)
        {
            _configurationSettings = configurationSettings;
            _encryptionKeyHelper = encryptionKeyHelper;
        }


        public override GetConsumerContextResponse Process(GetConsumerContextRequest request)
        {
            // Holds the customer whose encryption settings drive the key step: the looked-up row
            // (null if not found) or the calling consumer.
            Customer consumerRow;


            using (var db = DbFactory.CreateDbContext())
            {
                // A non-empty ConsumerID takes precedence over Username; when neither is given,
                // the caller's own context is built instead.
                if (request.ConsumerID != Guid.Empty || !string.IsNullOrEmpty(request.Username))
                {
                    // SingleOrDefault returns null when nothing matches and throws if more than
                    // one customer shares the ID or username.
                    Customer row = request.ConsumerID != Guid.Empty
                        ? db.Customers
                            .AsNoTracking().SingleOrDefault(c => c.Id == request.ConsumerID)
                        : db.Customers
                            .AsNoTracking().SingleOrDefault(c => c.Username == request.Username);
                    consumerRow = row;
                    if (row != null)
                    {
                        // IsSubscriber is set true on this path even when the requested row is the
                        // caller itself.
                        if (row.CreatedByCustomerId == Consumer.Id || row.Id == Consumer.Id)
                        {
                            Success();
                            Response.ConsumerContext = new ConsumerContext();
                            Response.ConsumerContext.Consumer = ConvertToConsumer(row);
                            Response.ConsumerContext.IsSubscriber = true;

                            var returnUrlOnConsumer = db.ReturnUrlOnConsumers
                                .SingleOrDefault(x => x.ConsumerID == request.ConsumerID);
                            if (returnUrlOnConsumer != null)
                            {
                                Response.ConsumerContext.ReturnUrlOnConsumer = returnUrlOnConsumer;
                            }
                            
                            AttachConsumerRelatedData(db, Response.ConsumerContext, row);
                        }
                        else
                        {
                            // Message arguments are the caller's username followed by the
                            // requested customer's username.
                            Fail("consumer_is_not_parent_of_requested_subscriber", Consumer.Username, row.Username);
                        }
                    }
                    else
                    {
                        Fail("consumer_not_found");
                    }
                }
                else
                {
                    Success();
                    Response.ConsumerContext = new ConsumerContext();
                    Response.ConsumerContext.Consumer = ConvertToConsumer(Consumer);
                    Response.ConsumerContext.IsSubscriber = false;
                    AttachConsumerRelatedData(db, Response.ConsumerContext, Consumer);
                    consumerRow = Consumer;
                }

                // Skips the key step after any failure, so a failed lookup never reaches the
                // encryption helper.
                if (Response.IsSuccess && consumerRow != null && Response.ConsumerContext != null &&
                    Response.ConsumerContext.Consumer != null)
                {
                    // A null EncryptionMode and a zero EncryptionMode both count as encryption
                    // off.
                    bool hasEncryptonEnabled = consumerRow.EncryptionMode != null && consumerRow.EncryptionMode != 0;
                    // Contains is a case-sensitive substring test on AdditionalModules, and the
                    // vault only counts when a vault URL is also configured.
                    bool hasVaultModuleSet = !String.IsNullOrWhiteSpace(consumerRow.AdditionalModules) &&
                                            consumerRow.AdditionalModules.Contains("priroro-vault");
                    hasVaultModuleSet &= !String.IsNullOrWhiteSpace(_configurationSettings.VaultUrl);

                    if (request.NeedEncryptionKey && (hasEncryptonEnabled || hasVaultModuleSet))
                    {
                        var encryptionKey = _encryptionKeyHelper.GetEncryptionKey(consumerRow);
                        // A null key still returns a successful context, just without
                        // EncryptionKeyId and EncryptionKey.
                        if (encryptionKey == null)
                        {
                            return Response;
                        }

                        Response.ConsumerContext.EncryptionKeyId = encryptionKey.Id;
                        Response.ConsumerContext.EncryptionKey = encryptionKey.PublicKey;
                    }   
                }
            }


            return Response;
        }

        /// <summary>
        /// Loads four optional rows keyed by the customer's Id; each is null when absent, and a
        /// duplicate row makes SingleOrDefault throw.
        /// </summary>
        void AttachConsumerRelatedData(PriroroContext db, ConsumerContext context, Customer consumerRow)
        {
            context.EnhetsregisteretConsumer = db.EnhetsregisteretCustomers
                .AsNoTracking().SingleOrDefault(e => e.CustomerId == consumerRow.Id);
            context.DsfConsumer = db.DsfCustomers.AsNoTracking()
                .SingleOrDefault(d => d.CustomerId == consumerRow.Id);
            context.ReturnUrlOnConsumer = db.ReturnUrlOnConsumers.AsNoTracking()
                .SingleOrDefault(d => d.ConsumerID == consumerRow.Id);
            context.DeleteProfile = db.DeleteProfiles.AsNoTracking()
                .SingleOrDefault(d => d.CustomerId == consumerRow.Id);
        }

        /// <summary>
        /// Copies the customer field by field into a new Customer, so the response does not hand
        /// out the row instance that was read.
        /// </summary>
        Customer ConvertToConsumer(Customer consumerRow)
        {
            var item = new Customer();
            item.Address1 = consumerRow.Address1;
            item.Address2 = consumerRow.Address2;
            item.City = consumerRow.City;
            item.Comment = consumerRow.Comment;
            item.Id = consumerRow.Id;
            item.CreatedByCustomerId = consumerRow.CreatedByCustomerId;
            item.CreatedOn = consumerRow.CreatedOn;
            item.EmailAddress = consumerRow.EmailAddress;
            item.Frontpage = consumerRow.Frontpage;
            item.Name = consumerRow.Name;
            item.OrgNo = consumerRow.OrgNo;
            item.PropertyBag = consumerRow.PropertyBag;
            item.JsonProperties = consumerRow.JsonProperties;
            item.ImageUrl = consumerRow.ImageUrl;
            item.EmailAddressAbortedProcess = consumerRow.EmailAddressAbortedProcess;
            item.ParentCustomerId = consumerRow.ParentCustomerId;
            item.Password = consumerRow.Password;
            item.Telefax = consumerRow.Telefax;
            item.Telephone = consumerRow.Telephone;
            item.Url = consumerRow.Url;
            item.HttpPostUrl = consumerRow.HttpPostUrl;
            item.Username = consumerRow.Username;
            // A relative image path is prefixed with the configured base URL, adding a slash if
            // needed; for example, base "img" and image "crest.png" give "img/crest.png".
            if (!String.IsNullOrEmpty(consumerRow.ImageUrl))
            {
                if (_configurationSettings.IsKommuneVaapenImageUrlSet)
                {
                    string baseUrl = _configurationSettings.KommuneVaapenImageUrl;
                    if (!baseUrl.EndsWith("/"))
                        baseUrl += "/";
                    item.ImageUrl = baseUrl + consumerRow.ImageUrl;
                }
                else
                    item.ImageUrl = consumerRow.ImageUrl;
            }

            item.Zip = consumerRow.Zip;
            // Null AdditionalModules and CssUrl become empty strings and a null EncryptionMode
            // becomes 0, so callers receive non-null values for these fields.
            item.AdditionalModules = consumerRow.AdditionalModules ?? string.Empty;
            item.AvailableCultures = consumerRow.AvailableCultures;
            item.OperationModel = consumerRow.OperationModel;
            item.CssUrl = consumerRow.CssUrl ?? string.Empty;
            item.EncryptionMode = consumerRow.EncryptionMode ?? 0;
            item.EncryptionKeyId = consumerRow.EncryptionKeyId;
            return item;
        }
    }
}
