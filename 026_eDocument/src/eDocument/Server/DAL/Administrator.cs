/*
 * Gives typed access to the Administrator table: the administrators of one consumer, one
 * administrator by id, or one by a username and password pair.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table Administrator for the business layer and the services.
    /// </summary>
    public class Administrator : BaseComponent
    {
        private const string Select = "SELECT AdministratorID, ConsumerID, Username, Password, Name, EmailAddress, CreatedOn FROM [Administrator]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "Administrator");
        }

        public eDocumentDataSet Get(Guid consumerID)
        {
            return Fill("Administrator", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.AdministratorRow Get(string username, string password)
        {
            // Username and Password must both equal the given values in the same row. Both values
            // go in as named parameters, not as SQL text.
            return FillRow<eDocumentDataSet.AdministratorRow>("Administrator", Select + " WHERE Username = @username AND Password = @password", P("@username", username), P("@password", password));
        }

        public eDocumentDataSet.AdministratorRow GetAdministratorByAdministratorID(Guid administratorID)
        {
            return FillRow<eDocumentDataSet.AdministratorRow>("Administrator", Select + " WHERE AdministratorID = @administratorID", P("@administratorID", administratorID));
        }
    }
}
