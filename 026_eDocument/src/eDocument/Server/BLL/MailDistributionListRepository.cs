/*
 * Turns a mail distribution list into a comma-separated recipient string for one document, and
 * refuses removal of a list that action parameters still reference. GetAsString loads the list's
 * stored addresses and passes each to GetMailAddress, which collects e-mail field values, fills
 * placeholders, or expands ADGROUP: and ADMANAGER entries through the LDAP helper and flow
 * metadata.
 */
using eDocument.Api.Common;
using eDocument.DOM;
using eDocument.Integration.Mail;
using eDocument.Model;
using eDocument.Server.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Action = eDocument.Model.Action;

namespace eDocument.Server.BLL
{
  public class MailDistributionListRepository : IParameterValueReferable, IMailDistributionListService, IApiService
  {
    private readonly IDbFactory _dbFactory;
    private readonly ParameterOnActionRepository _parameterOnActionRepository;
    private readonly Flow.FlowObjectRepository _flowObjectRepository;

    /// <summary>
    /// Only one trailing character is ever trimmed after joining, so this separator must stay one
    /// character long.
    /// </summary>
    public const string MAILSEPARATOR = ",";

    public MailDistributionListRepository(IDbFactory dbFactory, ParameterOnActionRepository parameterOnActionRepository, Flow.FlowObjectRepository flowObjectRepository)
    {
      _dbFactory = dbFactory;
      _parameterOnActionRepository = parameterOnActionRepository;
      _flowObjectRepository = flowObjectRepository;
    }

    public void CheckParameterValueReference(global::eDocument.Model.MailDistributionList mailDistributionList)
    {
      // Parameters hold the list's id as text, so references are found by matching that string.
      var parameterOnActions = _parameterOnActionRepository.GetByParameterValue(mailDistributionList.MailDistributionListID.ToString());
      if (parameterOnActions.Any())
      {
        var exceptionToThrow = new StringBuilder();
        exceptionToThrow.Append("The following Actions are dependent on the MailDistributionList \"" + mailDistributionList.Name + "\": ");
        using (PriroroContext context = _dbFactory.CreateDbContext())
        {
          foreach (global::eDocument.Model.ParameterOnAction p in parameterOnActions)
          {
            var action = context.Actions.AsNoTracking().Single(a => a.Id == p.ActionId);
            exceptionToThrow.Append(action.Name + ", ");
          }
        }
        // Drops the ", " left after the last action name so the message ends cleanly.
        exceptionToThrow.Remove(exceptionToThrow.Length - 2, 2);
        throw new Exception(exceptionToThrow.ToString());
      }
    }

    public string GetAsString(Guid mailDistributionListID, priroRo document, global::eDocument.Core.Model.ICoreModel model, out bool isReceipt)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        var builder = new StringBuilder();
        var mailAddresses = from mailAddress in context.MailAddresses
                            join mailAddressOnList in context.MailAddressOnMailDistributionLists
                              on mailAddress.MailAddressID equals mailAddressOnList.MailAddressID
                            where mailAddressOnList.MailDistributionListID == mailDistributionListID
                            select mailAddress;

        foreach (var mailAddress in mailAddresses)
        {
          var address = this.GetMailAddress(mailAddress, document, model.eDocumentInstanceID, model);
          builder.Append(address);
          // An address whose text already ends in a separator gets no second one; "a@x" and "b@y"
          // build "a@x,b@y," and the final trim gives "a@x,b@y".
          if (!builder.ToString().EndsWith(MAILSEPARATOR))
          {
            builder.Append(MAILSEPARATOR);
          }
        }

        // True only when the list holds exactly one address and it is the mailbox-receivers entry.
        isReceipt = ((mailAddresses != null) && (mailAddresses.Count() == 1) && (mailAddresses.FirstOrDefault() != null) && (mailAddresses.Single().MailAddressID == Common.Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS));
        if (builder.Length > 0)
        {
          builder.Remove(builder.Length - 1, 1);
        }

        return builder.ToString();
      }
    }

    private string GetMailAddress(global::eDocument.Model.MailAddress mailAddress, priroRo document, Guid eDocumentInstanceID, global::eDocument.Core.Model.ICoreModel model)
    {
      string addressReplaced = string.Empty;
      // UmsUser and the combined UmsUser-or-mailbox entry raise an exception; other ids are either
      // the mailbox-receivers entry or an ordinary stored address.
      if (mailAddress.MailAddressID == Common.Constants.MAILADDRESS_UMSUSER)
      {
        throw new Exception("Not supported: UmsUser as e-mail recipient.");
      }
      else if (mailAddress.MailAddressID == Common.Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS)
      {
        // Joins the values of every field the document marks as an e-mail recipient, skipping null
        // fields and values; with no value at all the result stays empty.
        var fields = FieldSearcher.GetFieldsWithEmailRecipient(document, model);
        if ((fields != null) && (fields.Length > 0))
        {
          var builder = new StringBuilder(fields.Length * 2);
          for (int i = 0; i < fields.Length; i++)
          {
            if ((fields[i] != null) && (fields[i].Value != null))
            {
              builder.Append(fields[i].Value);
              builder.Append(MAILSEPARATOR);
            }
          }

          if (builder.Length > 0)
          {
            builder.Remove(builder.Length - 1, 1);
            addressReplaced = builder.ToString();
          }
        }
      }
      else if (mailAddress.MailAddressID == Common.Constants.MAILADDRESS_UMSUSEROREDOCUMENTEMAILBOXRECEIVERS)
      {
        throw new Exception("Not supported: UmsUser _or_ emailbox reciviers as e-mail recipient.");
      }
      else
      {
        addressReplaced = GetTextWithReplacedFieldValues(mailAddress.Address, document, model);
      }

      // Applied after replacement: the eight-character ADGROUP: prefix and surrounding spaces are
      // removed and the group name goes to LDAP.GetUsersMailAddress.
      if (addressReplaced.StartsWith("ADGROUP:"))
      {
        string cleanGroup = addressReplaced.Remove(0, 8);
        addressReplaced = LDAP.GetUsersMailAddress(cleanGroup.Trim());
      }

      // Looks for a metadata entry named ADMANAGER on this instance's flow object and passes its
      // value to LDAP.GetEmail; without a flow object or entry the text is returned unchanged, and
      // with several entries the last wins.
      if (addressReplaced.StartsWith("ADMANAGER"))
      {
        // Get the manager of the person who has initiated the flow
        var flowObject = _flowObjectRepository.GetByInstanceId(eDocumentInstanceID);
        if (flowObject != null)
        {
          using (PriroroContext db = _dbFactory.CreateDbContext())
          {
            var listFlowObjectMetas = db.FlowObjectMetas.Where(x => x.FlowObjectID == flowObject.FlowObjectID).ToList();
            if (listFlowObjectMetas.Count > 0)
            {
              for (var i = 0; i < listFlowObjectMetas.Count; i++)
              {
                var flow = listFlowObjectMetas[i];
                if ((flow != null) && (flow.Name == "ADMANAGER"))
                {
                  var initiatingPerson = flow.Value;
                  addressReplaced = LDAP.GetEmail(initiatingPerson);
                }
              }
            }
          }
        }
      }
      return addressReplaced;
    }

    private string GetTextWithReplacedFieldValues(string text, priroRo document, global::eDocument.Core.Model.ICoreModel model)
    {
      // A placeholder runs from '{' to the next '}': one part is a field name, "group.field" names
      // a group and field, and the first match's value replaces every identical placeholder.
      // Unmatched, null-valued or multi-dot placeholders stay in the text, and an unclosed '{'
      // ends the scan.
      int start = text.IndexOf('{');
      while (start != -1)
      {
        int stop = text.IndexOf('}', start);
        if (stop != -1)
        {
          var wholeField = text.Substring(start + 1, stop - start - 1);
          var fieldParts = wholeField.Split('.');
          global::eDocument.Core.Model.IField[] fields = null;
          if (fieldParts.Length == 1)
          {
            fields = FieldSearcher.GetFieldsWithName(document, model, null, fieldParts[0], 1);
          }
          else if (fieldParts.Length == 2)
          {
            fields = FieldSearcher.GetFieldsWithName(document, model, fieldParts[0], fieldParts[1], 1);
          }

          if ((fields != null) && (fields.Length > 0) && (fields[0] != null) && (fields[0].Value != null))
          {
            text = text.Replace("{" + wholeField + "}", fields[0].Value);
            // In "a{x}b" with x = "VAL", start moves from 1 to 3 and the next search begins at 4,
            // past the inserted value, so a '{' inside a value is never expanded.
            start += fields[0].Value.Length - 1;
          }

          start = text.IndexOf('{', start + 1);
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
