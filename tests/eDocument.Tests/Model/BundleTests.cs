/*
 * Round-trips a Bundle through ToToken and FromToken with a random 32-byte key, and checks that a
 * second random key cannot read the token back.
 */
using System;
using System.Security.Cryptography;
using eDocument.Model;
using Xunit;

namespace eDocument.Tests.Model
{
    public class BundleTests
    {
        [Fact]
        public void A_bundle_token_reads_back_with_its_key_and_not_with_another()
        {
            var key = new byte[32];
            var otherKey = new byte[32];
            // Both keys are filled from a cryptographic generator, so they almost surely differ.
            using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(key); rng.GetBytes(otherKey); }
            var bundle = new Bundle
            {
                Id = Guid.NewGuid(), CreatedOn = new DateTime(2024, 5, 1, 12, 30, 0), Status = "pending",
                FormBoxId = Guid.NewGuid(), VapourClientId = Guid.NewGuid()
            };

            var token = bundle.ToToken(key);
            var read = Bundle.FromToken(token, key);

            Assert.Equal(bundle.Id, read.Id);
            Assert.Equal(bundle.CreatedOn, read.CreatedOn);
            Assert.Equal("pending", read.Status);
            Assert.Equal(bundle.FormBoxId, read.FormBoxId);
            Assert.Equal(bundle.VapourClientId, read.VapourClientId);
            // AdminUserId was never set, so it must come back null and not as some default value.
            Assert.Null(read.AdminUserId);
            Assert.ThrowsAny<Exception>(() => Bundle.FromToken(token, otherKey));
        }
    }
}
