/*
 * Refuses a mail address that action parameters still reference, throwing an exception that names
 * the dependent actions. It finds references through ParameterOnActionRepository by the address
 * ID's string form, then reads action names in a context of its own.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace eDocument.Server.BLL
{
    public class MailAddressRepository : IParameterValueReferable, IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly ParameterOnActionRepository _parameterOnActionRepository;

        public MailAddressRepository(IDbFactory dbFactory, ParameterOnActionRepository parameterOnActionRepository)
        {
            _dbFactory = dbFactory;
            _parameterOnActionRepository = parameterOnActionRepository;
        }

        public void CheckParameterValueReference(global::eDocument.Model.MailAddress mailAddress)
        {
            // The match is on the exact text of MailAddressID.ToString(), so a parameter holding
            // the same GUID in another format is not found.
            IEnumerable<global::eDocument.Model.ParameterOnAction> rows = _parameterOnActionRepository.GetByParameterValue(mailAddress.MailAddressID.ToString());
            List<global::eDocument.Model.ParameterOnAction> parameterOnActions = rows.ToList();
            // An empty list means no references and a normal return; any reference ends in an
            // exception.
            if (!parameterOnActions.Any())
                return; // No dependencies to ParameterOnAction row
            
            StringBuilder sb = new StringBuilder ();
            sb.Append("The following Actions are dependent on the MailAddress \"" + mailAddress.Name + "\": ");
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                foreach (global::eDocument.Model.ParameterOnAction parameterOnAction in parameterOnActions)
                {
                    global::eDocument.Model.Action actionRow = context.Actions.AsNoTracking().Single(a => a.Id == parameterOnAction.ActionId);
                    sb.Append(actionRow.Name + ", ");
                }   
            }
            // Cuts the trailing ", ", e.g. "...: Send, Archive, " becomes "...: Send, Archive".
            sb.Remove(sb.Length - 2, 2);
            throw new Exception(sb.ToString());
        }
    }
}
