/*
 * Builds the JSON body for a case-creation call from settable properties. ToJson creates an inner
 * object, hangs it under a single "parameter" key and then fills it. Title and StartDate are
 * always written. Other scalars appear only when set: non-zero for integers, and not null, empty
 * or whitespace for strings. Lists and nested objects become JSON arrays when they are not null,
 * and the order of the Add calls fixes the order of keys in the output.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class CreateCaseRequest : IRequest
    {
        #region Properties

        public string Title { get; set; }
        public string UnofficialTitle { get; set; }
        /// <summary>
        /// Zero means unset: ToJson leaves the key out, so 0 can never be sent as a real value.
        /// </summary>
        public int ResponsiblePersonRecno { get; set; }
        public int ResponsibleEnterpriseNumber { get; set; }
        public string ResponsibleEnterpriseRecno { get; set; }
        public string ResponsiblePersonIdNumber { get; set; }
        public string AccessGroup { get; set; }
        public string AccessCode { get; set; }
        public string ResponsiblePersonEmail { get; set; }
        public string ExternalId { get; set; }
        public string ExternalIdType { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string JournalUnit { get; set; }
        /// <summary>
        /// Null skips the ArchiveCodes key, while an empty array still sends an empty JSON array.
        /// </summary>
        public ClassCode[] ArchiveCodes { get; set; }
        public string SubArchive { get; set; }
        public string Category { get; set; }
        public List<string> Keywords { get; set; }
        public string ResponsiblePersonUserId { get; set; }
        public string Paragraph { get; set; }
        /// <summary>
        /// A single contact, though ToJson sends it as a one-element array with only
        /// ReferenceNumber, Role and IsUnofficial copied.
        /// </summary>
        public CaseContact Contacts { get; set; }
        public List<UnregisteredCaseContact> UnregisteredContacts { get; set; }
        public string ScrapCode { get; set; }
        public string Project { get; set; }
        #endregion
        /// <summary>
        /// Defaults to local time when the object is constructed, not when ToJson runs, and is
        /// always written.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Now;
        public JObject ToJson()
        {
            JObject param = new JObject();

            // The still-empty param object is attached before any key is added. It has no parent
            // yet, so Json.NET links it rather than copying it, and the later Adds show up inside
            // resultat.
            JObject resultat = new JObject(new JProperty("parameter", param));

            // Title is written unconditionally, so a null Title is sent as a JSON null instead of
            // being left out.
            param.Add(new JProperty("Title", Title));
            if (!string.IsNullOrWhiteSpace(UnofficialTitle))
                param.Add(new JProperty("UnofficialTitle", UnofficialTitle));


            // For example, a value of 42 yields "ResponsiblePersonRecno": 42, while the default 0
            // omits the key.
            if (ResponsiblePersonRecno != 0)
                param.Add(new JProperty("ResponsiblePersonRecno", ResponsiblePersonRecno));

            if (ResponsibleEnterpriseNumber != 0)
                param.Add(new JProperty("ResponsibleEnterpriseNumber", ResponsibleEnterpriseNumber));

            if (!string.IsNullOrWhiteSpace(ResponsibleEnterpriseRecno))
                param.Add(new JProperty("ResponsibleEnterpriseRecno", ResponsibleEnterpriseRecno));

            if (!string.IsNullOrWhiteSpace(ResponsiblePersonIdNumber))
                param.Add(new JProperty("ResponsiblePersonIdNumber", ResponsiblePersonIdNumber));

            if (!string.IsNullOrWhiteSpace(AccessGroup))
                param.Add(new JProperty("AccessGroup", AccessGroup));

            if (!string.IsNullOrWhiteSpace(AccessCode))
                param.Add(new JProperty("AccessCode", AccessCode));

            if (!string.IsNullOrWhiteSpace(ResponsiblePersonEmail))
                param.Add(new JProperty("ResponsiblePersonEmail", ResponsiblePersonEmail));

            // Optional parameters

            if (!string.IsNullOrWhiteSpace(Status))
                param.Add(new JProperty("Status", Status));


            // The Type property is sent under the key CaseType, not Type.
            if (!string.IsNullOrWhiteSpace(Type))
                param.Add(new JProperty("CaseType", Type));

            if (!string.IsNullOrWhiteSpace(ExternalId))
            {
                // ExternalId becomes a nested object whose Type entry is written even when
                // ExternalIdType is null, giving a JSON null there.
                param.Add(new JProperty("ExternalId", new JObject(new JProperty("Id", ExternalId), new JProperty("Type", ExternalIdType))));
            }

            if (!string.IsNullOrWhiteSpace(JournalUnit))
                param.Add(new JProperty("JournalUnit", JournalUnit));

            if (ArchiveCodes != null)
            {
                var codes = new JArray();
                // Each ClassCode becomes an object of its four fields, with null fields kept as
                // JSON nulls.
                foreach (ClassCode code in ArchiveCodes)
                {
                    codes.Add(new JObject(
                        new JProperty("Sort", code.Sort),
                        new JProperty("ArchiveType", code.ArchiveType),
                        new JProperty("IsManualText", code.IsManualText),
                        new JProperty("ArchiveCode", code.ArchiveCode)));
                }
                param.Add(new JProperty("ArchiveCodes", codes));
            }

            if (!string.IsNullOrWhiteSpace(SubArchive))
                param.Add(new JProperty("SubArchive", SubArchive));

            if (!string.IsNullOrWhiteSpace(Category))
                param.Add(new JProperty("Category", Category));

            // Null omits Keywords, while an empty list still sends an empty array; items keep
            // their list order.
            if (Keywords != null)
            {
                var keywordsJ = new JArray();
                foreach (var keyword in Keywords)
                {
                    keywordsJ.Add(keyword);
                }
                param.Add(new JProperty("Keywords", keywordsJ));
            }

            if (!string.IsNullOrWhiteSpace(Paragraph))
                param.Add(new JProperty("Paragraph", Paragraph));

            if (!string.IsNullOrWhiteSpace(ScrapCode))
                param.Add(new JProperty("ScrapCode", ScrapCode));

            if (!string.IsNullOrWhiteSpace(Project))
                param.Add(new JProperty("Project", Project));

            if (!string.IsNullOrWhiteSpace(ResponsiblePersonUserId))
                param.Add(new JProperty("ResponsiblePersonUserId", ResponsiblePersonUserId));

            if (Contacts != null)
            {

                var singleCaseContact = new JArray();
                singleCaseContact.Add(new JObject(
                    new JProperty("ReferenceNumber", Contacts.ReferenceNumber),
                    new JProperty("Role", Contacts.Role),
                    new JProperty("IsUnofficial", Contacts.IsUnofficial)));
                param.Add(new JProperty("Contacts", singleCaseContact));
            }
            if (UnregisteredContacts != null)
            {
                var unregisteredContacts = new JArray();
                // Each unregistered contact is flattened into one object of thirteen keys. Every
                // key is written even when its value is null, and the Mobilephone property maps to
                // the MobilePhone key.
                foreach (UnregisteredCaseContact ct in UnregisteredContacts)
                {
                    unregisteredContacts.Add(new JObject(                     
                        new JProperty("Role", ct.Role),
                        new JProperty("IsUnofficial", ct.IsUnofficial),
                        new JProperty("ContactName", ct.ContactName),
                        new JProperty("ContactCompanyName", ct.ContactCompanyName),
                        new JProperty("ReferenceNumber", ct.ReferenceNumber),
                        new JProperty("Address", ct.Address),
                        new JProperty("Country", ct.Country),
                        new JProperty("State", ct.State),
                        new JProperty("ZipCode", ct.ZipCode),
                        new JProperty("ZipPlace", ct.ZipPlace),
                        new JProperty("Email", ct.Email),
                        new JProperty("MobilePhone", ct.Mobilephone),
                        new JProperty("Phone", ct.Phone)));
                }
                param.Add(new JProperty("UnregisteredContacts", unregisteredContacts));

            } // UnregisteredContacts != null
            // Written last as a date token, whatever the other fields hold.
            param.Add(new JProperty("StartDate", StartDate));
            // Returns the wrapper, so callers get {"parameter": {...}} rather than the bare field
            // object.
            return resultat;
        }


    }
}
