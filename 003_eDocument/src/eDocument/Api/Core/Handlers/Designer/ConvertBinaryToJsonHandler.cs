/*
 * Converts a template's stored binary form into designer JSON and per-culture language JSON, but
 * only after checking that the form holds nothing the JSON designer can't represent.
 * ConvertBinaryToJson loads the template, checks the caller's access and deserializes the current
 * version's binary into one form object. GetConversionErrors then runs every blocking check
 * through InvokeCheck and keeps the failing Result objects. A dry run stops there and reports what
 * CheckHtml would change. Otherwise the Convert methods edit the form in place in a fixed order,
 * the form is serialized, and ConvertLanguageJson reads the .resx files and rekeys their entries
 * to field ids through the map from GetDictionaryResourceKeyFieldId. No database context is
 * shared: each method that reads the database opens and disposes its own.
 */
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers;
using eDocument.Api.Core.Handlers.Designer;
using eDocument.Core;
using eDocument.Controls.Validators;
using eDocument.Integration.DifiIdPorten;
using eDocument.Integration.DifiSignering;
using eDocument.Integration.Dsf;
using eDocument.Integration.EnhetsregOpenData;
using eDocument.Integration.Feide;
using eDocument.Integration.KommuneFraPostnr;
using eDocument.Integration.Matrikkel;
using eDocument.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Net;
using System.Resources;
using System.Text.RegularExpressions;
using eDocument.DOM;
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.Entity;

namespace eDocument.Api.Core.Handlers.Designer
{
    public sealed partial class ConvertBinaryToJsonHandler : IApiService
    {
        /// <summary>
        /// Used only to open database contexts. ConvertBinaryToJson, ConvertLanguageJson and
        /// ConvertFileBox each create their own, so ConvertFileBox's context is open while the
        /// outer one in ConvertBinaryToJson still is.
        /// </summary>
        private readonly IDbFactory _dbFactory ;
        /// <summary>
        /// Supplies the stored binary of a template version; it is read once per conversion, for
        /// the template's current version.
        /// </summary>
        private readonly ITemplateVersionRepository _versionRepository;
        private readonly PublishVersionHandler _publishVersionHandler ;
        private readonly IResourceRepository _resourceRepository;
        /// <summary>
        /// Supplies ResourceFolder, which is placed directly in front of the file name of each
        /// culture's .resx file in ConvertLanguageJson.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;
        /// <summary>
        /// Used only to test whether a culture's .resx file exists; the resource reader then opens
        /// the same path itself.
        /// </summary>
        private readonly IFileSystem _fileSystem;

        /// <summary>
        /// Stores the dependencies and also sets the consumer repository and db factory on the
        /// publish handler instance. The consumer repository is not kept in a field here, so that
        /// property assignment is its only use in this class.
        /// </summary>
        public ConvertBinaryToJsonHandler( IDbFactory dbFactory,
                                          ITemplateVersionRepository versionRepository,
                                          PublishVersionHandler publishVersionHandler,
                                          IConsumerRepository consumerRepository,
                                          IResourceRepository resourceRepository,
                                          IConfigurationSettings configurationSettings,
                                          IFileSystem fileSystem)
        {
            _dbFactory = dbFactory;
            _versionRepository = versionRepository;
            _publishVersionHandler = publishVersionHandler;
            _resourceRepository = resourceRepository;
            _configurationSettings = configurationSettings;
            _publishVersionHandler.ConsumerRepository = consumerRepository;
            _publishVersionHandler.DbFactory= dbFactory;
            _fileSystem = fileSystem;

        }

        /// <summary>
        /// Request problems return error statuses: missing access, an already converted template or
        /// a version without a binary. Conversion problems and dry runs return status OK, with
        /// isSuccess in the body. Nothing is written to the database here; the converted form JSON
        /// and language JSON go back to the caller.
        /// </summary>
        public Result<JObject> ConvertBinaryToJson(eDocument.Core.Web.ApiUser apiUser, Guid templateId, bool dryRun, bool setAsCurrentVersion)
        {
            using (var dbContext = _dbFactory.CreateDbContext())
            {
                var template = dbContext.Templates.Single(x => x.Id == templateId);
                if (template == null) return new Result<JObject>(HttpStatusCode.BadRequest, $"Template with id does not exist: { templateId}");

                // AdminUserId arrives as a string, and the Guid constructor throws on text that
                // isn't a GUID.
                var adminUserId = new Guid(apiUser.AdminUserId);
                // The link between the caller and the template's customer, read without tracking.
                // Null means the caller isn't attached to that customer.
                var adminUserForCustomer = dbContext.AdminUserOnCustomer.AsNoTracking().SingleOrDefault(x => x.CustomerId == template.CustomerId && x.AdminUserId == adminUserId);
                // The caller's own admin row. Its IsSuperAdmin flag decides the lock and customer
                // checks below.
                var superAdmin = dbContext.AdminUsers.AsNoTracking().SingleOrDefault(au => au.Id == adminUserId);

                // A template locked by a super admin is refused to a caller whose admin row says
                // they are not a super admin.
                if (template.IsLockedBySuperAdmin && superAdmin is not null && !superAdmin.IsSuperAdmin) 
                {
                    return new Result<JObject>(HttpStatusCode.Unauthorized, "User does not have access to convert the form");
                }

                // A caller with no link to the template's customer is refused unless their admin
                // row marks them as a super admin.
                if (adminUserForCustomer == null && superAdmin is not null && !superAdmin.IsSuperAdmin) return new Result<JObject>(HttpStatusCode.Unauthorized, $"User does not have access on customer");

                // A template already maintained in the web designer is refused, so an existing
                // designer version isn't regenerated from the old binary.
                if (template.IsMaintainedInWebDesigner) return new Result<JObject>(HttpStatusCode.BadRequest, $"Template is already converted: {templateId}");

                // Always the template's current version; the binary of any other version is not
                // read here.
                var binaryOutput = _versionRepository.GetBinary(template.CurrentVersionId);
                if (binaryOutput == null) return new Result<JObject>(HttpStatusCode.InternalServerError, $"Version has no binary: {template.CurrentVersionId}");

                // Every check and conversion step below reads and edits this one deserialized
                // object, so changes made by earlier steps are visible to later ones.
                var form = priroRo.BinaryDeserialize(binaryOutput);
                // Runs all blocking checks. The conditions check also removes condition outputs
                // whose named input field can't be found, so the form can already be changed
                // before any Convert step runs.
                var conversionErrors = GetConversionErrors(form);

                // Blocking problems come back with status OK and isSuccess false. Each failing
                // check adds its message string to errors; for example, two failing checks give an
                // errors array of two strings.
                if (conversionErrors.Any())
                {
                    var errors = new JArray();
                    foreach (var conversionError in conversionErrors)
                        errors.Add(conversionError.Message);

                    var resultJObject = new JObject
                        {
                            new JProperty("isSuccess", false),
                            new JProperty("errors", errors)
                        };

                    return new Result<JObject>(HttpStatusCode.OK, resultJObject);
                }

                // A dry run returns before any Convert step. It lists only the message of the HTML
                // check under changes, and the array is empty when no HTML is found.
                if (dryRun)
                {
                    var changes = new JArray();

                    var conversionChanges = GetConversionChanges(form);
                    if (conversionChanges.Any())
                    {
                        changes = new JArray();
                        foreach (var conversionChange in conversionChanges)
                            changes.Add(conversionChange.Message);
                    }

                    var resultJObject = new JObject
                        {
                            new JProperty("isSuccess", true),
                            new JProperty("changes", changes)
                        };

                    return new Result<JObject>(HttpStatusCode.OK, resultJObject);
                }

                // The steps edit the form in place and must run before serialization.
                // ConvertRecourceKey must also run before ConvertLanguageJson, because the
                // key-to-id map for the language files is built from the form after duplicate keys
                // were renamed. Renamed duplicates therefore no longer match the original keys in
                // the .resx files.
                ConvertHtml(ref form);
                ConvertPrefills(ref form);
                ConvertRecourceKey(ref form);
                ConvertFileBox(ref form, template.CustomerId);
                ConvertDropDownList(ref form);
                ConvertDateBox(ref form);
                ConvertDefaultLanguage(ref form);
                // Serialized with the designer context and returned as an indented JSON string,
                // not as a nested object.
                var formJson = form.JsonSerialize(JsonSerializeContext.Designer);
                var formJsonString = formJson.ToString(Formatting.Indented);

                // Receives the already converted form, so the field ids in the language data are
                // the same ids written to FormJson.
                var convertResouce = ConvertLanguageJson(template, form);
                if (convertResouce.IsSuccess == false) return new Result<JObject>(HttpStatusCode.BadRequest, "Kunne ikke generer språkfil.");

                // AvailableCultures is a comma-separated string such as "nb,nn". LanguageJson maps
                // each culture name to an array that holds at most one object of id-based keys.
                var convertResultJObject = new JObject
                        {
                            new JProperty("isSuccess", true),
                            new JProperty("FormJson", formJsonString),
                            new JProperty("AvailableCultures", convertResouce.Content["AvailableCultures"]),
                            new JProperty("LanguageJson", convertResouce.Content["LanguageJson"])
                        };

                return new Result<JObject>(convertResultJObject);
            }
        }

        /// <summary>
        /// Reads the template's .resx file for each of the customer's cultures, for the current
        /// version, and rekeys each entry from resource key to field id. Cultures without a file
        /// are left out. When the customer row isn't found, the body carries isSuccess false and no
        /// language data.
        /// </summary>
        public Result<JObject> ConvertLanguageJson(global::eDocument.Model.Template template, priroRo document)
        {
            using (var dbContext = _dbFactory.CreateDbContext())
            {
                // Read without tracking; only its culture list is used.
                var customer = dbContext.Customers.AsNoTracking().SingleOrDefault(u => u.Id == template.CustomerId );
                if (customer == null)
                {
                    return new Result<JObject>( new JObject
                    {
                        new JProperty("isSuccess", false ),
                        new JProperty("FormJson", "Feil")
                    });
                }

                // Keyed by culture name after the mapping of region-specific Norwegian names
                // further down.
                var resultResource = new JObject();
                // The map from resource key to field id is built once from the form and used for
                // every culture.
                var resourceKeyFieldId = GetDictionaryResourceKeyFieldId(document);
                // Null when the customer's culture list is empty. The result is then an empty
                // culture string and an empty language object.
                var cultures = AvailableCultures(customer);
                var availableCultures = new List<string> { };
                if (cultures != null)
                {
                    foreach (var availableCulture in cultures)
                    {
                        // The folder setting is joined to the file name with no separator, so it
                        // must end with one. For example, folder "R/", template id "T", version
                        // "V" and culture "nb" give "R/T#V_nb.resx".
                        var resourcePath = $"{_configurationSettings.ResourceFolder}{template.Id}#{template.CurrentVersionId}_{availableCulture}.resx";
                        // A culture without a file for this version is left out of both the
                        // culture list and the language object.
                        if (_fileSystem.File.Exists(resourcePath) == false) continue;

                        var jarrayCulture = new JArray();
                        var jobjectCulture = new JObject();

                        // ResXResourceReader enumerates the file's entries as DictionaryEntry
                        // pairs of resource name and value, and is disposed after the loop.
                        using (var resourceReader = new ResXResourceReader(resourcePath))
                        {
                            foreach (DictionaryEntry entryResource in resourceReader)
                            {
                                var key = entryResource.Key.ToString();

                                // The key is split at its last underscore into a resource key and
                                // a suffix that keeps the underscore. For example,
                                // "txtName_Caption" gives "txtName" and "_Caption"; if "txtName"
                                // maps to field id "f7", the output key is "f7_Caption".
                                var cut = key.LastIndexOf("_");

                                // An entry without an underscore can't be matched to a field and
                                // is dropped. So is an entry whose prefix isn't in the map.
                                if (cut == -1) continue;
                                var t1 = key.Substring(0, cut);
                                var t2 = key.Substring(cut);

                                if (resourceKeyFieldId.TryGetValue(t1, out string v))
                                {
                                    var commonKey = v + t2;
                                    // Two entries that map to the same id and suffix share one
                                    // key; the later one read replaces the earlier.
                                    jobjectCulture[commonKey] = entryResource.Value.ToString();
                                }
                            }
                        }
                        // A culture whose file exists but has no matching entries is still listed,
                        // with an empty array.
                        if (jobjectCulture.HasValues) jarrayCulture.Add(jobjectCulture);
                        var availableCulture2 = availableCulture;
                        // Region-specific Norwegian names are shortened to neutral names, like
                        // ConvertDefaultLanguage does for the default culture; other names are
                        // kept as read. If files exist for both "nb" and "nb-no", both land under
                        // "nb": the later one replaces the earlier in the object, and "nb" is
                        // listed twice.
                        if (availableCulture == "nb-no") availableCulture2 = "nb";
                        if (availableCulture == "nn-no") availableCulture2 = "nn";
                        availableCultures.Add(availableCulture2);
                        resultResource[availableCulture2] = jarrayCulture;
                    }
                }

                // The culture names are joined in the order their files were found, which follows
                // the order of the customer's culture list.
                return new Result<JObject>(new JObject
                {
                    new JProperty("isSuccess", true ),
                    new JProperty("AvailableCultures", string.Join(",",availableCultures) ),
                    new JProperty("LanguageJson", resultResource)
                });
            }
        }



        /// <summary>
        /// Builds the map from resource key to field id used to rekey language entries. It covers
        /// the form's own key, each section, each section field, and panel columns up to three
        /// panels deep. For list and grid fields at every level, the option and column keys are
        /// added too. Where a ContainsKey test comes before the add, the first mapping is kept.
        /// Panels are recognised by exact type, so a subclass of Panel is not walked into.
        /// </summary>
        private static Dictionary<string, string> GetDictionaryResourceKeyFieldId(priroRo document) 
        {
            var resourceKeyFieldId = new Dictionary<string, string>();

            // The form itself is mapped under its own key, so form-level texts are rekeyed to the
            // form's id.
            if (!string.IsNullOrEmpty(document.ResourceKey)) resourceKeyFieldId.Add(document.ResourceKey, document.Id);

            var sections = document.GetAllSections();
            if (sections != null && sections.Any())
            {
                foreach (var section in sections)
                {
                   if(!string.IsNullOrEmpty(section.ResourceKey) && !resourceKeyFieldId.ContainsKey(section.ResourceKey)) resourceKeyFieldId.Add(section.ResourceKey, section.Id);

                    var fields = section.Fields?.ToList();
                    if( fields != null && fields.Any())
                    {
                        foreach (var field in fields) 
                        {
                            if (!string.IsNullOrEmpty(field.ResourceKey)) resourceKeyFieldId.Add(field.ResourceKey, field.Id);

                            // A field without a FieldType is skipped, and so are its options.
                            if (field.FieldType == null) continue;
                            // A panel contributes through its Columns. The list, checkbox, radio
                            // and grid helpers run on each column item, not on the panel itself.
                            if (field.FieldType == typeof(Panel))
                            {
                                if (((Panel)field).Columns != null && ((Panel)field).Columns.Any())
                                {
                                    var columns = ((Panel)field).Columns;
                                    foreach (var item in columns)
                                    {
                                        if (!string.IsNullOrEmpty(item.ResourceKey) && !resourceKeyFieldId.ContainsKey(item.ResourceKey)) resourceKeyFieldId.Add(item.ResourceKey, item.Id);

                                        // Second level: a column that is itself a panel has its
                                        // columns mapped the same way.
                                        if (item.FieldType == typeof(Panel))
                                        {
                                            if (((Panel)item).Columns != null && ((Panel)item).Columns.Any())
                                            {
                                                var columns2 = ((Panel)item).Columns;
                                                foreach (var item2 in columns2)
                                                {
                                                    if (!string.IsNullOrEmpty(item2.ResourceKey)) resourceKeyFieldId.Add(item2.ResourceKey, item2.Id);

                                                    if (item2.FieldType == typeof(Panel))
                                                    {
                                                        if (((Panel)item2).Columns != null && ((Panel)item2).Columns.Any())
                                                        {
                                                            // Third and deepest level. A panel found among these
                                                            // items is not walked any further.
                                                            var columns3 = ((Panel)item2).Columns;
                                                            foreach (var item3 in columns3)
                                                            {
                                                                if (!string.IsNullOrEmpty(item3.ResourceKey)) resourceKeyFieldId.Add(item3.ResourceKey, item3.Id);

                                                                IfFieldIsDropDownList(item3, ref resourceKeyFieldId);
                                                                IfFieldIsCheckBoxList(item3, ref resourceKeyFieldId);
                                                                IfFieldIsRadioButtonList(item3, ref resourceKeyFieldId);

                                                                IfFieldIsDataGrid(item3, ref resourceKeyFieldId);

                                                            }
                                                        }
                                                    }

                                                    IfFieldIsDropDownList(item2, ref resourceKeyFieldId);
                                                    IfFieldIsCheckBoxList(item2, ref resourceKeyFieldId);
                                                    IfFieldIsRadioButtonList(item2, ref resourceKeyFieldId);

                                                    IfFieldIsDataGrid(item2, ref resourceKeyFieldId);
                                                }
                                            }
                                        }
                                        IfFieldIsDropDownList(item, ref resourceKeyFieldId);
                                        IfFieldIsCheckBoxList(item, ref resourceKeyFieldId);
                                        IfFieldIsRadioButtonList(item, ref resourceKeyFieldId);
                                        IfFieldIsDataGrid(item, ref resourceKeyFieldId);
                                    }
                                }
                            }
                            else
                            {
                                IfFieldIsDropDownList(field, ref resourceKeyFieldId);
                                IfFieldIsCheckBoxList(field, ref resourceKeyFieldId);
                                IfFieldIsRadioButtonList(field, ref resourceKeyFieldId);
                                IfFieldIsDataGrid(field, ref resourceKeyFieldId);
                            }
                        }
                    }
                }
            }
            return resourceKeyFieldId;
        }

        /// <summary>
        /// Adds the option keys of a field whose FieldType is exactly RadioButtonList; any other
        /// field is left alone.
        /// </summary>
        private static void IfFieldIsRadioButtonList(Field field, ref Dictionary<string, string> resourceKeyFieldId) 
        {
            if (field.FieldType == typeof(RadioButtonList))
            {
                var options = ((RadioButtonList)field).Options;
                AddFieldOption(options, ref resourceKeyFieldId);
            }            
        }

        /// <summary>
        /// Same as the radio button helper, for fields whose FieldType is exactly CheckBoxList.
        /// </summary>
        private static void IfFieldIsCheckBoxList(Field field, ref Dictionary<string, string> resourceKeyFieldId)
        {
            if (field.FieldType == typeof(CheckBoxList))
            {
                var options = ((CheckBoxList)field).Options;
                AddFieldOption(options, ref resourceKeyFieldId);
            }
        }

        /// <summary>
        /// A grid's columns and the options of its list columns, each key once.
        /// </summary>
        private static void IfFieldIsDataGrid(Field field, ref Dictionary<string, string> resourceKeyFieldId)
        {
            // Grid columns get their own key and, for list-type columns, their option keys. A grid
            // nested in a grid column is not walked.
            if (field.FieldType == typeof(DataGrid) && ((DataGrid)field).Columns != null)
            {
                foreach (var column in ((DataGrid)field).Columns)
                {
                    if (!string.IsNullOrEmpty(column.ResourceKey) && !resourceKeyFieldId.ContainsKey(column.ResourceKey)) resourceKeyFieldId.Add(column.ResourceKey, column.Id);
                    IfFieldIsDropDownList(column, ref resourceKeyFieldId);
                    IfFieldIsCheckBoxList(column, ref resourceKeyFieldId);
                    IfFieldIsRadioButtonList(column, ref resourceKeyFieldId);
                }
            }
        }

        private static void IfFieldIsDropDownList(Field field, ref Dictionary<string, string> resourceKeyFieldId ) 
        {
            // Exact type match, so a subclass of DropDownList is not treated as one.
            if (field.FieldType == typeof(DropDownList))
            {
                var options = ((DropDownList)field).Options;
                AddFieldOption(options, ref resourceKeyFieldId);
            }
        }

        /// <summary>
        /// Adds each option's key once and keeps the first mapping. Only objects whose runtime type
        /// is exactly FieldOption are used, so null entries and other option types are skipped.
        /// </summary>
        private static void AddFieldOption(FieldOptionCollection options, ref Dictionary<string, string> resourceKeyFieldId) 
        {
            foreach (var option in options)
            {
                if (option != null && option.GetType() == typeof(FieldOption))
                {
                    var fieldOption = (FieldOption)option;
                    if (!string.IsNullOrEmpty(fieldOption.ResourceKey) && !resourceKeyFieldId.ContainsKey(fieldOption.ResourceKey)) resourceKeyFieldId.Add(fieldOption.ResourceKey, fieldOption.Id);
                }

            }
        }

        /// <summary>
        /// Lowercases the customer's comma-separated culture list and adds the related Norwegian
        /// names before splitting. Each test looks for text anywhere in the whole string. For
        /// example, "NB" becomes "nb,nb-no": the following test for "no" already matches inside
        /// "nb-no", and "nn" is absent, so the result is ["nb", "nb-no"].
        /// </summary>
        private static string[] AvailableCultures(global::eDocument.Model.Customer customer) {
            var ac = customer.AvailableCultures.ToLower();
            if (ac.Contains("nb") && ! ac.Contains("nb-no")) ac += ",nb-no";
            if (ac.Contains("nb") && ! ac.Contains("no")) ac += ",no";

            if (ac.Contains("nn") && !ac.Contains("nn-no")) ac += ",nn-no";

            if (ac.Contains("nb-no") && ! ac.Contains("nb")) ac += ",nb";
            if (ac.Contains("nb-no") && ! ac.Contains("no")) ac += ",no";

            if (ac.Contains("nn-no") && !ac.Contains("nn")) ac += ",nn";

            // Empty segments from doubled or trailing commas are removed, but spaces around names
            // are kept. Empty input gives null, not an empty array.
            string[] cultures = (!string.IsNullOrEmpty(ac) ? ac.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries) : null );

            return cultures;
        }

        /// <summary>
        /// Non-blocking findings shown in a dry run. Only the HTML check runs here, and ConvertHtml
        /// later strips the tags it finds.
        /// </summary>
        public static List<Result> GetConversionChanges(priroRo form)
        {
            var warnings = new List<Result>();

            InvokeCheck(CheckHtml, warnings, form);

            return warnings;
        }

        /// <summary>
        /// Runs every blocking check in a fixed order and keeps only the failures, so this order is
        /// the order of the errors in the response. An empty list means the form can be converted.
        /// </summary>
        public static List<Result> GetConversionErrors(priroRo form)
        {
            var conversionErrors = new List<Result>();

            InvokeCheck(CheckJsonValidation, conversionErrors, form);
            InvokeCheck(CheckPropertyLayer, conversionErrors, form);
            InvokeCheck(CheckPrefill, conversionErrors, form);
            InvokeCheck(CheckValidator, conversionErrors, form);
            InvokeCheck(CheckField, conversionErrors, form);
            InvokeCheck(CheckSign, conversionErrors, form);
            InvokeCheck(CheckMetaGenerators, conversionErrors, form);
            InvokeCheck(CheckConditions, conversionErrors, form);
            InvokeCheck(CheckPrefillCode, conversionErrors, form);
            InvokeCheck(CheckStandardValues, conversionErrors, form);
            InvokeCheck(CheckExampleValues, conversionErrors, form);

            return conversionErrors;
        }

        /// <summary>
        /// A successful result is dropped. A failing one is added as it is, with its message and
        /// occurrence count.
        /// </summary>
        private static void InvokeCheck(Func<priroRo, Result> checker, List<Result> conversionErrors, priroRo form)
        {
            var conversionResult = checker(form);
            if (!conversionResult.IsSuccess)
                conversionErrors.Add(conversionResult);
        }

        /// <summary>
        /// Reports value transfers whose source or destination field id no longer resolves in the
        /// form. A transfer with a null caption is not reported, even when its fields are gone.
        /// </summary>
        private static List<string> CheckIfFieldsInValueTransferExists(priroRo form)
        {
            var messages = new List<string>();
            var valueTransferers = form.GetFieldsOfType<ValueTransferer>(false, true);
            foreach (var valueTransferer in valueTransferers)
            {
                if (valueTransferer.SourceField != null && form.GetFieldWithId(valueTransferer.SourceField.Id) == null && valueTransferer.Caption != null)
                {
                    messages.Add($"Verdioverføringen med kildefelt '{valueTransferer.Caption}' har et inputfelt som er slettet.");
                }
                if (valueTransferer.DestinationField != null && form.GetFieldWithId(valueTransferer.DestinationField.Id) == null && valueTransferer.Caption != null)
                {
                    messages.Add($"Verdioverføringen med kildefelt '{valueTransferer.Caption}' har et outputfelt som er slettet.");
                }
            }
            return messages;
        }

        /// <summary>
        /// Checks the row grouping of postal code lookup fields. Each needs a HorizontalGroupId
        /// that starts with rowContainer and is unique among these lookups. The first field in its
        /// output list must exist and share that group id.
        /// </summary>
        private static List<string> CheckPostalCodeBoxCityLookup(priroRo form)
        {
            var messages = new List<string>();
            var postalCodeBoxCityLookup = form.GetFieldsOfType<PostalCodeBoxCityLookup>(false, true);
            var horizontalGroupIds = new List<string>();
            foreach (var field in postalCodeBoxCityLookup)
            {
                var horizontalGroupId = field.HorizontalGroupId;
                // A whitespace-only id is reported as missing here and also fails the prefix test
                // below, so it gives two messages.
                if (string.IsNullOrWhiteSpace(horizontalGroupId))
                {
                    messages.Add($"Felt '{field.Name}' i seksjon '{field.Parent.Name}' mangler 'HorizontalGroupId'. 'HorizontalGroupId' må ha id som starter med 'rowContainer'.");
                }

                if (horizontalGroupId != null)
                {
                    if (!horizontalGroupId.StartsWith("rowContainer"))
                    {
                        messages.Add($"Felt '{field.Name}' i seksjon '{field.Parent.Name}' må ha 'HorizontalGroupId' som starter med 'rowContainer'.");
                    }
                    // The first lookup with a group id claims it. For example, two lookups with
                    // "rowContainer1" give a uniqueness message for the second only.
                    if (horizontalGroupIds.Contains(horizontalGroupId))
                    {
                        messages.Add($"Felt '{field.Name}' i seksjon '{field.Parent.Name}' må ha unik verdi for 'HorizontalGroupId'.");
                    }
                    else
                    {
                        horizontalGroupIds.Add(horizontalGroupId);
                    }
                }

                var update = field.Output;
                if (update == null)
                {
                    messages.Add($"Felt '{field.Name}' i seksjon '{field.Parent.Name}' mangler 'Oppdater element'.");
                }

                if (update != null)
                {
                    // Only the first output field is inspected. An empty output list ends the
                    // checks for this lookup.
                    Field item = update.FirstOrDefault();
                    if (item == null) continue;
                    if (form.GetFieldWithId(item.Id) == null)
                    {
                        messages.Add($"Felt '{field.Name}' i seksjon '{field.Parent.Name}' har et felt i 'Oppdater element' som er slettet.");
                    }
                    else
                    {
                        if (form.GetFieldWithId(item.Id) != null && item.HorizontalGroupId == null)
                        {
                            var formField = (InputField)item;
                            messages.Add($"Felt '{formField.Name}' i 'Oppdater element' i seksjon '{field.Parent.Name}' mangler HorizontalGroupId. 'HorizontalGroupId' må være lik 'HorizontalGroupId' for '{field.Name}' og starter med 'rowContainer'.\"");
                        }
                        else
                        {
                            string itemHorizontalId = item.HorizontalGroupId;
                            // A different non-empty group id on the output field is reported; a
                            // matching one, for example "rowContainer2" on both, passes.
                            if (!string.IsNullOrEmpty(itemHorizontalId) && itemHorizontalId != horizontalGroupId)
                            {
                                var formField = (InputField)item;
                                messages.Add($"Felt '{formField.Name}' i Oppdater element i seksjon '{field.Parent.Name}' har ikke samme 'HorizontalGroupId' som '{field.Name}'.");
                            }

                            if (!string.IsNullOrEmpty(itemHorizontalId) && !item.HorizontalGroupId.StartsWith("rowContainer"))
                            {
                                var formField = (InputField)item;
                                messages.Add($"Felt '{formField.Name}' i Oppdater element i seksjon '{field.Parent.Name}' må ha id som starter med 'rowContainer'.");
                            }
                        }
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Combines the form's own JSON validation messages with the two custom checks into one
        /// failure. It is written as an HTML heading and bullet list, and its occurrence count is
        /// the number of messages.
        /// </summary>
        private static Result CheckJsonValidation(priroRo form)
        {
            var messages = form.JsonValidation();

            // Add custom validations here:
            messages.AddRange(CheckPostalCodeBoxCityLookup(form));
            messages.AddRange(CheckIfFieldsInValueTransferExists(form));

            if (messages.Any())
            {
                var validationBulletsListItems = messages.Select(item => "<li>" + item + "</li>").ToList();
                return Result.Fail("<h3>Felt i skjema som må endres før konventerting:</h3><ul>" + string.Join("", validationBulletsListItems) + "</ul>", messages.Count);
            }

            return Result.Ok;
        }

        private static Result CheckPropertyLayer(priroRo form)
        {
            // A null layer collection counts as zero. Any property layer marks the form as a
            // workflow, and the failure lists the layer names one per line.
            var propertyLayerCount = form.PropertyLayerStorage.GetPropertyLayers()?.Count() ?? 0;
            var isFormOfTypeWorkflow = propertyLayerCount > 0;
            return isFormOfTypeWorkflow
                ? Result.Fail("Arbeidsflyt støttes ikke i ny designer ennå. Fant følgende roller i skjemaet:\n\t" + string.Join("\n\t", new List<string>(form.PropertyLayerStorage.GetPropertyLayers().Select(x => x.Name))), propertyLayerCount)
                : Result.Ok;
        }

        /// <summary>
        /// Generators are matched with IsInstanceOfType, so a subclass of a supported type passes;
        /// any other generator is listed by its full type name. A form with a sign job passes here
        /// but is still rejected by CheckSign.
        /// </summary>
        private static Result CheckMetaGenerators(priroRo form)
        {
            var metaGenerators = form.MetaGenerators;
            List<Type> supportedMetaGenerators = new List<Type>
            {
                typeof(SignJob)
            };

            if (metaGenerators != null && metaGenerators.Count > 0)
            {
                var unsupportedMetaGenerator = new List<string>();
                foreach (MetaGenerator generator in metaGenerators)
                {
                    var isSupported = supportedMetaGenerators.Any(supportedGenerator => supportedGenerator.IsInstanceOfType(generator));
                    if (!isSupported)
                    {
                        var name = generator.GetType().FullName;
                        unsupportedMetaGenerator.Add(name);
                    }
                }
                return unsupportedMetaGenerator.Any()
                    ? Result.Fail("Meta-generatorerer støttes ikke ennå:\n\t" + string.Join("\n\t", unsupportedMetaGenerator), unsupportedMetaGenerator.Count)
                    : Result.Ok;
            }
            else
            {
                return Result.Ok;
            }
        }

        /// <summary>
        /// Collects the prefill fields, adds the register integration fields found by type, and
        /// checks all of them against the supported list. Each field that is not an instance of a
        /// supported type is listed by full type name, plus its page name when it has a parent.
        /// </summary>
        private static Result CheckPrefill(priroRo form)
        {
            // Enhetsregisteret prefill fields are not returned from GetFieldsOfInterface
            var prefillFields = form.GetFieldsOfInterface(typeof(IPrefillIntegration));
            var enhetsregFields = form.GetFieldsOfType<Controls.Enhetsregisteret.EnhetsregisteretIntegration>(false, false);
            // A null or empty result leaves the list as it was.
            if (enhetsregFields != null && enhetsregFields.Count != 0) prefillFields.AddRange(enhetsregFields.ToArray()); 
            var supportedPrefills = new List<Type>
            {
                typeof(DsfPrefill),
                typeof(EnhetsregOpenData),
                typeof(IdPortenPrefill),
                typeof(KommuneFraPostnr),
                typeof(FeidePrefill)
            };

            if (prefillFields != null && prefillFields.Count > 0)
            {
                var unsupportedPrefills = new List<string>();
                foreach (IField prefill in prefillFields)
                {
                    var isSupported = supportedPrefills.Any(supportedPrefill => supportedPrefill.IsInstanceOfType(prefill));
                    if (!isSupported) {
                        var name = prefill.GetType().FullName;
                        if (prefill.Parent != null) name += ", på side '" + prefill.Parent.Name + "'";
                        unsupportedPrefills.Add(name);
                    }
                }
                return unsupportedPrefills.Any()
                    ? Result.Fail("Følgende preutfyllinger støttes ikke ennå:\n\t" + string.Join("\n\t", unsupportedPrefills), unsupportedPrefills.Count)
                    : Result.Ok;
            }
            else
            {
                return Result.Ok;
            }
        }

        /// <summary>
        /// Fails when signing is set up at form level, as a meta generator whose exact type is
        /// SignJob, or on social security number fields flagged Signer or SignerAsync. Occurrences
        /// count one for the form level plus one per flagged field; for example, a form-level job
        /// and two flagged fields give 3.
        /// </summary>
        private static Result CheckSign(priroRo form)
        {
            string message = string.Empty;
            int ctrHits = 0;
            // Null when the form has no meta generators; only true adds the form-level message.
            var useMultiSign = form.MetaGenerators?.Any(x => x.GetType() == typeof(SignJob));
            if (useMultiSign == true)
            {
                message += "\tInnstillinger for multi-sign ble funnet på skjema-nivå.\n";
                ctrHits += 1;
            }

            var ssnFieldsWithASignerProperty = form.GetFields<SocialSecurityNumberBox>(x => x.Signer || x.SignerAsync);
            if (ssnFieldsWithASignerProperty != null && ssnFieldsWithASignerProperty.Count != 0)
            {
                message += "\tFelt med egenskap 'Signer' eller 'SignerAsync' er satt til true:";
                foreach (var ssnField in ssnFieldsWithASignerProperty)
                {
                    ctrHits += 1;
                    message += "\n\t\t'" + ssnField.Name + "' på side '" + ssnField.Parent?.Name + "'";
                }
            }

            return !String.IsNullOrWhiteSpace(message)
                ? Result.Fail("Signering støttes ikke ennå:\n" + message, ctrHits)
                : Result.Ok;
        }

        /// <summary>
        /// Finds tag-like text, meaning anything between angle brackets such as "&lt;b&gt;", in
        /// captions, explanations and option captions. The result is informational and used only by
        /// dry runs; its occurrence count is the number of places found.
        /// </summary>
        private static Result CheckHtml(priroRo form)
        {
            var fields = form.GetFieldsOfType<Field>(false, true) ?? new List<Field>();
            var htmlElementsOfField = new List<string>();

            var htmlRegex = new Regex("<[^>]+>");

            foreach (var field in fields)
            {
                if (field is Label label)
                {
                    if (!string.IsNullOrWhiteSpace(label.Caption) && htmlRegex.IsMatch(label.Caption))
                    {
                        var id = field.GetType().FullName;
                        id += $" med ledetekst '{label.Caption}'";
                        htmlElementsOfField.Add(id);
                    }
                }

                if (!string.IsNullOrWhiteSpace(field.Caption) && htmlRegex.IsMatch(field.Caption))
                {
                    var id = field.GetType().FullName;
                    if (field.Parent != null) id += ", på side '" + field.Parent.Name + "'";
                    if (field is INameable x) id += " med navn '" + x.Name + "'";
                    id += $" med ledetekst '{field.Caption}'";
                    htmlElementsOfField.Add(id);
                }

                // The explanation and option checks run only for multiple-choice controls that
                // have options. The InputField explanation check further down is nested in this
                // block too, so it is reached only for such controls.
                if (field is MultipleChoiceControl multipleChoiceControl && multipleChoiceControl.Options != null)
                {
                    if (!string.IsNullOrWhiteSpace(multipleChoiceControl.Explanation) && htmlRegex.IsMatch(multipleChoiceControl.Explanation))
                    {
                        string id = field.GetType().FullName;
                        id += $" med hjelpetekst '{multipleChoiceControl.Explanation}'";
                        htmlElementsOfField.Add(id);
                    }

                    foreach (var item in multipleChoiceControl.Options)
                    {
                        if (item is FieldOption option && !string.IsNullOrWhiteSpace(option.Caption) && htmlRegex.IsMatch(option.Caption))
                        {
                            string id = field.GetType().FullName;
                            if (field.Parent != null) id += ", på side '" + field.Parent.Name + "'";
                            id += $" har valg '{option.Name}' med ledetekst '{option.Caption}'";
                            htmlElementsOfField.Add(id);
                        }
                    }

                    if (field is InputField inputField)
                    {
                        if (!string.IsNullOrWhiteSpace(inputField.Explanation) && htmlRegex.IsMatch(inputField.Explanation))
                        {
                            string id = field.GetType().FullName;
                            id += $" med hjelpetekst '{multipleChoiceControl.Explanation}'";
                            htmlElementsOfField.Add(id);
                        }
                    }
                    
                }
            }
            return htmlElementsOfField.Any()
                    ? Result.Fail("Skjema inneholder html kode. Html kode konverteres til tekst.", htmlElementsOfField.Count)
                    : Result.Ok;
        }

        /// <summary>
        /// Fails for fields that are instances of either type list. Matching uses IsInstanceOfType,
        /// so subclasses count as well. Each entry names the type, plus the caption and page when
        /// they are present.
        /// </summary>
        private static Result CheckField(priroRo form)
        {
            var fields = form.GetFieldsOfType<Field>(false, true);
            if (fields != null && fields.Count != 0)
            {
                // The first list is reported as not supported yet and the second as not supported;
                // both block the conversion in the same way.
                var blacklistedFields = new List<Type>
            {
                typeof(MatrikkelAutocomplete),
                typeof(RegularExpressionBox),
                typeof(DataLabel),
                typeof(HiddenBox),
                typeof(IpAddressBox),
                typeof(Controls.ImageControl),
                typeof(LinkLabel),
                typeof(JsonField)
            };

                var unsupportedFieldTypes = new List<Type>
            {
                typeof(UrlBox),
                typeof(PathNavigatorControl),
            };

                var unsupportedFields = new List<string>();
                var unsupportedFieldTypesList = new List<string>();

                foreach (Field field in fields)
                {

                    // Hvis feltet finnes i blacklist, er det ikke støttet av json lengre
                    if (blacklistedFields.Any(blacklistedField => blacklistedField.IsInstanceOfType(field)))
                    {
                        var name = field.GetType().FullName;
                        if (!string.IsNullOrWhiteSpace(field.Caption)) name += ", med ledetekst '" + field.Caption + "'";
                        if (field.Parent != null) name += ", på side '" + field.Parent.Name + "'";
                        unsupportedFields.Add(name);
                    }

                    // Hvis field finnes i listen over ikke-støttede feltyper må de kastes ut
                    if (unsupportedFieldTypes.Any(unsupportedFieldTypes => unsupportedFieldTypes.IsInstanceOfType(field)))
                    {
                        var name = field.GetType().FullName;
                        if (!string.IsNullOrWhiteSpace(field.Caption)) name += ", med ledetekst '" + field.Caption + "'";
                        if (field.Parent != null) name += ", på side '" + field.Parent.Name + "'";
                        unsupportedFieldTypesList.Add(name);
                    }
                }
                var result = "";
                if(unsupportedFieldTypesList.Any()) result = "Følgende felttype støttes ikke:\n\t" + string.Join("\n\t", unsupportedFieldTypesList);
                if (unsupportedFields.Any()) result += "Følgende felt støttes ikke ennå:\n\t" + string.Join("\n\t", unsupportedFields);

                // The occurrence count is the number of entries in both lists together.
                return unsupportedFieldTypesList.Any() || unsupportedFields.Any()
                            ? Result.Fail(result, unsupportedFieldTypesList.Count + unsupportedFields.Count)
                            : Result.Ok;
            }
            else
            {
                return Result.Ok;
            }
        }

        /// <summary>
        /// Validators are found among the form's fields and are cast to Field for caption and page.
        /// Only compare validators and validation errors, or their subclasses, pass.
        /// </summary>
        private static Result CheckValidator(priroRo form)
        {
            var validators = form.GetFieldsOfType<BaseValidator>(true);

            List<Type> supportedValidations = new List<Type>
            {
                typeof(CompareValidator),
                typeof(ValidationError)
            };

            if (validators != null && validators.Count > 0)
            {
                var unsupportedValidations = new List<string>();
                foreach (var validation in validators)
                {
                    var isSupported = supportedValidations.Any(supportedValidation => supportedValidation.IsInstanceOfType(validation));
                    if (!isSupported)
                    {
                        var name = validation.GetType().FullName;
                        if (!string.IsNullOrWhiteSpace(((Field)validation).Caption)) name += ", med ledetekst '" + ((Field)validation).Caption + "'";
                        if (((Field)validation).Parent != null) name += ", på side '" + ((Field)validation).Parent.Name + "'"; 
                        unsupportedValidations.Add(name);  
                    }
                }
                return unsupportedValidations.Any()
                    ? Result.Fail("Følgende valideringer støttes ikke ennå:\n\t" + string.Join("\n\t", unsupportedValidations), unsupportedValidations.Count)
                    : Result.Ok;
            }
            else
            {
                return Result.Ok;
            }
        }

        /// <summary>
        /// Walks each section's field conditions and, when it has inputs, the section's visibility
        /// condition, collecting HTML list items from GetValidationMessage. As a side effect,
        /// GetValidationMessage can remove condition outputs from the form.
        /// </summary>
        private static Result CheckConditions(priroRo form) 
        {
            var sectionsCollection = form.GetAllSections();
            List<string> unsupportedValidations = new List<string>();


            foreach ( var section in sectionsCollection) {
               var fieldConditions = section.GetFieldConditions();
                foreach (var ci in fieldConditions)
                {
                    // One list gathers the messages from all sections; its length becomes the
                    // occurrence count.
                    GetValidationMessage((ConditionCollection)ci, ref unsupportedValidations, section, form);

                }

                if (section.SectionVisibleConditions != null && section.SectionVisibleConditions.HasConditionInputs() )
                {
                     GetValidationMessage(section.SectionVisibleConditions, ref unsupportedValidations, section, form);
                }

            }


            return unsupportedValidations.Any()
                    ? Result.Fail("<h3>Betingelser i skjema må fikses før konventerting:</h3><ul>" + string.Join("", unsupportedValidations) + "</ul>", unsupportedValidations.Count)
                    : Result.Ok; ;
        }

        /// <summary>
        /// Any input field with a non-empty Code blocks the conversion. The occurrence count is the
        /// number of such fields.
        /// </summary>
        private static Result CheckPrefillCode(priroRo form)
        {
            var fieldsWithCodes = form.GetFields<InputField>(x => !string.IsNullOrEmpty(x.Code) );
            if (fieldsWithCodes != null && fieldsWithCodes.Count != 0)
            {
                var unsupportedPrefillCodes = new List<string>();
                foreach (var field in fieldsWithCodes)
                {
                    var strUnsupportedPrefillCodes = $"<li>{field.GetType().FullName}";
                    if (!string.IsNullOrWhiteSpace(field.Caption)) strUnsupportedPrefillCodes += ", med ledetekst '" + field.Caption + "'";
                    if (field.Parent != null) strUnsupportedPrefillCodes += ", på side '" + field.Parent.Name + "'</li>";
                    unsupportedPrefillCodes.Add(strUnsupportedPrefillCodes);
                }
                return unsupportedPrefillCodes.Any()
                    ? Result.Fail("<h3>Preutfyllingskoder må fjernes før konvetering:</h3><ul>" + string.Join("", unsupportedPrefillCodes) + "</ul>", fieldsWithCodes.Count)
                    : Result.Ok;
            }
            else
            {
                return Result.Ok;
            }
        }

        /// <summary>
        /// Collects three kinds of default: a DefaultValue on the listed input types, and radio
        /// button or dropdown lists with an option marked default-selected. Each such field adds
        /// one HTML list item and one occurrence.
        /// </summary>
        private static Result CheckStandardValues(priroRo form)
        {
            // Types are compared exactly, so subclasses of the listed boxes are not included.
            var fieldsWithDefaultValues = form.GetFields<InputField>(x => !string.IsNullOrEmpty(x.DefaultValue) && (x.FieldType == typeof(NumberBox) || x.FieldType == typeof(CurrencyBox) || x.FieldType == typeof(PostalCodeBoxCityLookup) || x.FieldType == typeof(AccountNumberBox) || x.FieldType == typeof(TelephoneBox) || x.FieldType == typeof(eMailBox)));
            var unsupportedStandardValues = new List<string>();
            if (fieldsWithDefaultValues != null && fieldsWithDefaultValues.Count != 0)
            {
                foreach (var field in fieldsWithDefaultValues)
                {
                    var strUnsupportedStandardValues = $"<li>{field.GetType().FullName}";
                    if (!string.IsNullOrWhiteSpace(field.Caption)) strUnsupportedStandardValues += ", med ledetekst '" + field.Caption + "'";
                    if (field.Parent != null) strUnsupportedStandardValues += ", på side '" + field.Parent.Name + "'</li>";
                    unsupportedStandardValues.Add(strUnsupportedStandardValues);
                }
            }

            var radioButtonLists = form.GetFields<RadioButtonList>();

            if (radioButtonLists != null && radioButtonLists.Count != 0)
            {
                foreach (var radioButtonList in radioButtonLists)
                {
                    var options = radioButtonList.Options;
                    bool haveDefaultValue = false;
                    // Stops at the first option marked default-selected. Only options whose
                    // runtime type is exactly FieldOption are looked at.
                    foreach (var option in options)
                    {
                        if (option != null && option.GetType() == typeof(FieldOption))
                        {
                            if (((FieldOption)option).IsDefaultSelected)
                            {
                                haveDefaultValue = true;
                                break;
                            }
                        }
                    }

                    if (haveDefaultValue)
                    {
                        var strUnsupportedStandardValues = $"<li>{radioButtonList.GetType().FullName}";
                        if (!string.IsNullOrWhiteSpace(radioButtonList.Caption)) strUnsupportedStandardValues += ", med ledetekst '" + radioButtonList.Caption + "'";
                        if (radioButtonList.Parent != null) strUnsupportedStandardValues += ", på side '" + radioButtonList.Parent.Name + "'</li>";
                        unsupportedStandardValues.Add(strUnsupportedStandardValues);
                    }
                }
            }

            var dropDownLists = form.GetFields<DropDownList>();

            // Same rule as for radio button lists: one list item per dropdown with any
            // default-selected FieldOption.
            if (dropDownLists != null && dropDownLists.Count != 0)
            {
                foreach (var dropDownList in dropDownLists)
                {
                    var options = dropDownList.Options;
                    bool haveDefaultValue = false;
                    foreach (var option in options)
                    {
                        if (option != null && option.GetType() == typeof(FieldOption))
                        {
                            if (((FieldOption)option).IsDefaultSelected)
                            {
                                haveDefaultValue = true;
                                break;
                            }
                        }
                    }

                    if (haveDefaultValue) {
                        var strUnsupportedStandardValues = $"<li>{dropDownList.GetType().FullName}";
                        if (!string.IsNullOrWhiteSpace(dropDownList.Caption)) strUnsupportedStandardValues += ", med ledetekst '" + dropDownList.Caption + "'";
                        if (dropDownList.Parent != null) strUnsupportedStandardValues += ", på side '" + dropDownList.Parent.Name + "'</li>";
                        unsupportedStandardValues.Add(strUnsupportedStandardValues);
                    }
                }
            }

            return unsupportedStandardValues.Any()
                    ? Result.Fail("<h3>Standarverdier må fjernes før konvetering:</h3><ul>" + string.Join("", unsupportedStandardValues) + "</ul>", unsupportedStandardValues.Count)
                    : Result.Ok;
        }

        /// <summary>
        /// Placeholders on the listed input types block the conversion. This list also includes the
        /// two date box types, which the default-value check leaves out.
        /// </summary>
        private static Result CheckExampleValues(priroRo form)
        {
            var fieldsWithPlaceholders = form.GetFields<InputField>(x => !string.IsNullOrEmpty(x.Placeholder) && (x.FieldType == typeof(NumberBox) || x.FieldType == typeof(CurrencyBox) || x.FieldType == typeof(DateCalendarBox) || x.FieldType == typeof(DateBox) || x.FieldType == typeof(PostalCodeBoxCityLookup) || x.FieldType == typeof(AccountNumberBox) || x.FieldType == typeof(TelephoneBox) || x.FieldType == typeof(eMailBox)));

            if (fieldsWithPlaceholders != null && fieldsWithPlaceholders.Count != 0)
            {
                var unsupportedExampleValues = new List<string>();
                foreach (var field in fieldsWithPlaceholders)
                {
                    var strUnsupportedExampleValues = $"<li>{field.GetType().FullName}";
                    if (!string.IsNullOrWhiteSpace(field.Caption)) strUnsupportedExampleValues += ", med ledetekst '" + field.Caption + "'";
                    if (field.Parent != null) strUnsupportedExampleValues += ", på side '" + field.Parent.Name + "'</li>";
                    unsupportedExampleValues.Add(strUnsupportedExampleValues);
                }
                return unsupportedExampleValues.Any()
                    ? Result.Fail("<h3>Eksempelverdi må fjernes før konvetering:</h3><ul>" + string.Join("", unsupportedExampleValues) + "</ul>", fieldsWithPlaceholders.Count)
                    : Result.Ok;
            }
            else
            {
                return Result.Ok;
            }
        }

        // Custom messages for JSON form validations
        private static void GetValidationMessage(ConditionCollection conditionsCollection, ref List<string> unsupportedValidations, Section section, priroRo form) {
            // hasConditions marks a collection that has a name; hasValidConditions turns true once
            // any condition is read. A named collection with no conditions therefore gets the
            // missing-input message after the loop.
            bool hasConditions = false;
            bool hasValidConditions = false;
            if (!string.IsNullOrWhiteSpace(conditionsCollection.Name))
            {
                hasConditions = true;
            }
            foreach (Condition conditionElement in conditionsCollection)
            {
                string jsonMessage = "";
                hasValidConditions = true;
                // Messages use the condition's own name and fall back to the collection's name.
                // For example, an unnamed condition in collection "C1" is reported as 'C1'.
                string name = !string.IsNullOrEmpty(conditionElement.Name) ? conditionElement.Name : conditionsCollection.Name;
                // An undefined operator always adds an entry. Its text is filled in only when the
                // condition field has a caption and the section has a name; otherwise an empty
                // string is added, and it still counts as an occurrence.
                if (conditionElement.LogicalOperator == LogicalOperator.Undefined)
                {
                    jsonMessage = "";
                    if (conditionElement.ConditionField != null && !string.IsNullOrWhiteSpace(conditionElement.ConditionField.Caption))
                    {
                        if (section != null && !string.IsNullOrWhiteSpace(section.Name)) jsonMessage += $"<li>Betingelse '{conditionElement.Name}' mangler operator i seksjon '{section.Name}'.</li>";
                    }
                    unsupportedValidations.Add(jsonMessage);
                }
                // Operators other than True, False and Undefined compare against a value. A null
                // value, an empty string, or a FieldOption value with a blank caption is reported.
                if (conditionElement.LogicalOperator != LogicalOperator.True && conditionElement.LogicalOperator != LogicalOperator.False && conditionElement.LogicalOperator != LogicalOperator.Undefined)
                {
                    if (conditionElement.ConditionValue == null)
                    {
                        jsonMessage = "";
                        jsonMessage += $"<li>Betingelse '{name}' i seksjon '{section.Name}' mangler innhold(inndata).</li>";
                        unsupportedValidations.Add(jsonMessage);
                    }
                    if (conditionElement.ConditionValue != null )
                    {
                        // The branches below test the exact runtime type of the value.
                        Type typen = conditionElement.ConditionValue.GetType();
                        if (typen == typeof(string)) 
                        {

                            if ((string)conditionElement.ConditionValue != null && string.IsNullOrEmpty((string)conditionElement.ConditionValue) && section != null && !string.IsNullOrWhiteSpace(section.Name))
                            {
                                jsonMessage = "";
                                jsonMessage += $"<li>Betingelse '{name}' i seksjon '{section.Name}' mangler innhold(inndata).</li>";
                                unsupportedValidations.Add(jsonMessage);
                            }
                        }
                        if (typen == typeof(FieldOption))
                        {
                            if ((FieldOption)conditionElement.ConditionValue != null && string.IsNullOrEmpty(((FieldOption)conditionElement.ConditionValue).Caption.Trim()) && section != null && !string.IsNullOrWhiteSpace(section.Name))
                            {
                                jsonMessage = "";
                                jsonMessage += $"<li>Betingelse '{name}' i seksjon '{section.Name}' mangler tittel for innhold(inndata).</li>";
                                unsupportedValidations.Add(jsonMessage);
                            }
                        }
                        if (typen == typeof(IFieldOption))
                        {
                            if ((IFieldOption)conditionElement.ConditionValue != null && string.IsNullOrEmpty(((IFieldOption)conditionElement.ConditionValue).Caption.Trim()) && section != null && !string.IsNullOrWhiteSpace(section.Name))
                            {
                                jsonMessage += $"<li>Betingelse '{name}' i seksjon '{section.Name}' mangler tittel for innhold(inndata).</li>";
                                unsupportedValidations.Add(jsonMessage);
                            }
                        }
                    }
                }
                // A condition field whose caption is null, empty or whitespace is reported.
                if (conditionElement.ConditionField != null && string.IsNullOrWhiteSpace(conditionElement.ConditionField.Caption) && section != null && !string.IsNullOrWhiteSpace(section.Name))
                {
                    jsonMessage = "";
                    jsonMessage += $"<li>Betingelse '{name}' mangler verdi i seksjon '{section.Name}'.</li>";
                    unsupportedValidations.Add(jsonMessage);
                }
                
            }
            if (hasConditions == true && hasValidConditions == false )
            {
                string jsonMessage = "";
                jsonMessage += $"<li>Betingelse '{conditionsCollection.Name}' i seksjon '{section.Name}' mangler innhold(inndata).</li>";
                unsupportedValidations.Add(jsonMessage);
            }
            // Output input fields whose name has no dot and can't be found by name in the form are
            // removed from the collection. This changes the form as a side effect of the check;
            // outputs with dotted names are left alone.
            if(conditionsCollection.ConditionOutputs != null && conditionsCollection.ConditionOutputs.Any()) 
            {
                foreach(var item in conditionsCollection.ConditionOutputs)
                {
                    if(item != null && typeof(InputField).IsAssignableFrom(item.GetType()))
                    {
                        if (!((InputField)item).Name.Contains('.'))
                        {
                            var formField = form.GetFieldWithName(((InputField)item).Name);
                            if(formField == null) 
                            {
                                conditionsCollection.RemoveConditionOutput(item);
                            }
                        }
                    }
                }
            }
            // Tested after the removal above, so a named collection whose outputs were all removed
            // is reported as having no output.
            if ((conditionsCollection.ConditionOutputs == null || !conditionsCollection.ConditionOutputs.Any()) && !string.IsNullOrWhiteSpace(conditionsCollection.Name) )
            {
                string jsonMessage = "";
                jsonMessage += $"<li>Betingelse '{conditionsCollection.Name}' i seksjon '{section.Name}' mangler innhold(utdata).</li>";
                unsupportedValidations.Add(jsonMessage);
            }
        }

        /// <summary>
        /// Strips every tag-like span "&lt;...&gt;" from section captions and explanations and from
        /// field captions, explanations and option captions. For example, "&lt;b&gt;Name&lt;/b&gt;"
        /// becomes "Name", and entities such as "&amp;amp;" are kept. Unlike CheckHtml, it strips
        /// the explanation of every input field, not only of multiple-choice controls.
        /// </summary>
        private static void ConvertHtml(ref priroRo form)
        {
            if (form != null)
            {
                var sections = form.GetAllSections();
                // A null field list becomes an empty one, so the field loop runs zero times.
                var fields = form.GetFieldsOfType<Field>(false, true) ?? new List<Field>();

                var htmlRegex = new Regex("<[^>]+>");

                foreach (Section section in sections)
                {
                    if (!string.IsNullOrWhiteSpace(section.Caption) && htmlRegex.IsMatch(section.Caption))
                    {
                        section.Caption = Regex.Replace(section.Caption, "<[^>]+>", string.Empty);
                    }
                    if (!string.IsNullOrWhiteSpace(section.Explanation) && htmlRegex.IsMatch(section.Explanation))
                    {
                        section.Explanation = Regex.Replace(section.Explanation, "<[^>]+>", string.Empty);
                    }
                }

                foreach (var field in fields)
                {
                    if (field is Label label)
                    {
                        if (!string.IsNullOrWhiteSpace(label.Caption) && htmlRegex.IsMatch(label.Caption))
                        {
                            label.Caption = Regex.Replace(label.Caption, "<[^>]+>", string.Empty);
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(field.Caption) && htmlRegex.IsMatch(field.Caption))
                    {
                        field.Caption = Regex.Replace(field.Caption, "<[^>]+>", string.Empty);
                    }

                    if (field is MultipleChoiceControl multipleChoiceControl && multipleChoiceControl.Options != null)
                    {
                        if (!string.IsNullOrWhiteSpace(multipleChoiceControl.Explanation) && htmlRegex.IsMatch(multipleChoiceControl.Explanation))
                        {
                            multipleChoiceControl.Explanation = Regex.Replace(multipleChoiceControl.Explanation, "<[^>]+>", string.Empty);
                        }
                        foreach (var item in multipleChoiceControl.Options)
                        {
                            if (item is FieldOption option && !string.IsNullOrWhiteSpace(option.Caption) && htmlRegex.IsMatch(option.Caption))
                            {
                                option.Caption = Regex.Replace(option.Caption, "<[^>]+>", string.Empty);
                            }

                        }
                    }
                    if (field is InputField inputField)
                    {
                        if (!string.IsNullOrWhiteSpace(inputField.Explanation) && htmlRegex.IsMatch(inputField.Explanation))
                        {
                            inputField.Explanation = Regex.Replace(inputField.Explanation, "<[^>]+>", string.Empty);
                        }
                    }

                }

            }
        }

        private static void ConvertPrefills(ref priroRo form)
        {
            if (form != null)
            {
                // A null result becomes an empty list, so each loop below runs zero times.
                var dsfPrefill = form.GetFieldsOfType<IdPortenPrefill>(false, true) ?? new List<IdPortenPrefill>();
                var idPortenPrefill = form.GetFieldsOfType<DsfPrefill>(false, true) ?? new List<DsfPrefill>();
                var enhetsOpenDataPrefill = form.GetFieldsOfType<EnhetsregOpenData>(false, true) ?? new List<EnhetsregOpenData>();
                var kommuneFraPostnrPrefill = form.GetFieldsOfType<KommuneFraPostnr>(false, true) ?? new List<KommuneFraPostnr>();
                var feidePrefill = form.GetFieldsOfType<FeidePrefill>(false, true) ?? new List<FeidePrefill>();

                foreach (var item in dsfPrefill)
                {
                    // The designer type name is the runtime full type name plus ",
                    // belbeVex.Integration", the assembly-qualified form that Type.GetType accepts.
                    // For example, "belbeVex.Integration.Feide.FeidePrefill, belbeVex.Integration".
                    item.JsonTypeDesigner = item.GetType().FullName + ", belbeVex.Integration";
                }

                foreach (var item in idPortenPrefill)
                {
                    item.JsonTypeDesigner = item.GetType().FullName + ", belbeVex.Integration";
                }

                foreach (var item in enhetsOpenDataPrefill)
                {
                    item.JsonTypeDesigner = item.GetType().FullName + ", belbeVex.Integration";
                }

                foreach (var item in kommuneFraPostnrPrefill)
                {
                    item.JsonTypeDesigner = item.GetType().FullName + ", belbeVex.Integration";
                }

                foreach (var item in feidePrefill)
                {
                    item.JsonTypeDesigner = item.GetType().FullName + ", belbeVex.Integration";
                }
            }
        }



        /// <summary>
        /// Sjekk etter dupplikate ressursnøkler i skjema(DOM.priroRo)
        /// </summary>
        private static void ConvertRecourceKey(ref priroRo form)
        {
            // Tracks the keys seen so far across the whole form. The first holder of a key keeps
            // it, and each later duplicate gets an underscore plus the next value of one counter
            // shared by all levels. For example, two sections and a field keyed "s" end up as "s",
            // "s_1" and "s_2". Renamed keys are not added to the list.
            var foundResouceKey = new List<string>();
            var resouceKeyCounter = 1;

            var sections = form.GetAllSections();
            if (sections != null && sections.Any())
            {
                foreach (var section in sections)
                {
                    // A null key is recorded like any other key; a second null becomes "_" plus
                    // the counter, because concatenating null adds nothing.
                    if (!foundResouceKey.Contains(section.ResourceKey)) foundResouceKey.Add(section.ResourceKey);
                    else
                    {
                        section.ResourceKey = section.ResourceKey + "_" + resouceKeyCounter;
                        resouceKeyCounter++;
                    }

                    var fields = section.Fields?.ToList();
                    // A section without fields has only its own key handled.
                    if (fields == null) continue;


                    foreach (var field in fields)
                    {
                        var itemFieldType = field.GetType();

                        // Panel contents are walked through Fields up to three levels deep before
                        // the panel's own key is handled at the end of the loop body. Only the
                        // exact type Panel is walked into.
                        if (itemFieldType == typeof(Panel))
                        {
                            var panelFields = ((Panel)field).Fields;
                            // A panel without fields is skipped entirely, including the key
                            // handling for the panel itself further down.
                            if (panelFields == null) continue;
                            foreach (var panelfield in panelFields)
                            {
                                ConvertRecourceKeyForFields(panelfield.GetType(), panelfield, ref foundResouceKey, ref resouceKeyCounter);

                                if (panelfield.GetType() == typeof(Panel))
                                {
                                    var panelFields2 = ((Panel)panelfield).Fields;
                                    if (panelFields2 == null) continue;

                                    foreach (var panelfield2 in panelFields2)
                                    {
                                        ConvertRecourceKeyForFields(panelfield2.GetType(), panelfield2, ref foundResouceKey, ref resouceKeyCounter);

                                        if (panelfield2.GetType() == typeof(Panel))
                                        {
                                            var panelFields3 = ((Panel)panelfield2).Fields;
                                            if (panelFields3 == null) continue;
                                            foreach (var panelfield3 in panelFields3)
                                            {
                                                ConvertRecourceKeyForFields(panelfield3.GetType(), panelfield3, ref foundResouceKey, ref resouceKeyCounter);
                                            }
                                        }
                                    }

                                }
                            }
                        }

                        ConvertRecourceKeyForFields(itemFieldType, field, ref foundResouceKey, ref resouceKeyCounter);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the key of a data label, of each exact FieldOption in a radio button list, and
        /// of any field assignable to InputField. The three tests are independent, so a field that
        /// matches more than one has each applied, using the same seen-list and counter.
        /// </summary>
        private static void ConvertRecourceKeyForFields(Type fieldType, Field field, ref List<string> foundResouceKey, ref int resouceKeyCounter)
        {
            if (fieldType == typeof(DataLabel))
            {
                var dataLabel = (DataLabel)field;
                if (!foundResouceKey.Contains(dataLabel.ResourceKey)) foundResouceKey.Add(dataLabel.ResourceKey);
                else
                {
                    dataLabel.ResourceKey = dataLabel.ResourceKey + "_" + resouceKeyCounter;
                    resouceKeyCounter++;
                }
            }
                 
            if (fieldType == typeof(RadioButtonList))
            {
                var radioButtonList = (RadioButtonList)field;
                var radioButtonOptions = radioButtonList.Options;
                foreach (var option in radioButtonOptions)
                {
                    if (option != null && option.GetType() == typeof(FieldOption))
                    {
                        var fieldOption = (FieldOption)option;
                        if (!foundResouceKey.Contains(fieldOption.ResourceKey)) foundResouceKey.Add(fieldOption.ResourceKey);
                        else
                        {
                            fieldOption.ResourceKey = fieldOption.ResourceKey + "_" + resouceKeyCounter;
                            resouceKeyCounter++;
                        }
                    }
                }
            }

            if (typeof(InputField).IsAssignableFrom(fieldType))
            {
                var inputField = (InputField)field;
                if (!foundResouceKey.Contains(inputField.ResourceKey)) foundResouceKey.Add(inputField.ResourceKey);
                else
                {
                    inputField.ResourceKey = inputField.ResourceKey + "_" + resouceKeyCounter;
                    resouceKeyCounter++;
                }
            }
        }

        /// <summary>
        /// Applies customer-wide file box limits from the customer's JsonProperties under
        /// standardValues. For example, {"standardValues":{"fileSize":10}} sets MaxFileSizeMb to 10
        /// on every file box and leaves MaxCharsFilename unchanged. An empty customer id, a missing
        /// customer or null properties change nothing.
        /// </summary>
        private void ConvertFileBox(ref priroRo form, Guid customerId)
        {
            if (form != null)
            {
                var fields = form.GetFieldsOfType<FileBox>() ?? new List<FileBox>();
                uint? maxCharacters = null;
                int? fileSize = null;
                if (customerId != Guid.Empty)
                {
                    using (var dbContext = _dbFactory.CreateDbContext())
                    {

                        var customer = dbContext.Customers.FirstOrDefault(u => u.Id == customerId);
                        // JObject.Parse throws on text that isn't a JSON object. A missing key
                        // yields null through the null-conditional chain, so that limit is left
                        // alone.
                        var jsonProperties = customer?.JsonProperties is not null ? JObject.Parse(customer.JsonProperties) : null;
                        maxCharacters = jsonProperties?["standardValues"]?["maxCharacters"]?.ToObject<uint?>();
                        fileSize = jsonProperties?["standardValues"]?["fileSize"]?.ToObject<int?>();

                    }
                }

                foreach (var item in fields)
                {
                    // A customer value replaces the field's own value only when it is present.
                    item.MaxCharsFilename = maxCharacters != null ? maxCharacters : item.MaxCharsFilename;
                    item.MaxFileSizeMb = fileSize != null ? fileSize : item.MaxFileSizeMb;
                }
            }
        }
        private void ConvertDropDownList(ref priroRo form)
        {
            if (form != null)
            {
                var fields = form.GetFieldsOfType<DropDownList>(false, true) ?? new List<DropDownList>();
                foreach (var item in fields)
                {
                    // Every dropdown list in the form gets the blank-item setting turned on,
                    // whatever it was before.
                    item.InsertBlankItem = true;
                }
            }
        }

        private void ConvertDateBox(ref priroRo form)
        {
            if (form != null)
            {
                var fields = form.GetFieldsOfType<DateBox>(false, true) ?? new List<DateBox>();
                foreach (var item in fields)
                {
                    // Only the exact text "YYYY" is changed; "yyyy" is the .NET custom date
                    // specifier for a four-digit year. Other formats are left as they are.
                    if(item.DateFormatField == "YYYY") item.DateFormatField = "yyyy";
                }
            }
        }

        #region default language
        /// <summary>
        /// Replaces a region-specific Norwegian default culture with its neutral form, comparing in
        /// lowercase. For example, "nb-NO" becomes "nb", matching the culture names written by
        /// ConvertLanguageJson. A null form or culture is left as it is.
        /// </summary>
        private void ConvertDefaultLanguage(ref priroRo form) 
        {
            if (form is not null && form.DefaultCulture is not null)
            {
                if (form.DefaultCulture.ToString().ToLower() == "nb-no") form.DefaultCulture = new CultureInfo("nb");
                if (form.DefaultCulture.ToString().ToLower() == "nn-no") form.DefaultCulture = new CultureInfo("nn");
            }
        }
        #endregion

        /// <summary>
        /// Outcome of one check: success without a message, or failure with a message and an
        /// occurrence count.
        /// </summary>
        public sealed class Result
        {
            /// <summary>
            /// A single shared success instance with a null message and occurrences of -1. Success
            /// should be tested through IsSuccess, not through the count.
            /// </summary>
            public static readonly Result Ok =
                new Result(true, null, -1);

            private Result(bool isOk, string message, int occurrences)
            {
                // A failure must carry text: Fail with a null, empty or whitespace message throws
                // ArgumentException.
                if (!isOk && string.IsNullOrWhiteSpace(message))
                    throw new ArgumentException("Message must be set for error result");
                Occurrences = occurrences;
                IsSuccess = isOk;
                Message = message;
                Occurrences = occurrences;
            }

            public bool IsSuccess { get; }
            public string Message { get; }
            public int Occurrences { get; }

            /// <summary>
            /// The only way to create a failure; the occurrence count is stored as given and not
            /// checked.
            /// </summary>
            public static Result Fail(string message, int occurrences)
            {
                return new Result(false, message, occurrences);
            }

            /// <summary>
            /// Returns the message, which is null for Ok.
            /// </summary>
            public override string ToString()
            {
                return Message;
            }
        }
    }
}
