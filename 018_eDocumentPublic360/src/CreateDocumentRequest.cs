/*
 * Builds the JSON body for a document-creation call. The constructor fixes the core fields and
 * stamps the document date, and settable properties add optional data. ToJson always writes the
 * core fields and writes the optional strings only when they are not blank. Contacts, unregistered
 * contacts and files become arrays when they are not null. Two extra fields are added when
 * UnregisteredDocument is exactly "true". Unlike the case request, the field object is built first
 * and wrapped under "parameter" only at the end.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class CreateDocumentRequest
    {
        #region Properties

        /// <summary>
        /// Core fields are readonly, set once in the constructor and exposed through getter-only
        /// properties, so they cannot change between construction and ToJson.
        /// </summary>
        private readonly string _title;
        private readonly string _category;
        private readonly string _status;
        private readonly string _caseNumber;
        private readonly string _responsibleEnterpriseRecno;
        private readonly string _responsiblePersonUserId;
        /// <summary>
        /// Captured as local time in the constructor, so a request built now and serialized later
        /// keeps the earlier timestamp.
        /// </summary>
        private readonly DateTime _documentDate;
        private readonly IEnumerable<File> _files;
        public CaseContact Contacts { get; set; }
        public List<UnregisteredCaseContact> UnregisteredContacts { get; set; }
        #endregion

        /// <summary>
        /// Files defaults to null, which leaves the Files key out of the JSON entirely; an empty
        /// sequence sends an empty array.
        /// </summary>
        public CreateDocumentRequest(string title, string category, string status, string caseNumber, string responsibleEnterpriseRecno, string responsiblePersonUserId, IEnumerable<File> files = null)
        {
            _title = title;
            _category = category;
            _status = status;
            _caseNumber = caseNumber;
            _responsibleEnterpriseRecno = responsibleEnterpriseRecno;
            _responsiblePersonUserId = responsiblePersonUserId;
            _documentDate = DateTime.Now;
            _files = files;
        }

        public string Title { get { return _title; } }
        public string Category { get { return _category; } }
        public string Status { get { return _status; } }
        public string CaseNumber { get { return _caseNumber; } }
        public string ResponsibleEnterpriseRecno { get { return _responsibleEnterpriseRecno; } }
        public string ResponsiblePersonUserId { get { return _responsiblePersonUserId; } }
        public IEnumerable<File> Files { get { return _files; } }
        public string UnofficialTitle { get; set; }
        public string Archive { get; set; }
        public string AccessGroup { get; set; }
        public string AccessCode { get; set; }
        public string Paragraph { get; set; }
        public string SendersReference { get; set; }
        /// <summary>
        /// Only the exact, case-sensitive string "true" switches on the additional fields; "True"
        /// or "1" do not.
        /// </summary>
        public string UnregisteredDocument { get; set; }
        /// <summary>
        /// Read only when UnregisteredDocument is "true"; otherwise it is never sent.
        /// </summary>
        public string DocumentToOrigin { get; set; }

        public JObject ToJson()
        {

            // These seven keys are always written, even when a value is null, so null values come
            // out as JSON nulls rather than being dropped.
            JObject dokument = new JObject(
                    new JProperty("Title", Title),
                    new JProperty("Category", Category),
                    new JProperty("Status", Status),
                    new JProperty("CaseNumber", CaseNumber),
                    new JProperty("DocumentDate", _documentDate),
                    new JProperty("ResponsibleEnterpriseRecno", ResponsibleEnterpriseRecno),
                    new JProperty("ResponsiblePersonUserId", ResponsiblePersonUserId));

            // Optional strings are skipped when null, empty or whitespace, so a value of "  "
            // never reaches the service.
            if (!string.IsNullOrWhiteSpace(UnofficialTitle))
                dokument.Add(new JProperty("UnofficialTitle", UnofficialTitle));
            if (!string.IsNullOrWhiteSpace(Archive))
                dokument.Add(new JProperty("Archive", Archive));
            if (!string.IsNullOrWhiteSpace(AccessGroup))
                dokument.Add(new JProperty("AccessGroup", AccessGroup));
            if (!string.IsNullOrWhiteSpace(AccessCode))
                dokument.Add(new JProperty("AccessCode", AccessCode));
            if (!string.IsNullOrWhiteSpace(SendersReference))
                dokument.Add(new JProperty("SendersReference", SendersReference));
            if (!string.IsNullOrWhiteSpace(Paragraph))
                dokument.Add(new JProperty("Paragraph", Paragraph));

            // The single contact is wrapped in a one-element array carrying only ReferenceNumber,
            // Role and IsUnofficial.
            if (Contacts != null)
            {

                var singleCaseContact = new JArray();
                singleCaseContact.Add(new JObject(
                    new JProperty("ReferenceNumber", Contacts.ReferenceNumber),
                    new JProperty("Role", Contacts.Role),
                    new JProperty("IsUnofficial", Contacts.IsUnofficial)));
                dokument.Add(new JProperty("Contacts", singleCaseContact));
            }
            if (UnregisteredContacts != null)
            {
                var unregisteredContacts = new JArray();
                // Uses the same thirteen-key mapping as the case request, including Mobilephone
                // written as MobilePhone.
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
                dokument.Add(new JProperty("UnregisteredContacts", unregisteredContacts));
            } // UnregisteredContacts != null

            if (Files != null)
            {
                var files = new JArray();
                // Each File becomes an object of its five fields in enumeration order, with null
                // fields written as JSON nulls.
                foreach (File file in Files)
                {
                    files.Add(new JObject(
                        new JProperty("Title", file.Title),
                        new JProperty("Format", file.Format),
                        new JProperty("UploadedFileReference", file.UploadedFileReference),
                        new JProperty("RelationType", file.RelationType),
                        new JProperty("Status", file.Status)
                    ));
                }

                dokument.Add(new JProperty("Files", files));
            }

            // Link documents to a unregistered document (External system)
            if (UnregisteredDocument == "true")
            {
                // Two name/value pairs are added: Committed set to the string "0", and ToOrigin
                // set to DocumentToOrigin, which may be null.
                var jAdditionalFields = new JArray();
                jAdditionalFields.Add(new JObject(
                    new JProperty("Name", "Committed"),
                    new JProperty("Value", "0")));
                jAdditionalFields.Add(new JObject(
                    new JProperty("Name", "ToOrigin"),
                    new JProperty("Value", DocumentToOrigin)));
                dokument.Add(new JProperty("AdditionalFields", jAdditionalFields));
            }

            var result =
                // wrap all in '{"parameter": }'
                new JObject(new JProperty("parameter", dokument));
            return result;
        }
    }
}
