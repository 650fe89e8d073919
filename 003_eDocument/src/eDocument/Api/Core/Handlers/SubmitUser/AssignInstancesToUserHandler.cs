/*
 * Reconciles a submit user found by e-mail with the hashed form of the username just used to log
 * in. If another user already has that hash, the e-mail user's tasks and instances move to that
 * user, the e-mail is copied over and the e-mail user is deleted. Otherwise the e-mail user simply
 * takes the new hash. All changes are saved in one SaveChanges call.
 */
namespace eDocument.Api.Core.Handlers.SubmitUser
{
    using System;
    using System.Linq;
    using Common;
    using eDocument.Core.Web;
    using eDocument.Model;

    public class AssignInstancesToUserHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;

        public AssignInstancesToUserHandler(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public void Handle(string email, string usernameUnhashed)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return;
            }

            // E-mails are compared upper-cased, so only records stored in upper case match.
            email = email.ToUpperInvariant();

            using (var db = _dbFactory.CreateDbContext())
            {
                var existingUserBasedOnEmail = db.SubmitUsers.SingleOrDefault(u => u.Email == email);
                if (existingUserBasedOnEmail == null)
                {
                    return;
                }

                var hashedUsername = ApiUser.GetHashedUserId(usernameUnhashed);
                // When the stored hash already equals the new one, nothing changes and nothing is
                // saved.
                if (existingUserBasedOnEmail.Username != hashedUsername)
                {
                    var existingUserBasedOnUsername = db.SubmitUsers.SingleOrDefault(u => u.Username == hashedUsername);
                    if (existingUserBasedOnUsername != null)
                    {
                        // Tasks and instances are repointed before the e-mail user is removed, so
                        // none of them keep referring to the deleted record.
                        var tasks = db.InstanceTasks.Where(t => t.SubmitUserId == existingUserBasedOnEmail.Id);
                        var instances = db.Instances.Where(i => i.SubmitUserId == existingUserBasedOnEmail.Id);

                        foreach (var task in tasks)
                        {
                            task.SubmitUserId = existingUserBasedOnUsername.Id;
                        }

                        foreach (var instance in instances)
                        {
                            instance.SubmitUserId = existingUserBasedOnUsername.Id;
                        }

                        // kopier email
                        existingUserBasedOnUsername.Email = existingUserBasedOnEmail.Email;
                        // slett
                        db.SubmitUsers.Remove(existingUserBasedOnEmail);
                    }
                    else
                    {
                        // Case: A user that was upgraded with new username (SKJEMA-390). The user has now logged in with new username for the first time.
                        // All instances are associated with the old user.
                        // Solution: Change the username in the existing user record and all will be fine. Basically, treat it like a name change.
                        existingUserBasedOnEmail.Username = hashedUsername;
                    }

                    // Runs for both branches, so the merge's updates and its delete are committed
                    // together.
                    db.SaveChanges();
                }
            }
        }
    }
}
