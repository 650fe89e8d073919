/*
 * Looks up submit users by id or username, and maps a username to an id, optionally creating the
 * user. Each method opens and disposes its own context.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Integration;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Core.Model;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Core.Web;

namespace eDocument.Server.BLL.AbstractionLayer
{
	public sealed class SubmitUserRepository : ISubmitUserRepository, IApiService
	{
		private readonly IDbFactory _dbFactory;

		private readonly IClock _clock;

		public SubmitUserRepository(IDbFactory dbFactory, IClock clock)
		{
			_dbFactory = dbFactory;
			_clock = clock;
		}
		/// <summary>
		/// Retrieves the Id of the SubmitUser with the matching username, creating one if it does not exist and creation is requested.
		/// </summary>
		public Guid GetId(string username, Guid customerId, bool createIfNotFound, out bool createdNewSubmitUser)
		{
			using (var dbContext = _dbFactory.CreateDbContext())
			{
				createdNewSubmitUser = false;
				var id = Guid.Empty;


				var user = dbContext.SubmitUsers.SingleOrDefault(u => u.Username == username);
				if (user == null && createIfNotFound)
				{
					// User does not exist and we need to create a new one
					user = new global::eDocument.Model.SubmitUser
					{
						Id = Guid.NewGuid(),
						CreatedOn = _clock.Now,
						ConsumerId = customerId,
						Username = username,
						Namespace = string.Empty
					};

					dbContext.SubmitUsers.Add(user);
					dbContext.SaveChanges();

					id = user.Id;
					createdNewSubmitUser = true;
				}
				else if (user != null)
				{
					id = user.Id;
				}

				return id;
			}
		}

		public global::eDocument.Model.SubmitUser GetById(Guid id)
		{
			using (var dbContext = _dbFactory.CreateDbContext())
			{
				// This returns null when no user has the id.
				var user = dbContext.SubmitUsers.SingleOrDefault(u => u.Id == id);

				return user;
			}
		}

        public global::eDocument.Model.SubmitUser GetByUsername(string username)
        {
            using (var dbContext = _dbFactory.CreateDbContext())
            {
                var user = dbContext.SubmitUsers.SingleOrDefault(u => u.Username == username);

                return user;
            }
        }
    }
}
