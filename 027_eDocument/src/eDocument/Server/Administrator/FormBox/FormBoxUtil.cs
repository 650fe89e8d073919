/*
 * Creates a form box for a customer: it looks up the acting admin user, creates a vault key
 * through VaultAdmin.Util, and adds a FormBox carrying that key's public key and ids. It also adds
 * a link row giving the admin the "box-creator" role on the box. Both entities are only added to
 * the passed context, so they are stored only when the caller calls SaveChanges.
 */
using System;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Administrator.VaultAdmin;

namespace eDocument.Server.Administrator.FormBox
{
    public static class FormBoxUtil
    {
        internal static Guid CreateBox(PriroroContext db, string boxName, VapourClient vapourClient, Customer customer, string adminUsername)
        {
            // Single throws if adminUsername has no admin user row, before any vault key is
            // created.
            var currentUser = db.AdminUsers.Single(u => u.Username == adminUsername);

            // create vault key
            var keyInstance = VaultAdmin.Util.CreateVaultKey(vapourClient, customer.Username, adminUsername);

            // The id is assigned here on the client so the link row can reference the box before
            // either is saved.
            var box = new global::eDocument.Model.FormBox()
            {
                Name = boxName,
                CustomerId = customer.Id,
                Id = Guid.NewGuid(),
                PublicKey = keyInstance.KeyBinary,
                KeyInstanceId = keyInstance.Id,
                KeyId = keyInstance.KeyId,
                VapourClientId = vapourClient.Id
            };

            var adminUserOnFormBox = new AdminUserOnFormBox()
            {
                AdminUserId = currentUser.Id,
                FormBoxId = box.Id,
                Role = "box-creator"
            };

            db.AdminUserOnFormBox.Add(adminUserOnFormBox);

            db.FormBoxes.Add(box);
            return box.Id;
        }

    }

}
