/*
 * Business layer for mail distribution lists, passing loads and saves through to the DAL accessor,
 * guarding deletions and turning a list into one comma-separated recipient string. GetAsString
 * loads the list's address rows and hands each one to GetMailAddress. For one special address ID,
 * GetMailAddress collects values from the document's e-mail recipient fields. Ordinary addresses
 * have their {field} or {group.field} placeholders filled by GetTextWithReplacedFieldValues.
 * Results starting with ADGROUP: or ADMANAGER are then rewritten through LDAP lookups. Each method
 * creates its own accessor, so the service keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using eDocument.Core.Model;
using eDocument.Integration.Mail;
using eDocument.Server.DAL.Flow;
using eDocument.Server.Model;
namespace eDocument.Server.BLL
{
    public class MailDistributionListService : IParameterValueReferable, IMailDistributionListService
    {
        /// <summary>
        /// Separator placed between recipients in the strings built by GetAsString and
        /// GetMailAddress.
        /// </summary>
        public const string MAILSEPARATOR = ",";

        public MailDistributionListService()
        {
        }

        /// <summary>
        /// Saves every pending change in the dataset through a new DAL accessor; it does not run
        /// CheckParameterValueReference itself.
        /// </summary>
        public void Update(Model.eDocumentDataSet ds)
        {
            DAL.MailDistributionList mailDistributionListAcccessor = new global::eDocument.Server.DAL.MailDistributionList();
            mailDistributionListAcccessor.Update(ds);
        }

        /// <summary>
        /// Returns the dataset the DAL fills with the consumer's MailDistributionList rows;
        /// GetMailDistributionLists builds on it.
        /// </summary>
        public Model.eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            DAL.MailDistributionList mailDistributionListAcccessor = new global::eDocument.Server.DAL.MailDistributionList();
            return mailDistributionListAcccessor.GetByConsumerID(consumerID);
        }
        /// <summary>
        /// Gets a specific MailDistributionList by id.
        /// </summary>
        public Model.eDocumentDataSet.MailDistributionListRow GetByMailDistributionListID(System.Guid mailDistributionListID)
        {
            global::eDocument.Server.DAL.MailDistributionList mailDistributionListAcccessor = new global::eDocument.Server.DAL.MailDistributionList();
            return mailDistributionListAcccessor.GetByMailDistributionListID(mailDistributionListID);
        }

        /// <summary>
        /// Guards deletions: each row marked Deleted is restored, its ID is looked up as an action
        /// parameter value, and with no dependent action the row is deleted again. Otherwise it
        /// throws, naming each dependent action, e.g. 'The following Actions are dependent on the
        /// MailDistributionList "Staff": A, B'. Rows handled before the throwing one stay deleted,
        /// while the throwing row stays restored.
        /// </summary>
        public void CheckParameterValueReference(Model.eDocumentDataSet ds)
        {
            BLL.ParameterOnAction prOnActionAcccessor = new ParameterOnAction();
            foreach (Model.eDocumentDataSet.MailDistributionListRow row in ds.MailDistributionList)
            {
                // Current values of a deleted DataRow cannot be read, so the deletion is undone
                // first to reach MailDistributionListID and Name.
                if (row.RowState == System.Data.DataRowState.Deleted)
                {
                    row.RejectChanges();
                    // Actions that refer to the list are found by the list ID in string form, used
                    // as a parameter value.
                    Model.eDocumentDataSet dataSet = prOnActionAcccessor.GetByParameterValue(row.MailDistributionListID.ToString());
                    if (dataSet.Action.Count == 0)
                        row.Delete();
                    else
                    {
                        // Action is dependent on the DistributionList so it can't be deleted
                        StringBuilder builder = new StringBuilder();
                        builder.Append("The following Actions are dependent on the MailDistributionList \"" + row.Name + "\": ");
                        foreach (Model.eDocumentDataSet.ActionRow actionRow in dataSet.Action)
                        {
                            builder.Append(actionRow.Name + ", ");
                        }
                        // Drops the trailing ', ' left by the loop; there is at least one action
                        // here, so the builder always ends with it.
                        builder.Remove(builder.Length - 2, 2);

                        throw new Exception(builder.ToString());
                    }

                }
            }
        }

        /// <summary>
        /// Builds the recipient string for one list against a document instance. After each
        /// GetMailAddress result, a comma is appended unless the text already ends with one, and
        /// the last character is cut at the end. Rows yielding 'a@x' and 'b@y,c@z' give
        /// 'a@x,b@y,c@z'. An empty list gives an empty string.
        /// </summary>
        public string GetAsString(
            Guid mailDistributionListID,
            eDocument.DOM.priroRo document,
            ICoreModel model,
            out bool isReceipt)
        {
            StringBuilder builder = new StringBuilder();
            MailAddressOnMailDistributionList mailAddressOnMailDistributionListAcccessor = new MailAddressOnMailDistributionList();
            eDocumentDataSet dataset = mailAddressOnMailDistributionListAcccessor.GetByMailDistributionListID(mailDistributionListID);

            foreach (eDocumentDataSet.MailAddressRow row in dataset.MailAddress)
            {
                string mailAddress = GetMailAddress(row, document, model.eDocumentInstanceID, model);
                builder.Append(mailAddress);
                if (!builder.ToString().EndsWith(MAILSEPARATOR))
                    builder.Append(MAILSEPARATOR);
            }

            // Decided from the loaded rows, not from the resolved text: exactly one address, and
            // it must be the e-document mailbox receivers ID. Such a list counts as a receipt even
            // if no recipient field held a value.
            isReceipt = dataset.MailAddress != null
                && dataset.MailAddress.Count == 1
                && dataset.MailAddress[0] != null
                && dataset.MailAddress[0].MailAddressID == eDocument.Server.Common.Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS;

            // The builder always ends with the separator here, so this removes only the one after
            // the last address.
            if (builder.Length > 0)
                builder.Remove(builder.Length - 1, 1);

            return builder.ToString();
        }

        /// <summary>
        /// Copies the consumer's rows into an array, giving the caller a fixed snapshot of the
        /// table.
        /// </summary>
        public IEnumerable<eDocumentDataSet.MailDistributionListRow> GetMailDistributionLists(Guid consumerId)
        {
            return GetByConsumerID(consumerId).MailDistributionList.ToArray();
        }

        /// <summary>
        /// Resolves one address row to recipient text. Two special IDs throw 'Not supported'. The
        /// mailbox receivers ID joins the values of the document's e-mail recipient fields with
        /// commas, skipping null fields and values. Any other row has its Address text filled by
        /// placeholder replacement. The result is then checked for the ADGROUP: and ADMANAGER
        /// prefixes. Returns an empty string when nothing resolves.
        /// </summary>
        private string GetMailAddress(
            eDocumentDataSet.MailAddressRow mailAddress,
            DOM.priroRo document,
            Guid eDocumentInstanceID,
            ICoreModel model)
        {
            string retVal = string.Empty;

            if (mailAddress.MailAddressID == Common.Constants.MAILADDRESS_UMSUSER)
            {
                throw new Exception("Not supported: UmsUser as e-mail recipient.");
            }
            else if (mailAddress.MailAddressID == Common.Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS)
            {

                IField[] fields = DOM.FieldSearcher.GetFieldsWithEmailRecipient(document, model, -1);
                if (fields != null && fields.Length > 0)
                {
                    StringBuilder builder = new StringBuilder(fields.Length * 2);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if (fields[i] != null && fields[i].Value != null)
                        {
                            builder.Append(fields[i].Value);
                            builder.Append(MAILSEPARATOR);
                        }
                    }

                    // Cuts the separator after the last value; if no field had a value, retVal
                    // stays empty.
                    if (builder.Length > 0)
                    {
                        builder.Remove(builder.Length - 1, 1);
                        retVal = builder.ToString();
                    }
                }
            }
            else if (mailAddress.MailAddressID == Common.Constants.MAILADDRESS_UMSUSEROREDOCUMENTEMAILBOXRECEIVERS)
            {
                throw new Exception("Not supported: UmsUser _or_ emailbox reciviers as e-mail recipient.");
            }
            else
            {
                retVal = GetTextWithReplacedFieldValues(mailAddress.Address, document, model);
            }

            // Strips the 8-character 'ADGROUP:' prefix, trims the rest and passes it to
            // LDAP.GetUsersMailAddress, whose result replaces the whole string; 'ADGROUP: Sales'
            // looks up 'Sales'.
            if(retVal.StartsWith("ADGROUP:"))
            {
                string email = retVal.Remove(0, 8);
                retVal = LDAP.GetUsersMailAddress(email.Trim());
            } 

            // With this prefix, the flow object of the document instance is looked up. Each of its
            // meta rows named ADMANAGER has its value passed to LDAP.GetEmail, and the last such
            // row wins. Without a flow object or a matching meta row, the prefixed text itself is
            // returned.
            if(retVal.StartsWith("ADMANAGER"))
            {
                Flow.FlowObject flowObject = new Flow.FlowObject();
                Model.FlowObject flowObjRow = flowObject.GetByEdocumentInstanceID(eDocumentInstanceID);

                if (flowObjRow != null)
                {
                    global::eDocument.Server.DAL.Flow.FlowObjectMeta meta = new global::eDocument.Server.DAL.Flow.FlowObjectMeta();
                    var metaResult = meta.GetByFlowObjectID(flowObjRow.FlowObjectID);
                    if(metaResult.FlowObjectMeta.Count > 0)
                    {
                        for(int i = 0; i < metaResult.FlowObjectMeta.Count; i++)
                        {
                            var metaRow  = metaResult.FlowObjectMeta[i];
                            if(metaRow!= null && metaRow.Name == "ADMANAGER")
                            {
                                string user = metaRow.Value;
                                retVal = LDAP.GetEmail(user);
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Replaces braced placeholders with document field values. '{Name}' searches by name alone
        /// and '{A.B}' by its two dotted parts; other dot counts match nothing. Only the first
        /// matching field's value is used, and Replace swaps every copy of that placeholder at
        /// once. 'x{Mail}y' with Mail = 'a@b' gives 'xa@by'. Placeholders without a value stay as
        /// written, and an opening brace with no closing brace after it ends the scan.
        /// </summary>
        private string GetTextWithReplacedFieldValues(string text, DOM.priroRo document, ICoreModel model)
        {
            int startIx = text.IndexOf("{");
            while (startIx != -1)
            {
                int endIx = text.IndexOf("}", startIx);
                if (endIx != -1)
                {
                    string fieldIdentifier = text.Substring(startIx + 1, endIx - startIx - 1);
                    string[] split = fieldIdentifier.Split('.');
                    IField[] field = null;
                    if (split.Length == 1)
                        field = DOM.FieldSearcher.GetFieldsWithName(document, model, null, split[0], 1);
                    else if (split.Length == 2)
                        field = DOM.FieldSearcher.GetFieldsWithName(document, model, split[0], split[1], 1);

                    if (field != null && field.Length > 0 && field[0] != null && field[0].Value != null)
                    {
                        text = text.Replace("{" + fieldIdentifier + "}", field[0].Value);
                        // Moves to the last character of the inserted value, so the next search
                        // starts just after it and braces inside the value are left alone. For
                        // '{A}{B}' with A = 'xy', the text becomes 'xy{B}', startIx goes to 1 and
                        // the search finds '{' at 2.
                        startIx += field[0].Value.Length - 1;
                    }

                    // Find next
                    startIx = text.IndexOf("{", startIx + 1);
                }
                else
                {
                    break;
                }
            }

            return text;
        }
    }
}
