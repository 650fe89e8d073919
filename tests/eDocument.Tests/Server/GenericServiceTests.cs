using System;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>ServiceUtil.GenericService, as the services run every request: validated, the consumer
    /// authenticated, then the handler the container resolves answers.</summary>
    public class GenericServiceTests
    {
        private static GetZipCodesResponse GetZipCodes(GetZipCodesRequest request)
        {
            return ServerDatabase.GenericService<GetZipCodesRequest, GetZipCodesResponse>("GetZipCodesHandler", request);
        }

        [Fact]
        public void A_request_reaches_its_handler_only_when_valid_and_from_a_known_consumer()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "kommune", Password = "hemmelig", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.ZipCodes.Add(new ZipCode { Postnr = "5003", City = "Bergen", KommuneNummer = "4601", KommuneNavn = "Bergen", Type = "G" });
                db.SaveChanges();
            }
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<GetZipCodesRequest>("kommune");
                request.ZipCode = "5003";
                var response = GetZipCodes(request);
                Assert.True(response.IsSuccess, response.Message);
                Assert.Equal("4601", response.ZipCodes.Single().Kommunenummer);
                Assert.False(string.IsNullOrEmpty(response.ServerVersion));

                // a password, when sent, must be the customer's
                request.Credentials.Password = "feil";
                response = GetZipCodes(request);
                Assert.False(response.IsSuccess);
                Assert.Equal("consumer_not_authenticated", response.ErrorResource);
                Assert.Null(response.ZipCodes);

                // no credentials: refused as invalid before any handler runs
                request.Credentials = null;
                response = GetZipCodes(request);
                Assert.False(response.IsSuccess);
                Assert.Equal("request_invalid", response.ErrorResource);
                Assert.Equal("Request parameter not valid", response.Message);
                Assert.Null(response.ZipCodes);
            }
        }
    }
}
