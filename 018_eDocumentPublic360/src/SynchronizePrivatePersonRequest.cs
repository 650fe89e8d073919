/*
 * Holds a private person's details and turns them into a JSON request body nested under one
 * "parameter" object. ToJson adds FirstName, LastName and Gender even when they are null. Other
 * strings are included only when they are not null, empty or whitespace. Each of the three
 * addresses is written as a nested object only when it is set. Categories become an array of
 * objects keyed by Recno.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class SynchronizePrivatePersonRequest
    {
        public enum _Gender : int { Female = 0, Male = 1 }
        public string ADContextUser { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PersonalIdNumber { get; set; }
        public string ExternalID { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string MobilePhone { get; set; }
        public Address PrivateAddress { get; set; }
        public Address PostAddress { get; set; }
        public Address WorkAddress { get; set; }
        public string DataSource { get; set; }
        public List<string> Categories { get; set; }
        /// <summary>
        /// Written as given, as a string: a value such as "1" is neither converted to a number nor
        /// checked against _Gender.
        /// </summary>
        public string Gender { get; set; }
        public string CustomNo1 { get; set; }
        public string CustomNo2 { get; set; }
        public string CustomNo3 { get; set; }
        public string Active { get; set; }
        public string AccessGroup { get; set; }

        /// <summary>
        /// Builds {"parameter": {...}} with keys in the order they are added below. For example,
        /// FirstName "Ann", LastName "Lee" and nothing else set gives
        /// {"parameter":{"FirstName":"Ann","LastName":"Lee","Gender":null}}.
        /// </summary>
        public JObject ToJson()
        {
            var parameter = new JObject();
            var requestJson = new JObject(new JProperty("parameter", parameter));

            if (!string.IsNullOrWhiteSpace(ADContextUser))
                parameter.Add(new JProperty("ADContextUser", ADContextUser));

            // FirstName and LastName are written without checks, so a missing value is sent as
            // JSON null.
            parameter.Add(new JProperty("FirstName", FirstName));
            
            if(!string.IsNullOrWhiteSpace(MiddleName))
                parameter.Add(new JProperty("MiddleName", MiddleName));

            parameter.Add(new JProperty("LastName", LastName));

            if(!string.IsNullOrWhiteSpace(PersonalIdNumber))
                parameter.Add(new JProperty("PersonalIdNumber", PersonalIdNumber));

            if (!string.IsNullOrWhiteSpace(ExternalID))
                parameter.Add(new JProperty("ExternalID", ExternalID));

            if (!string.IsNullOrWhiteSpace(Email))
                parameter.Add(new JProperty("Email", Email));

            if (!string.IsNullOrWhiteSpace(PhoneNumber))
                parameter.Add(new JProperty("PhoneNumber", PhoneNumber));

            if (!string.IsNullOrWhiteSpace(MobilePhone))
                parameter.Add(new JProperty("MobilePhone", MobilePhone));

            // The three address blocks share one shape. Parts of a present address that are null
            // become JSON nulls instead of being left out.
            if (PrivateAddress != null)
            {
                parameter.Add(new JProperty("PrivateAddress", new JObject(
                    new JProperty("StreetAddress", PrivateAddress.StreetAddress),
                    new JProperty("ZipCode", PrivateAddress.ZipCode),
                    new JProperty("ZipPlace", PrivateAddress.ZipPlace),
                    new JProperty("Country", PrivateAddress.Country),
                    new JProperty("County", PrivateAddress.County),
                    new JProperty("Area", PrivateAddress.Area),
                    new JProperty("State", PrivateAddress.State)
                )));
            }

            if (PostAddress != null)
            {
                parameter.Add(new JProperty("PostAddress", new JObject(
                    new JProperty("StreetAddress", PostAddress.StreetAddress),
                    new JProperty("ZipCode", PostAddress.ZipCode),
                    new JProperty("ZipPlace", PostAddress.ZipPlace),
                    new JProperty("Country", PostAddress.Country),
                    new JProperty("County", PostAddress.County),
                    new JProperty("Area", PostAddress.Area),
                    new JProperty("State", PostAddress.State)
                )));
            }

            if (WorkAddress != null)
            {
                parameter.Add(new JProperty("WorkAddress", new JObject(
                    new JProperty("StreetAddress", WorkAddress.StreetAddress),
                    new JProperty("ZipCode", WorkAddress.ZipCode),
                    new JProperty("ZipPlace", WorkAddress.ZipPlace),
                    new JProperty("Country", WorkAddress.Country),
                    new JProperty("County", WorkAddress.County),
                    new JProperty("Area", WorkAddress.Area),
                    new JProperty("State", WorkAddress.State)
                )));
            }

            if (!string.IsNullOrWhiteSpace(DataSource))
                parameter.Add(new JProperty("DataSource", DataSource));

            // A null list leaves out the key, but an empty list still sends "Categories": []. Each
            // string is wrapped as {"Recno": value}, so ["5","7"] becomes
            // [{"Recno":"5"},{"Recno":"7"}].
            if (Categories != null)
            {
                var categoryArray = new JArray();
                foreach (var category in Categories)
                {
                    categoryArray.Add(new JObject(new JProperty("Recno", category)));
                }

                parameter.Add(new JProperty("Categories", categoryArray));
            }

            // Gender has no emptiness check, so the key is always present, with JSON null when it
            // is unset.
            parameter.Add(new JProperty("Gender", Gender));

            if (!string.IsNullOrWhiteSpace(CustomNo1))
                parameter.Add(new JProperty("CustomNo1", CustomNo1));

            if (!string.IsNullOrWhiteSpace(CustomNo2))
                parameter.Add(new JProperty("CustomNo2", CustomNo2));

            if (!string.IsNullOrWhiteSpace(CustomNo3))
                parameter.Add(new JProperty("CustomNo3", CustomNo3));

            // Active and AccessGroup are optional strings and are sent as text only when
            // non-blank.
            if (!string.IsNullOrWhiteSpace(Active))
                parameter.Add(new JProperty("Active", Active));

            if (!string.IsNullOrWhiteSpace(AccessGroup))
                parameter.Add(new JProperty("AccessGroup", AccessGroup));

            return requestJson;
        }
    }
}
