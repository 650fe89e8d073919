/*
 * Handles mail distribution lists for the business layer. Saving and loading go to
 * DAL.MailDistributionList, and a list cannot be deleted while actions reference it. GetAsString
 * turns a list into one comma-separated recipient string by passing each address through
 * GetMailAddress. GetMailAddress handles the special address IDs: two are rejected and one
 * collects the values of fields marked as e-mail recipients. Any other address is treated as text
 * with {field} placeholders, filled by GetTextWithReplacedFieldValues. A result starting with
 * ADGROUP: or ADMANAGER is then resolved through LDAP.
 */
using System;
using System.Data;
using System.Net.Configuration;
using System.Text;

using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Html;
using eDocument.DOM;
using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
    class MailDistributionList : IParameterValueReferable,IMailDistributionList
    {
        /// <summary>
        /// Used both to join addresses and to check whether the buffer already ends with a
        /// separator.
        /// </summary>
        public const string MAILSEPARATOR = ",";
        
        public void Update(eDocumentDataSet ds)
        {
            DAL.MailDistributionList dbMailDistributionList = new eDocument.Server.DAL.MailDistributionList();
            dbMailDistributionList.Update(ds);
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            DAL.MailDistributionList dbMailDistributionList = new eDocument.Server.DAL.MailDistributionList();
            return dbMailDistributionList.GetByConsumerID(consumerID);
        }

        public eDocumentDataSet.MailDistributionListRow GetByMailDistributionListID(Guid mailDistributionListID)
        {
            DAL.MailDistributionList dbMailDistributionList = new eDocument.Server.DAL.MailDistributionList();
            return dbMailDistributionList.GetByMailDistributionListID(mailDistributionListID);
        }
        #region IParameterValueReferable Members

        /// <summary>
        /// RejectChanges restores each deleted row so its ID and Name can be read, since a deleted
        /// DataRow's current values cannot be accessed. The row is then deleted again only if no
        /// action uses its ID as a parameter value.
        /// </summary>
        public void CheckParameterValueReference(eDocumentDataSet ds)
        {
            ParameterOnAction dbParamOnAction = new ParameterOnAction();

            foreach (eDocumentDataSet.MailDistributionListRow row in ds.MailDistributionList)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    row.RejectChanges();
                    eDocumentDataSet paramDS = dbParamOnAction.GetByParameterValue(row.MailDistributionListID.ToString());
                    if (paramDS.Action.Count == 0)
                    {
                        // No actions are dependent, ok to delete
                        row.Delete();
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("The following Actions are dependent on the MailDistributionList \"" + row.Name + "\": ");
                        foreach (eDocumentDataSet.ActionRow actionRow in paramDS.Action)
                        {
                            sb.Append(actionRow.Name + ", ");
                        }
                        // remove the last ", "
                        sb.Remove(sb.Length - 2, 2);
                        // Example: dependent actions "Send" and "Notify" give a message ending
                        // "...: Send, Notify", because the trailing ", " was removed.
                        throw new Exception(sb.ToString());
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Get the MailDistribution objekt as MAILADDRESSESEPARATEDBYCOMMA
        /// </summary>
        public string GetAsString(Guid mailDistributionListID, priroRo document, ICoreModel model, out bool isReceipt)
        {
            StringBuilder sb = new StringBuilder();
            MailAddressOnMailDistributionList dbMailList = new MailAddressOnMailDistributionList();
            eDocumentDataSet dsMailAddress = dbMailList.GetByMailDistributionListID(mailDistributionListID);
            foreach (eDocumentDataSet.MailAddressRow row in dsMailAddress.MailAddress)
            {
                string txt = GetMailAddress(row, document, model.eDocumentInstanceID, model);
                sb.Append(txt);
                // Checking the whole buffer means an empty result after a non-empty one adds no
                // second separator. For example, "a@x", "" and "b@x" build "a@x,b@x," before
                // trimming.
                if (!sb.ToString().EndsWith(MAILSEPARATOR))
                {
                    sb.Append(MAILSEPARATOR);
                }
            }

            // Findout is this is an Recipet. If so, we must handle it later
            isReceipt = dsMailAddress.MailAddress != null && dsMailAddress.MailAddress.Count == 1 && dsMailAddress.MailAddress[0] != null && dsMailAddress.MailAddress[0].MailAddressID == Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS;

            // Removes exactly one trailing separator character.
            if (sb.Length != 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Translate the MailAddress to correct format. Lookup in database is done for: Values from Field and UmsUser
        /// </summary>
        private string GetMailAddress(eDocumentDataSet.MailAddressRow mailAddress, priroRo document, Guid eDocumentInstanceID, ICoreModel model)
        {
            string returnstring = string.Empty;


            // The special address IDs are checked first; two of them are rejected with an
            // exception instead of being resolved.
            if (mailAddress.MailAddressID == Constants.MAILADDRESS_UMSUSER)
            {
                throw new Exception ("Not supported: UmsUser as e-mail recipient.");
            }
            else if (mailAddress.MailAddressID == Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS)
            {
                // Fields that are null or have a null value are skipped. If nothing is collected,
                // the result stays empty.
                IField[] emailsWithReceiver = FieldSearcher.GetFieldsWithEmailRecipient(document, model, -1);
                if (emailsWithReceiver != null && emailsWithReceiver.Length != 0)
                {
                    StringBuilder sb = new StringBuilder(emailsWithReceiver.Length*2); // Estimate size to 2 chars per email
                    for (int i = 0; i < emailsWithReceiver.Length; i++)
                    {
                        if (emailsWithReceiver[i] != null && emailsWithReceiver[i].Value != null)
                        {
                            sb.Append(emailsWithReceiver[i].Value);
                            sb.Append(MAILSEPARATOR);
                        }
                    }
                    if (sb.Length != 0)
                    {
                        sb.Remove(sb.Length - 1, 1);
                        returnstring = sb.ToString();
                    }
                }
            }
            else if (mailAddress.MailAddressID == Constants.MAILADDRESS_UMSUSEROREDOCUMENTEMAILBOXRECEIVERS)
            {
                throw new Exception("Not supported: UmsUser _or_ emailbox reciviers as e-mail recipient.");
            }
            else
            {
                // Every other address is its Address text with {field} or {collection.field}
                // placeholders replaced by values from the document.
                returnstring = GetTextWithReplacedFieldValues(mailAddress.Address,document,model);
            }


            //Hvis returstring starter med "ADGROUP:", hent hele AD-gruppen
            if (returnstring.StartsWith("ADGROUP:"))
            {
                // Example: "ADGROUP: Sales" becomes "Sales" after removing the prefix and
                // trimming, and is replaced by the group members' addresses.
                string group = returnstring.Remove(0, "ADGROUP:".Length);
                returnstring = LDAP.GetUsersMailAddress(group.Trim());
            }

            //Hvis returstring starter med "ADMANAGER", hent mailen til den som opprettet godkjenningssaken
            if (returnstring.StartsWith("ADMANAGER"))
            {
                // This check runs even after an ADGROUP lookup. If no flow object or no ADMANAGER
                // meta row is found, the text is returned unchanged.
                eDocument.Server.BLL.Flow.FlowObject flowController = new eDocument.Server.BLL.Flow.FlowObject();
                eDocument.Server.Model.FlowObject flowObject = flowController.GetByEdocumentInstanceID(eDocumentInstanceID);

                if (flowObject != null)
                {
                    eDocument.Server.DAL.Flow.FlowObjectMeta dbFlowObjectMeta = new eDocument.Server.DAL.Flow.FlowObjectMeta();
                    eDocument.Server.Model.eDocumentDataSet metaDS = dbFlowObjectMeta.GetByFlowObjectID(flowObject.FlowObjectID);

                    if (metaDS.FlowObjectMeta.Count > 0)
                    {
                        for (int j = 0; j < metaDS.FlowObjectMeta.Count; j++)
                        {
                            eDocument.Server.Model.eDocumentDataSet.FlowObjectMetaRow metaRow = metaDS.FlowObjectMeta[j];

                            // The loop does not stop at a match, so the last ADMANAGER row decides
                            // the result.
                            if (metaRow != null && metaRow.Name == "ADMANAGER") 
                            {
                                string managerUser = metaRow.Value;
                                returnstring = LDAP.GetEmail(managerUser);
                            }
                        }
                    }
                }
            }            

            return returnstring;
        }

        private string GetTextWithReplacedFieldValues(string text, priroRo document, ICoreModel model)
        {
            int fieldStart = text.IndexOf("{");
            while (fieldStart != -1)
            {
                int fieldEnd = text.IndexOf("}", fieldStart);
                if (fieldEnd != -1)
                {
                    string fieldName = text.Substring(fieldStart+1, fieldEnd - fieldStart - 1);
                    string[] splittedFieldNames = fieldName.Split('.');
                    IField[] fields = null;
                    // A placeholder with more than one dot leaves fields null, so it stays in the
                    // text and the scan moves past its "{".
                    if (splittedFieldNames.Length == 1)
                    {
                        // No collection is specified, don't request any specific collection
                        fields = eDocument.DOM.FieldSearcher.GetFieldsWithName(document, model, null, splittedFieldNames[0], 1);
                    }
                    else if (splittedFieldNames.Length == 2)
                    {
                        // Collection is specified, request the exact field
                        fields = eDocument.DOM.FieldSearcher.GetFieldsWithName(document, model, splittedFieldNames[0], splittedFieldNames[1], 1);
                    }
                    if (fields != null && fields.Length != 0 && fields[0] != null && fields[0].Value != null)
                    {
                        // Replace substitutes every occurrence of the same placeholder at once,
                        // not only the one just found.
                        text = text.Replace("{" + fieldName + "}", fields[0].Value);
                        fieldStart += fields[0].Value.Length - 1;
                    }

                    // The search resumes just after the previous "{", or just after the value
                    // substituted there, so a "{" inside that value is not scanned.
                    fieldStart = text.IndexOf("{", fieldStart + 1);
                }
                else
                {
                    // A "{" with no later "}" ends the scan, and the rest of the text is returned
                    // as is.
                    break;
                }
            }

            return text;				
        }
    }
}
