using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Field = eDocument.Controls.Field;

namespace eDocument.Server.BLL.AbstractionLayer {
    public sealed class GetCsvInstancesHandler : Handler<GetCsvInstancesRequest, GetCsvInstancesResponse> {
        private static readonly ILog log = LogManager.GetLogger(typeof(GetCsvInstancesHandler));

        private priroRo _document;

        // We need some csv generation variables
        private ICoreModel _model;
        private StringBuilder _csvBuilder;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly IDbFactory _dbFactory;
        private readonly IConsumerRepository _consumerRepository;
        private readonly IConfigurationSettings _configurationSettings;
        public GetCsvInstancesHandler(ICoreModelRepository coreModelRepository,
            TemplateVersionRepository templateVersionRepository,
            IDbFactory dbFactory,
            IConsumerRepository consumerRepository,
            IConfigurationSettings configurationSettings) {
            _coreModelRepository = coreModelRepository;
            _templateVersionRepository = templateVersionRepository;
            _dbFactory = dbFactory;
            _consumerRepository = consumerRepository;
            _configurationSettings = configurationSettings;
        }
        public override GetCsvInstancesResponse Process(GetCsvInstancesRequest request) {
            using (var context = _dbFactory.CreateDbContext()) {

                // Moving the upper bound one day forward with "<=" keeps every submission made
                // during the ToDate day. For example, a ToDate of 10 March 00:00 becomes 11 March
                // 00:00, so an instance submitted at 10 March 15:30 is still included.
                var toDate = request.ToDate.AddDays(1); // Add day to make "inclusive" search
                Response.CsvInstances = new List<string>();
                var instancePr = from instance in context.Instances.AsNoTracking()
                                 join version in context.TemplateVersions.AsNoTracking() on instance.TemplateVersionId equals version.Id
                                 where version.TemplateId == request.TemplateID &&
                                        instance.CustomerId == request.SubscriberConsumerID &&
                                        instance.IsSubmitted == true &&
                                        instance.SubmittedOn >= request.FromDate &&
                                        instance.SubmittedOn <= toDate
                                 select instance;

                var instances = instancePr.ToList();
                if (!instances.Any()) {
                    Success();
                    return Response;
                }

                // Guid.Empty matches no real version, so the first instance written always
                // triggers a new header.
                var previousVersion = Guid.Empty;
                // Each group becomes one CSV string. Since every group holds a different version,
                // the first written instance of each group starts a new header.
                var instancesGroups = instances.GroupBy(p => p.TemplateVersionId).Select(g => g.ToList());

                var consumer = _consumerRepository.GetByCustomerId(request.SubscriberConsumerID);

                HttpClient vaultClient = null;
                if (IsVaultConfigured())
                {
                    vaultClient = CreateVaultClient();
                }

                // This is a relative path, resolved against the vault client's BaseAddress. The
                // consumer's Username forms its first segment.
                string decryptApiUrl = consumer.Username + "/api/decryptModel";

                foreach (var group in instancesGroups) {
                    // GroupBy never yields an empty group, so this guard never skips anything.
                    if (group.Count <= 0) continue;

                    // This stays false when every model in the group is null. Without it, the
                    // builder still holding the previous group's CSV would be added a second time.
                    var shouldAdd = false;

                    foreach (var instance in group) {
                        _model = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.CommittedOnly);

                        if (_model == null) {
                            log.DebugFormat("Model er null");
                        } else {
                            bool useEncryption = _model.EncryptionMode != Core.Model.Encrypt.Nothing;
                            if (useEncryption)
                            {
                                // Only encrypted models need the vault, so exports of unencrypted
                                // forms still work when no vault URL is configured.
                                if (vaultClient == null)
                                    throw new Exception($"Encountered an encrypted model, but Vault is not configured (missing '{ServerConfigurationSettings.ConfigKeys.CONFIG_VAULT_URL}' in .config).");

                                var modelJson = _model.JsonSerializeEncrypted(vaultClient.BaseAddress.ToString());

                                var message = new HttpRequestMessage(HttpMethod.Post, decryptApiUrl);
                                message.Content = new StringContent(JsonConvert.SerializeObject(new { model = modelJson, vaultToken = request.VaultToken }), Encoding.UTF8, "application/json");

                                // The call blocks on the result. A non-success status throws,
                                // which aborts the whole export.
                                var response = vaultClient.SendAsync(message).Result;
                                response.EnsureSuccessStatusCode();
                                string result = response.Content.ReadAsStringAsync().Result;
                                JObject decodedResult = JObject.Parse(result);
                                string decryptedModel = decodedResult["model"].Value<string>();

                                // The decrypted fields replace the model's fields before any task
                                // changes are applied on top of them.
                                _model.LoadFieldsXml(decryptedModel);

                                var taskModels = decodedResult["taskModels"] as JObject;
                                if (taskModels != null)
                                {
                                    // Task changes are applied in creation order, so later tasks
                                    // override earlier ones. Tasks that have no entry in
                                    // taskModels are skipped.
                                    var instanceTasks = context.InstanceTasks.Where(task => task.RootInstanceId == _model.eDocumentInstanceID).OrderBy(task => task.CreatedOn);
                                    foreach (var instanceTask in instanceTasks)
                                    {
                                        var token = taskModels[instanceTask.Id.ToString()];
                                        if (token == null)
                                            continue;

                                        var taskModel = new CoreModel();
                                        var xml = token.Value<string>();
                                        taskModel.LoadFieldsXml(xml);

                                        _model.ApplyChanges(taskModel);
                                    }
                                }
                            }

                            shouldAdd = true;
                            // If we use a new version of a template, we have to generate a new csv "setup"
                            var newVersion = instance.TemplateVersionId != previousVersion;
                            log.DebugFormat("newVersion: {0} instance.eDocumentTemplateVersion: {1} previousVersion: {2}", newVersion, instance.TemplateVersionId, previousVersion);
                            // The header is rebuilt only when the version changes. Otherwise the
                            // header built for this version is kept and rows are appended under
                            // it.
                            if (newVersion) {
                                _document = _templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId);
                                // When generating a new we need to read the fields again and setup
                                // the csv file
                                GenerateNewCsv();
                            }
                            // This must walk the document the same way as the header, so each
                            // value lands under its column caption.
                            GeneratePages();
                            // Generate csv file with all new sites from one eDocument, each starting from
                            // a new row
                            _csvBuilder.Append("\r\n");
                            previousVersion = instance.TemplateVersionId;
                        }
                    }

                    // Only groups that produced at least one row add an export.
                    if (shouldAdd) {
                        var csvStrong = _csvBuilder.ToString();
                        Response.CsvInstances.Add(csvStrong);
                    }
                }
                Success();
                return Response;
            }
        }

        /// <summary>
        /// Generate a new Csv file, by reading the fields of the priroRo document
        /// finding all fields recursively, without duplicates and saving them, in a csv string
        /// as the first line in the csv file
        /// </summary>
        private void GenerateNewCsv() {
            // A new builder per version, so each export holds one header row followed only by rows
            // of that version.
            _csvBuilder = new StringBuilder();
            // These two fixed captions match the reference number and submitted date that
            // GeneratePages writes first in every row.
            _csvBuilder.Append("Ref.nr.;");
            _csvBuilder.Append("Innsendt dato;");

            // The same reader and traversal as GeneratePages. Any difference in visiting order
            // would shift captions away from their values.
            var reader = new DocumentReader(_document, null, true);
            reader.Read(HeaderFoundField, HeaderFoundSection, HeaderEvaluate, null);
            _csvBuilder.Append("\r\n");
        }

        // Looks for a field - we are creating a header so we use dummy methods 
        private void HeaderFoundField(Field field, IFieldIdentificator container) { }

        // Looks for a section, the fields will be found by recursing
        private void HeaderFoundSection(Section section, IFieldIdentificator container) {
            // Passing true writes captions instead of values.
            CreatePage(section, true);
        }

        // Telling the "reader handler" that we generate the csv using all fields
        private bool HeaderEvaluate(Field field) { return true; }

        /// <summary>
        /// Reading all fields from the priroRo document and for every page (read: template) 
        /// find the visual fields and add the value (+date and reference number ) to a 
        /// new line in the csv file.
        /// </summary>
        private void GeneratePages() {
            if (_model != null) {
                // Every cell, including the last one, ends with ";", so each row carries a
                // trailing separator.
                _csvBuilder.Append(_model.ReferenceNumber + ";");
                _csvBuilder.Append(_model.SubmittedOn + ";");

                var reader = new DocumentReader(_document, null, true);
                reader.Read(FoundField, FoundSection, Evaluate, null);
            }
        }

        // Looks for a field - no action is needed since a field will be created 
        // by the sections
        private void FoundField(Field field, IFieldIdentificator container) { }

        // When Processing a section, create a page (read: fields in the csv file)
        private void FoundSection(Section section, IFieldIdentificator container) {
            CreatePage(section, false);
        }

        // Always create fields
        private bool Evaluate(Field field) { return true; }

        private void CreatePage(Section section, bool header) {
            // Top-to-bottom, then left-to-right. Header and data rows use the same ordering, which
            // keeps the columns aligned.
            var fields = section.Fields.OrderBy(f => f.YPos).ThenBy(f => f.XPos);
            foreach (var field in fields) {
                // Only input fields become columns. Grids and panels are expanded in CreateItem.
                if (field is IInput) CreateItem(field, null, null, header, null);
            }
        }

        private void CreateItem(Field field, IFieldIdentificator containerIdentificator, int? rowIndex, bool header, IFieldIdentificator container) {
            // Hidden fields get no column in either the header or the rows, so the two stay
            // aligned.
            if (field == null) return;
            if (field.IsHidden) return;
            // Grids and panels are checked before the plain-input branch, so they expand into
            // several columns instead of being written as a single value.
            if (field is DataGrid) {
                var cont = field as DataGrid;
                CreateDataGrid(cont, header, container);
            }
            else if (field is Panel) {
                var cont = field as Panel;
                CreatePanel(cont, header, container);
            }
            else if (field is IInput) {

                string val;
                if (header) {
                    val = field.Caption;
                    // A row number prefixes repeated captions, for example "3 Amount" for the
                    // third grid row.
                    if (rowIndex != null)
                        val = rowIndex + " " + val;
                } else {
                    val = ((ICoreModelField)field).GetPresentationStringValue(_model, containerIdentificator);
                    // Whitespace inside numbers is removed, for example "1 234 567" becomes
                    // "1234567".
                    if (field is NumberBox)
                        val = ReplaceWhitespace(val, "");
                }
                // The value is quoted before it is appended, so an embedded ";" cannot split it
                // into extra columns.
                val = CsvQuote(val);
                _csvBuilder.Append(val + ";");
            }
        }
        static readonly Regex regexWhitespace = new Regex(@"\s+");
        /// <summary>
        /// Null and empty input are returned unchanged.
        /// </summary>
        public static String ReplaceWhitespace(String text, String replacement) {
            if (String.IsNullOrEmpty(text)) return text;
            return regexWhitespace.Replace(text, replacement);
        }


        /// <summary>
        /// Generating csv info for a DataGrid, by seeing if it
        /// has any RowInstances, and if not generating empty content
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="header"></param>
        /// <param name="container"></param>
        private void CreateDataGrid(DataGrid dataGrid, bool header, IFieldIdentificator container) {
            // Since we have a temppalte we can create the values from that template
            var rowIndex = 1;
            // The row instances are read even when writing the header, although only the data
            // branch uses them.
            var rowInstances = dataGrid.GetRowInstances(_model, container, true);
            if (!header) {
                if (rowInstances != null && rowInstances.Length > 0) {
                    foreach (var row in rowInstances) {
                        // At most 10 grid rows are written; any rows beyond the tenth are left out
                        // of the export.
                        if (rowIndex > 10) {
                            break;
                        }
                        CreateDataGridRowInstanceItems(dataGrid, row, rowIndex, header, container);
                        rowIndex++;
                    }
                }
                // Create absent row items as well - containing no data
                while (rowIndex <= 10) {
                    CreateDataGridRowInstanceItems(dataGrid, null, rowIndex, header, container);
                    rowIndex++;
                }
            }
            else {
                // The header always lists 10 rows, matching the data rows.
                for (var i = 1; i <= 10; i++)
                    CreateDataGridRowInstanceItems(dataGrid, null, i, header, container);
            }
        }

        /// <summary>
        /// Generate all DataGrid items (all columns) for the row (can be empty as well)
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="rowInstance"></param>
        /// <param name="rowIndex"></param>
        /// <param name="header"></param>
        /// <param name="container"></param>
        private void CreateDataGridRowInstanceItems(DataGrid dataGrid, RowInstance rowInstance, int? rowIndex, bool header, IFieldIdentificator container) {
            // Generate tablecells according to the datagrid template..

            for (var i = 0; i < dataGrid.RowTemplate.ColumnCount; i++) {
                var column = dataGrid.RowTemplate[i];
                // Columns without an input field produce no cell in either the header or the rows.
                if (column != null && column.Field is IInput) {
                    var field = column.Field as IInput;

                    // If the rowinstance is null, just generate empty cell with no data
                    FieldIdentificator fieldIdentificator = null;
                    // The row's identifier selects which row's value is read for this column.
                    if (rowInstance != null) fieldIdentificator = new FieldIdentificator(rowInstance.RowInstanceID);
                    if (!header) CreateItem((Field)field, fieldIdentificator, rowIndex, false, container);
                    else CreateItem((Field)field, null, rowIndex, true, container);
                }
            }

        }

        private void CreatePanel(Panel panel, bool header, IFieldIdentificator container) {
            // Since we have a temppalte we can create the values from that template
            var rowIndex = 1;
            if (!header) {
                var rowInstances = panel.GetPanelRowInstances(_model, container, true);
                if (rowInstances != null && rowInstances.Length > 0) {
                    foreach (var row in rowInstances) {
                        CreatePanelRowInstanceItems(panel, row, rowIndex, header, container);
                        rowIndex++;
                    }
                }
                // Create absent row items as well - containing no data
                while (rowIndex <= panel.MaxRows) {
                    CreatePanelRowInstanceItems(panel, null, rowIndex, header, container);
                    rowIndex++;
                }
            }
            else {
                // The header lists MaxRows repetitions of the panel's fields.
                for (var i = 1; i <= panel.MaxRows; i++)
                    CreatePanelRowInstanceItems(panel, null, i, header, container);
            }
        }

        /// <summary>
        /// Generate all Panel items (all fields) for the row (can be empty as well)
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="rowInstance"></param>
        /// <param name="rowIndex"></param>
        /// <param name="header"></param>
        /// <param name="container"></param>
        private void CreatePanelRowInstanceItems(Panel panel, PanelRowInstance rowInstance, int? rowIndex, bool header, IFieldIdentificator container) {
            var fields = panel.GetFields();
            // A panel with no fields contributes no columns.
            if (fields == null || fields.Count == 0) return;
            var order = fields.OrderBy(f => f.YPos).ThenBy(f => f.XPos);
            foreach (var field in order) {
                if (field == null) continue;
                if (field.IsHidden) continue;
                // Non-input fields become null here, and CreateItem then returns without writing a
                // cell.
                var input = field as IInput;
                FieldIdentificator fieldIdentificator = null;
                if (rowInstance != null) fieldIdentificator = new FieldIdentificator(rowInstance.RowInstanceID);
                if (!header) CreateItem((Field)input, fieldIdentificator, rowIndex, false, container);
                else CreateItem((Field)input, null, rowIndex, true, container);

            }
        }

        public static string CsvQuote(string text) {
            // Null and empty values become an empty cell.
            if (string.IsNullOrEmpty(text)) return string.Empty;
            var containsQuotes = false;
            var containsSemicolon = false;
            var containsNewline = false;
            if (text.Contains('\"')) containsQuotes = true;
            if (text.Contains(';')) containsSemicolon = true;
            if (text.Contains('\n')) containsNewline = true;
            // Escape quotes if needed
            if (containsQuotes)
                text = text.Replace("\"", "\"\"");
            // Fields containing a quote, ";" or "\n" are wrapped in quotes. For example, a"b;c
            // becomes "a""b;c".
            if (containsSemicolon || containsQuotes || containsNewline) return "\"" + text + "\"";
            return text;
        }


        private bool IsVaultConfigured() {
            var urlValue = _configurationSettings.VaultUrl;
            return !string.IsNullOrWhiteSpace(urlValue);
        }

        private HttpClient CreateVaultClient() {
            var urlValue = _configurationSettings.VaultUrl;

            // The trailing slash makes relative paths append to the base URL. Without it, the last
            // segment of the URL would be replaced.
            if (!urlValue.EndsWith("/")) urlValue += "/";
            var vaultClient = new HttpClient {
                BaseAddress = new Uri(urlValue)
            };

            vaultClient.DefaultRequestHeaders.Accept.Clear();
            vaultClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return vaultClient;
        }
    }
}
