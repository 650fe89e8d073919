/*
 * Makes ReferenceNumber unique in the eDocumentInstance table by creating a unique index on it,
 * renaming duplicate numbers first when configuration allows. EnforceUniqueReferenceNumbers is the
 * entry point. It checks sysindexes for the index, then either renames all duplicates or runs
 * FixDuplicates as a dry run and creates the index only when that run finds none. FixDuplicates
 * finds each duplicated number. FixDuplicate renames all but one row of each group, first in the
 * saved core model XML through CoreModelRepository, then in the table row together with a
 * recomputed hash. The outcome is kept in the static IsUniqueReferenceNumbersEnforced flag.
 */
using System;
using System.Linq;
using System.Text;
using Brevity;
using Common.Logging;
using eDocument.Server.Common;
using System.Data.SqlClient;
using System.Globalization;
using eDocument.Core.Model;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Server.BLL
{
    internal static class DuplicateRefnoHelper
    {
        /// <summary>
        /// Decision: if the index exists, only set the flag. If the config setting is on, rename
        /// duplicates and create the index. Otherwise create the index only when a dry run reports
        /// no duplicates, and if it reports some, just log a warning.
        /// </summary>
        public static void EnforceUniqueReferenceNumbers()
        {
            if (UniqueIndexExists())
            {
                Log.Info("Unique reference numbers ALREADY enforced (index already exists)");
                IsUniqueReferenceNumbersEnforced = true;
                return;
            }

            if (ConfigurationSettings.Instance.EnforceUniqueReferenceNumbers)
            {
                Log.Info("Enforcing unique reference numbers because config setting 'eDocument.Server.EnforceUniqueReferenceNumbers' == true (and because the unique index doesn't currently exist).");
                // The return value is ignored, so CreateIndex runs even when some renames failed;
                // with duplicates left the index creation fails, is logged, and the flag stays
                // false.
                FixDuplicates(false);
                IsUniqueReferenceNumbersEnforced = CreateIndex();
            }
            else
            {
                // With dryRun true nothing is changed; the call only logs each duplicate group and
                // reports whether any exist.
                if(!FixDuplicates(true))
                {
                    // There were no duplicates, just go ahead and create the index (i.e. the risk is low)
                    Log.Info("Enforcing unique reference numbers because there are no existing duplicates in the database.");
                    IsUniqueReferenceNumbersEnforced = CreateIndex();
                }
                else
                {
                    // There are duplicates but 'eDocument.Server.EnforceUniqueReferenceNumbers' != true, so we can't proceed
                    Log.Warn("NOT enforcing unique reference numbers because config setting 'eDocument.Server.EnforceUniqueReferenceNumbers' != true and there are duplicates in the database. Set 'eDocument.Server.EnforceUniqueReferenceNumbers' == true to update duplicate reference numbers.");
                }
            }
        }

        /// <summary>
        /// False until EnforceUniqueReferenceNumbers sets it; it stays false when index creation
        /// fails or when duplicates block it.
        /// </summary>
        public static bool IsUniqueReferenceNumbersEnforced { get; private set; }

        private static bool UniqueIndexExists()
        {
            bool exists;
            // The query always yields exactly one BIT row, so a single Read followed by
            // GetBoolean(0) is enough.
            using (SqlConnection con = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString))
            using (SqlCommand c = new SqlCommand("SELECT CAST(\r\n   CASE WHEN EXISTS(SELECT * FROM sysindexes WHERE id = OBJECT_ID('eDocumentInstance') AND name = 'IX_eDocumentInstance_ReferenceNumber') THEN 1 \r\n   ELSE 0 \r\n   END \r\nAS BIT)", con))
            {
                con.Open();
                SqlDataReader reader = c.ExecuteReader();
                reader.Read();
                exists = reader.GetBoolean(0);
            }
            return exists;
        }

        // Returns whether duplicates were found
        private static bool FixDuplicates(bool dryRun)
        {
            Log.Debug("Searching for duplicates.");

            bool found = false;
            using (SqlConnection c = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString))
            using (SqlCommand command = new SqlCommand("SELECT     ReferenceNumber, COUNT(*) AS Expr1\r\nFROM         eDocumentInstance\r\nGROUP BY ReferenceNumber\r\nHAVING      (COUNT(*) > 1)", c))
            {
                c.Open();
                SqlDataReader reader = command.ExecuteReader();
                int updated = 0, errors = 0;
                // Each row is one ReferenceNumber that occurs more than once, with its occurrence
                // count.
                while (reader.Read())
                {
                    found = true;

                    string refno = reader.GetString(0);
                    int count = reader.GetInt32(1);

                    Log.InfoFormat("Found duplicate refno {0}, count {1}", refno, count);

                    if (dryRun)
                        continue;

                    // Failures are caught per group, so one bad group does not stop the remaining
                    // groups from being renamed.
                    try
                    {
                        updated += FixDuplicate(refno, count);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Failed to fix duplicate", ex);
                        errors++;
                    }
                }

                if (!dryRun)
                {
                    if (updated == 0 && errors == 0)
                        Log.Info("No duplicates");
                    else
                        Log.InfoFormat("Updated: {0}, failed: {1}.", updated, errors);
                }
            }
            return found;
        }

        // Returns updated count
        private static int FixDuplicate(string refno, int count)
        {
            // Rows come ordered by IsSubmitted then SubmittedOn, ascending. The loop renames only
            // the first count-1 rows, so the row that keeps the original number is the last one in
            // this order, which is a submitted one with the latest date when any exist.
            string order1 = "SELECT TOP (100) PERCENT eDocumentInstance.eDocumentInstanceID, eDocumentInstance.IsSubmitted, eDocumentInstance.SubmittedOn, SubmitUser.Username\r\nFROM eDocumentInstance LEFT OUTER JOIN SubmitUser ON eDocumentInstance.SubmitUserID = SubmitUser.SubmitUserID\r\nWHERE  (dbo.eDocumentInstance.ReferenceNumber = @ReferenceNumber)\r\nORDER BY dbo.eDocumentInstance.IsSubmitted, dbo.eDocumentInstance.SubmittedOn";
            using (SqlConnection c = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString))
            using (SqlCommand command = new SqlCommand(order1, c))
            {
                command.Parameters.AddWithValue("@ReferenceNumber", refno);
                c.Open();
                SqlDataReader reader = command.ExecuteReader();
                // Starting at 1 makes the loop stop after count-1 renames; the method returns
                // updated-1 as the number of rows changed.
                int updated = 1;
                while (reader.Read() && updated < count)
                {
                    Guid id = reader.GetGuid(0);

                    string submitted = "<not submitted>";
                    if (!reader.IsDBNull(2))
                        submitted = reader.GetDateTime(2).ToShortDateString();

                    string username = "<anon user>";
                    if (!reader.IsDBNull(3))
                        username = reader.GetString(3);

                    // Example: refno "A7" with count 2 gives "duplikat_A7". With count 3 the rows
                    // get "duplikat1_A7" and "duplikat2_A7", so each new number stays distinct.
                    string newRef = StringExtensions.FormatWith("{0}{1}_{2}", "duplikat", count <= 2 ? string.Empty : updated.ToString(CultureInfo.InvariantCulture), refno);

                    // Fix the eDocumentInstance ReferenceNumber
                    CoreModelRepository modelRep = new CoreModelRepository();
                    ICoreModel cm = modelRep.GetCoreModelAsObject(id);
                    string hash = null;
                    if (cm != null)
                    {
                        cm.ReferenceNumber = newRef;
                        string error;
                        // The model is saved with the new number before the table row is updated.
                        // If the save fails, the exception reaches FixDuplicates, which counts an
                        // error, and this row's UPDATE never runs.
                        CoreModelRepository.SaveModelResult result = modelRep.SaveCoreModel(cm.ExtractXml(false, false, false).OuterXml, id, true, out error);
                        if (!result.Success)
                            throw new Exception(StringExtensions.FormatWith("Failed to save model for instance {0}: {1}", id, error));

                        // The hash is computed after ReferenceNumber was changed, so it matches
                        // the saved model.
                        hash = cm.ComputeHash().ToString();
                    }
                    else
                    {
                        Log.WarnFormat("No model for instance {0}", id);
                    }

                    string order2 = "UPDATE eDocumentInstance \r\nSET ReferenceNumber = @ReferenceNumber, Hash = @Hash\r\nWHERE eDocumentInstanceID = @InstanceID";
                    using (SqlConnection updateCon = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString))
                    {
                        updateCon.Open();
                        using (SqlCommand updateCommand = new SqlCommand(order2, updateCon))
                        {
                            updateCommand.Parameters.AddWithValue("@ReferenceNumber", newRef);
                            // When the instance has no model, an empty string is stored as the
                            // hash.
                            updateCommand.Parameters.AddWithValue("@Hash", hash ?? string.Empty);
                            updateCommand.Parameters.AddWithValue("@InstanceID", id);
                            updateCommand.ExecuteNonQuery();
                        }
                    }

                    updated++;

                    Log.InfoFormat("\tUpdated instance. Old ref = '{0}'. New ref = '{1}'. Submitted='{2}'. Username='{3}'. InstanceId='{4}'", refno, newRef, submitted, username, id);
                }

                return updated - 1;
            }
        }

        // Returns whether unique reference numbers are now enforced
        private static bool CreateIndex()
        {
            // The IF NOT EXISTS guard makes the statement a no-op when the index already exists.
            // Any SQL error, for example from remaining duplicates, is caught and logged, and
            // false is returned.
            using (SqlConnection c = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString))
            using (SqlCommand command = new SqlCommand("IF NOT EXISTS (SELECT * FROM sysindexes WHERE id = OBJECT_ID('eDocumentInstance') AND name = 'IX_eDocumentInstance_ReferenceNumber') \r\n\tBEGIN\r\n\t\tCREATE UNIQUE NONCLUSTERED INDEX [IX_eDocumentInstance_ReferenceNumber] ON [dbo].[eDocumentInstance] \r\n\t\t(\r\n\t\t\t[ReferenceNumber] ASC\r\n\t\t)WITH (PAD_INDEX  = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF) ON [PRIMARY]\r\n\tEND", c))
            {
                try
                {
                    c.Open();
                    command.ExecuteNonQuery();
                    Log.DebugFormat("Unique reference numbers enforced.");
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("Failed to enforce unique reference numbers. Fix this error by (1) setting 'eDocument.Server.EnforceUniqueReferenceNumbers' to false (2) removing duplicate ReferenceNumbers from the eDocumentInstance table.", ex);
                }
            }
            return false;
        }

        private static readonly ILog Log = LogManager.GetLogger(typeof(DuplicateRefnoHelper).FullName);
    }
}
