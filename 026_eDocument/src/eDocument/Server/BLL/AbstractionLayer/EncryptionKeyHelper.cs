/*
 * Resolves a consumer's encryption key by asking the vault service for the current key instance
 * and mirroring it in the local EncryptionKeys table. GetEncryptionKey reuses a stored row that
 * has the vault's id; otherwise CreateEncryptionKeyRow inserts one. Either path can point the
 * consumer row, and the consumer object passed in, at that key.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;
using Common.Logging;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public sealed class EncryptionKeyHelper : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly IClock _clock;
        private readonly IVaultService _vaultService;
        private readonly IConfigurationSettings _configurationSettings;
        private static readonly ILog Log = LogManager.GetLogger(typeof(EncryptionKeyHelper).FullName);

        public EncryptionKeyHelper(IDbFactory dbFactory, IClock clock, IConfigurationSettings configurationSettings, IVaultService vaultService)
        {
            _dbFactory = dbFactory;
            _clock = clock;
            _configurationSettings = configurationSettings;
            _vaultService = vaultService;
        }

        public EncryptionKey GetEncryptionKey(Customer consumer)
        {
            VaultKeyResponse vaultKeyResponse = _vaultService.GetEncryptionKey(consumer.Username);
            // The vault's key instance id doubles as the local row id; a value that is not a GUID
            // makes the Guid constructor throw before any database access.
            Guid keyInstanceId = new Guid(vaultKeyResponse.KeyInstanceId);

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // sjekk om key i vault finnes lokalt
                EncryptionKey encryptionKeyRow = db.EncryptionKeys.SingleOrDefault(x => x.Id == keyInstanceId);
                if (encryptionKeyRow == null)
                {
                    string fromUrl = _configurationSettings.VaultUrl;
                    encryptionKeyRow = CreateEncryptionKeyRow(consumer, vaultKeyResponse, fromUrl, db);
                                        Log.InfoFormat("Got keyID '{0}' from {1}.", vaultKeyResponse.KeyInstanceId, fromUrl);
                }
                else if (consumer.EncryptionKeyId != null && consumer.EncryptionKeyId != keyInstanceId)
                {
                    Customer consumerRow = db.Customers.Single(x => x.Id == consumer.Id);
                    consumerRow.EncryptionKeyId = encryptionKeyRow.Id;
                    consumer.EncryptionKeyId = encryptionKeyRow.Id;
                    db.SaveChanges();
                }

                return encryptionKeyRow;
            }
        }

        private EncryptionKey CreateEncryptionKeyRow(Customer returnConsumerRow, VaultKeyResponse vaultKeyResponse, string fromUrl, PriroroContext db)
        {
            EncryptionKey encryptionKeyRow = new EncryptionKey();
            db.EncryptionKeys.Add(encryptionKeyRow);

            encryptionKeyRow.Id = new Guid(vaultKeyResponse.KeyInstanceId);
            encryptionKeyRow.KeyName = vaultKeyResponse.KeyInstanceId;
            encryptionKeyRow.CustomerId = returnConsumerRow.Id;
            encryptionKeyRow.CreatedOn = _clock.Now;
            encryptionKeyRow.FromUrl = fromUrl;
            encryptionKeyRow.PublicKey = vaultKeyResponse.Key;
            // For example, a vault Size of 2048 gives KeyType 'length=2048'.
            encryptionKeyRow.KeyType =  "length=" + vaultKeyResponse.Size.ToString();
            encryptionKeyRow.Comment = "[GetConsumerContextHandler]";

            // The first save stores the key row, and only then does the second save point the
            // customer row at it. The in-memory consumer is updated too, so the caller sees the
            // new id.
            db.SaveChanges();

            Customer consumerRow = db.Customers.Single(x => x.Id == returnConsumerRow.Id);
            consumerRow.EncryptionKeyId = encryptionKeyRow.Id;
            returnConsumerRow.EncryptionKeyId = encryptionKeyRow.Id;

            db.SaveChanges();

            return encryptionKeyRow;
        }
    }
}
