/*
 * Moves prefill values in both directions between an eDocument and rows saved per user.
 * SetupPrefillSupport registers a CodeField for each coded field and a CodeFieldColumn for each
 * coded grid or panel column. UpdatePrefillData copies a filled-in model's values into the user's
 * saved rows, replacing earlier grid and panel rows. Prefill reads those saved rows back into a
 * new model. Both paths keep the model in a shared field that the private helpers read, and
 * Prefill records each filled field's InnerGuid in prefilledFields so that it is written only
 * once. A second UpdatePrefillData overload saves plain code/value pairs.
 */
using Common.Logging;
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Model;
using eDocument.DOM;
using eDocument.Core.Model;
using System.Collections;

namespace eDocument.Server.BLL.PrefillSupport
{
    using CodeField = eDocument.Model.CodeField;
    using CodeFieldColumn = eDocument.Model.CodeFieldColumn;
    using Field = eDocument.Core.Model.Field;
    public class PrefillCodeHandler : IApiService
    {
        /// <summary>
        /// The logger object for this class
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(PrefillCodeHandler).FullName);

        /// <summary>
        /// Each public method opens its own context from this factory and disposes it before
        /// returning.
        /// </summary>
        private readonly IDbFactory _dbFactory;
        
        /// <summary>
        /// Maps each prefill code seen by UpdatePrefillData to the name of the first field that
        /// carried it, so that duplicate codes can be logged. It lives as long as the handler, and
        /// this class never clears it.
        /// </summary>
        private readonly Hashtable codes;
        /// <summary>
        /// Working model shared with the private helpers. Prefill replaces it with a new CoreModel,
        /// and the model-based UpdatePrefillData sets it to the caller's model before any helper
        /// runs.
        /// </summary>
        private ICoreModel model;

        /// <summary>
        /// Used to keep track of fields that have already been prefilled
        /// </summary>
        private readonly Hashtable prefilledFields;

        /// <summary>
        /// Code and column lookups go through these repositories; the context passed to the helpers
        /// is used for the per-user rows.
        /// </summary>
        private readonly CodeFieldColumnRepository _codeFieldColumnRepository;
        private readonly CodeFieldRepository _codeFieldRepository;

        public PrefillCodeHandler(IDbFactory dbFactory, CodeFieldColumnRepository codeFieldColumnRepository, CodeFieldRepository codeFieldRepository)
        {
            _dbFactory = dbFactory;
            _codeFieldColumnRepository = codeFieldColumnRepository;
            _codeFieldRepository = codeFieldRepository;
            codes = new Hashtable();
            prefilledFields = new Hashtable();
        }

        /// <summary>
        /// Finds saved submitUserOnCodefieldValues and values belonging to datagrids in the submitUserOnCodefieldcolumn table and performs the prefilling of the eDocument
        /// </summary>
        /// <param name="document"></param>
        /// <param name="submitUserID"></param>
        /// <returns></returns>
        public ICoreModel Prefill(priroRo document, Guid submitUserID)
        {
            // Starts from a fresh model, so the returned model holds only values written during
            // this call.
            model = new CoreModel();
            // The code fields are requested without a model, and each entry is cast to InputField
            // below.
            var codeFields = document.GetCodeFields(null);

            using (var db = _dbFactory.CreateDbContext())
            {
                for (int i = 0; i < codeFields.Count; i++)
                {
                    var inputField = (InputField)codeFields[i];

                    var codeField = _codeFieldRepository.GetByCode(inputField.Code);
                    // Without a CodeField row no user can have saved rows for this code, so the
                    // field is left as it is.
                    if (codeField == null)
                        continue;

                    // Grids and panels keep their values per row in SubmitUserOnCodeFieldColumns;
                    // every other field has a single value in SubmitUserOnCodeFields.
                    if (inputField is DataGrid)
                    {
                        MergeDatagridData((DataGrid)inputField, codeField, submitUserID, db);
                    }
                    else if (inputField is Controls.Panel)
                    {
                        MergePanelData((Controls.Panel)inputField, codeField, submitUserID, db);
                    }
                    else
                    {
                        // Codes with no saved CodeField row were skipped above, so codeField is
                        // set here.
                        var submitUserOnCodeField = db.SubmitUserOnCodeFields.FirstOrDefault(x => x.SubmitUserId == submitUserID && x.CodeFieldId == codeField.Id);

                        // FirstOrDefault takes one row if several match. With no row, the field
                        // keeps its default value.
                        if (submitUserOnCodeField != null)
                        {
                            MergeFieldData(inputField, submitUserOnCodeField.Data);
                        }
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Writes one saved string into a plain field at most once per InnerGuid; a repeat is only
        /// logged. The value goes into the shared model through SetStringValue, and IsDirty marks
        /// that model as changed.
        /// </summary>
        private void MergeFieldData(InputField inputField, string data)
        {
            if (!prefilledFields.ContainsKey(inputField.InnerGuid))
            {
                inputField.SetStringValue(data, model, null, false);
                model.IsDirty = true;
                prefilledFields.Add(inputField.InnerGuid, null);
            }
            else
            { 
                log.Debug("InputField already prefilled.");
            }
        }

        /// <summary>
        /// Fills a grid column by column. For each coded input column registered under the grid's
        /// CodeField, the user's saved rows are read in RowIndex order and each value is put into
        /// the matching row instance. The guard is checked only on entry, so every column of the
        /// grid is processed in this call even after the grid is recorded below.
        /// </summary>
        private void MergeDatagridData(DataGrid datagrid, CodeField datagridCodeField, Guid submitUserID, PriroroContext db)
        {
            if (!prefilledFields.ContainsKey(datagrid.InnerGuid))
            {
                if (datagrid.RowTemplate != null && datagrid.RowTemplate.RowColumns != null && datagrid.RowTemplate.ColumnCount > 0)
                {
                    log.Debug("Begin iterating columns");

                    foreach (RowColumn col in datagrid.RowTemplate.RowColumns)
                    {
                        InputField inputField = col.Field as InputField;

                        if (inputField != null)
                        {
                            if (inputField.Code != null && inputField.Code.Length > 0)
                            {
                                CodeFieldColumn codeFieldColumn = _codeFieldColumnRepository.GetByCodeAndCodeFieldID(inputField.Code, datagridCodeField.Id);

                                if (codeFieldColumn != null)
                                {
                                    var submitUserOnCodeFieldColumns = db.SubmitUserOnCodeFieldColumns.Where(x => x.SubmitUserId == submitUserID && x.CodeFieldColumnId == codeFieldColumn.CodeFieldColumnId).OrderBy(x => x.RowIndex).ToList();
                                        
                                    // The grid is recorded only once some column has saved rows,
                                    // so a grid with nothing saved can still be filled by a later
                                    // call.
                                    if (submitUserOnCodeFieldColumns.Count > 0)
                                    {
                                        if (!prefilledFields.ContainsKey(datagrid.InnerGuid))
                                            prefilledFields.Add(datagrid.InnerGuid, null);

                                        log.Debug("Begin iterating rowdata");

                                        foreach (var row in submitUserOnCodeFieldColumns)
                                        {
                                            // Rows at or beyond MaxRows are dropped. With MaxRows
                                            // 3, saved rows 0, 1, 2 and 4 fill rows 0 to 2, and
                                            // row 4 is skipped.
                                            if (row.RowIndex < datagrid.MaxRows)
                                            {
                                                // RowIndex + 1 rows are requested so that position
                                                // RowIndex exists for the lookup on the next line;
                                                // for RowIndex 2, three rows are requested.
                                                datagrid.EnsureRowInstances(row.RowIndex + 1, model, null);
                                                var rowInstance = datagrid.GetRowInstances(model)[row.RowIndex];
                                                rowInstance.SetStringValue(row.Data, col, model);
                                                model.IsDirty = true;
                                            }
                                        }

                                        log.Debug("End iterating rowdata");
                                    }
                                } 
                            }
                        }
                    }

                    log.Debug("End iterating columns");
                }
            }
            else
            {
                log.Debug("Datagrid already prefilled.");
            }
        }

        /// <summary>
        /// Panel counterpart of MergeDatagridData. It returns early if the panel is already
        /// recorded, and it writes values straight into the model with SetField under a per-row
        /// identifier rather than through a row instance.
        /// </summary>
        private void MergePanelData(Controls.Panel panel, CodeField panelCodeField, Guid submitUserID, PriroroContext db)
        {
            if (prefilledFields.ContainsKey(panel.InnerGuid))
                return;

            var fields = panel.GetFields();
            if (fields == null || fields.Count == 0)
               return;

            foreach (var field in fields)
            {
                if (field is InputField == false)
                    continue;

                var inputField = (InputField)field;

                // We are only supporting InputField on panels at the moment. 
                if (string.IsNullOrEmpty(inputField.Code))
                    continue;

                var codeFieldColumn = _codeFieldColumnRepository.GetByCodeAndCodeFieldID(inputField.Code, panelCodeField.Id);
                if (codeFieldColumn == null)
                    continue;

                var submitUserOnCodeFieldColumns = db.SubmitUserOnCodeFieldColumns.Where(x => x.SubmitUserId == submitUserID && x.CodeFieldColumnId == codeFieldColumn.CodeFieldColumnId).OrderBy(x => x.RowIndex).ToList();
                if (submitUserOnCodeFieldColumns.Count == 0)
                {
                    continue;
                }

                // The panel is recorded at the first field that has saved rows, before that
                // field's values are written. Later fields of this panel still run in the same
                // loop, because the check is made only at the top.
                if (!prefilledFields.ContainsKey(panel.InnerGuid))
                    prefilledFields.Add(panel.InnerGuid, null);

                // Support for prefilling data on panels
                foreach (var row in submitUserOnCodeFieldColumns)
                {
                    if (row.RowIndex >= panel.MaxRows)
                        continue;

                    // As in the grid path, RowIndex + 1 rows are requested so that the row at
                    // RowIndex can be read.
                    panel.EnsureRowInstances(row.RowIndex + 1, model, null);
                    var panelRowInstance = panel.GetPanelRowInstances(model, null)[row.RowIndex];

                    // The identifier joins the row instance ID and the field ID with an
                    // underscore; row instance ID "r1" and field ID "f7" give "r1_f7".
                    var identifier = new FieldIdentificator(panelRowInstance.RowInstanceID + "_" + field.Id);

                    var fieldData = new Field(identifier, row.Data);
                    model.SetField(fieldData);
                }
            }
        }

        /// <summary>
        /// Queues deletion of every saved row for this user under each coded input column of the
        /// grid, across all row indexes. Nothing is deleted until the caller calls SaveChanges on
        /// the same context. It runs before new rows are added, so the saved set is replaced rather
        /// than merged.
        /// </summary>
        private void RemovePrefillDataForDataGrid(DataGrid dataGrid, Guid datagridCodeFieldID, Guid submitUserID, PriroroContext db)
        {
            if (dataGrid.RowTemplate != null && dataGrid.RowTemplate.RowColumns != null && dataGrid.RowTemplate.ColumnCount > 0)
            {
                foreach (RowColumn col in dataGrid.RowTemplate.RowColumns)
                {
                    if (col.Field != null && col.Field is InputField)
                    {
                        InputField inputField = (InputField)col.Field;

                        if (inputField.Code != null && inputField.Code.Length > 0)
                        {
                            CodeFieldColumn codeFieldColumn = _codeFieldColumnRepository.GetByCodeAndCodeFieldID(inputField.Code, datagridCodeFieldID);

                            if (codeFieldColumn != null)
                            {
                                // No RowIndex ordering is needed, because every matching row is
                                // removed.
                                var submitUserOnCodeFieldColumns = db.SubmitUserOnCodeFieldColumns.Where(x => x.SubmitUserId == submitUserID && x.CodeFieldColumnId == codeFieldColumn.CodeFieldColumnId).ToList();

                                if (submitUserOnCodeFieldColumns.Count > 0)
                                {
                                    foreach (var submitUserOnCodeFieldColumn in submitUserOnCodeFieldColumns)
                                    {
                                        db.SubmitUserOnCodeFieldColumns.Remove(submitUserOnCodeFieldColumn);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Panel counterpart of RemovePrefillDataForDataGrid: the same per-column deletion, driven
        /// by the panel's own field list instead of a row template.
        /// </summary>
        private void RemovePrefillDataForPanel(Controls.Panel panel, Guid panelCodeFieldID, Guid submitUserID, PriroroContext db)
        {
            var fields = panel.GetFields();
            if (fields == null || fields.Count == 0)
                return;

            foreach (var field in fields)
            {
                if (field == null)
                    continue;

                if ((field is InputField) == false)
                    continue;

                var inputField = (InputField)field;
                if (string.IsNullOrEmpty(inputField.Code))
                    continue;

                var codeFieldColumn = _codeFieldColumnRepository.GetByCodeAndCodeFieldID(inputField.Code, panelCodeFieldID);
                if (codeFieldColumn == null)
                    continue;

                var submitUserOnCodeFieldColumns = db.SubmitUserOnCodeFieldColumns.Where(x => x.SubmitUserId == submitUserID && x.CodeFieldColumnId == codeFieldColumn.CodeFieldColumnId).ToList();
                if (submitUserOnCodeFieldColumns.Count != 0)
                {
                    foreach (var submitUserOnCodeFieldColumn in submitUserOnCodeFieldColumns)
                    {
                        db.SubmitUserOnCodeFieldColumns.Remove(submitUserOnCodeFieldColumn);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the prefillDetails in the submitUserOnCodeField table.
        /// </summary>
        /// <param name="prefillData"></param>
        /// <param name="submitUserID"></param>
        /// <param name="isNewUser"></param>
        public void UpdatePrefillData(Server.Model.PrefillData[] prefillData, Guid submitUserID, bool isNewUser)
        {
            // There is a single SaveChanges after the loop, so nothing is written until every pair
            // has been processed.
            using (var db = _dbFactory.CreateDbContext())
            {
                for (int i = 0; i < prefillData.Length; i++)
                {
                    bool newCodeField = false;

                    // A code with no CodeField row gets a new one with a fresh Guid, added to the
                    // context and saved with the rest.
                    var codeField = _codeFieldRepository.GetByCode(prefillData[i].Code);
                    if (codeField == null)
                    {
                        codeField = new CodeField();
                        codeField.Id = Guid.NewGuid();
                        codeField.Code = prefillData[i].Code;

                        db.CodeFields.Add(codeField);
                        newCodeField = true;
                    }

                    SubmitUserOnCodeField submitUserOnCodeField = null;

                    // The lookup is skipped when the code was just created or the caller flags a
                    // new user; in that case a new row is added. SingleOrDefault throws if more
                    // than one row matches the user and code.
                    if (!newCodeField && !isNewUser)
                    {
                        submitUserOnCodeField = db.SubmitUserOnCodeFields.SingleOrDefault(x => x.SubmitUserId == submitUserID && x.CodeFieldId == codeField.Id);
                    }

                    if (submitUserOnCodeField == null)
                    {
                        submitUserOnCodeField = new SubmitUserOnCodeField();

                        submitUserOnCodeField.CodeFieldId = codeField.Id;
                        submitUserOnCodeField.Data = prefillData[i].Value;
                        submitUserOnCodeField.SubmitUserId = submitUserID;

                        db.SubmitUserOnCodeFields.Add(submitUserOnCodeField);
                    }
                    else
                    {
                        // An existing row keeps its identity; only its Data is overwritten.
                        submitUserOnCodeField.Data = prefillData[i].Value;
                    }
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Update or create the prefillData for the given input-field. Saving the data is "handled" externally.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="templateVersionID"></param>
        /// <param name="submitUserID"></param>
        /// <param name="document"></param>
        public void UpdatePrefillData(ICoreModel model, Guid templateVersionID, Guid submitUserID, priroRo document)
        {
            // The helpers read the model through this field, so it is set before the loop; it
            // stays set after the call returns.
            this.model = model;

            log.Debug("document deserialized from instance-row");
            log.Debug("document.name = " + document.Name);

            // Unlike Prefill, this passes the model when requesting the code fields.
            var codeFields = document.GetCodeFields(model);

            log.Debug("Codefields retrieved from document");

            using (var db = _dbFactory.CreateDbContext())
            {
                for (int i = 0; i < codeFields.Count; i++)
                {
                    var inputField = (InputField) codeFields[i];

                    log.Debug("Inputfield.GetType() == " + inputField.GetType().FullName);

                    // A duplicate code is only logged and every field is still saved. For two
                    // plain fields sharing a code, the later field's value is the one left stored.
                    AppendCodeToHashtable(inputField);

                    if (inputField is DataGrid)
                    {
                        var dg = (DataGrid)inputField;

                        UpdatePrefillDataDataGrid(dg, submitUserID, inputField, db);
                    }
                    else if (inputField is Controls.Panel)
                    {
                        var panel = inputField as Controls.Panel;

                        UpdatePrefillDataPanel(panel, submitUserID, db);
                    }
                    else
                    {
                        // An empty plain field is skipped, so it keeps its earlier saved value.
                        // Grids and panels are always passed on, because their helpers first clear
                        // old rows.
                        if (!inputField.IsEmpty(this.model))
                            UpdatePrefillDataInputField(inputField, submitUserID, db);
                    }

                    // Saving after each field commits that field's removals and additions before
                    // the next field is handled, so a later field with the same code finds the row
                    // saved here.
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Keeps the first field name for each code; a later field with that code only produces a
        /// warning naming both fields.
        /// </summary>
        private void AppendCodeToHashtable(InputField inputField)
        {
            if (codes.ContainsKey(inputField.Code))
            {
                var name = (string)codes[inputField.Code];

                log.Warn($"PrefillCode exists multiple times in eDocument. PrefillCode = '{inputField.Code}'. Name of already added field = '{name}'. Name of field with duplicate code = '{inputField.Name}'.");
            }
            else
            {
                codes.Add(inputField.Code, inputField.Name);
            }
        }

        /// <summary>
        /// Saves one plain field's value as its string form from the shared model. The value is
        /// saved only if the code already has a CodeField row, as created by SetupPrefillSupport or
        /// the code/value overload.
        /// </summary>
        private void UpdatePrefillDataInputField(InputField inputField, Guid submitUserID, PriroroContext db)
        {
            log.Debug("inputField.Code = " + inputField.Code);
            log.Debug("submitUserID = " + submitUserID.ToString());

            var codeField = _codeFieldRepository.GetByCode(inputField.Code);

            if (codeField != null)
            {
                log.Debug("codeField.CodeFieldID = " + codeField.Id.ToString());
            }
            else
            {
                return;
            }

            // A code that was never registered returns above, so codeField is set here.
            var submitUserOnCodeFieldRow = db.SubmitUserOnCodeFields.SingleOrDefault(x => x.SubmitUserId == submitUserID && x.CodeFieldId == codeField.Id);

            // Both branches set Data from GetStringValue; only a new row needs the user and code
            // IDs and an Add.
            if (submitUserOnCodeFieldRow == null)
            {
                log.Debug("SubmitUser on codefield does NOT exist. Setting properties into the submitUserOnCodeField row.");

                submitUserOnCodeFieldRow = new SubmitUserOnCodeField();
                submitUserOnCodeFieldRow.SubmitUserId = submitUserID;
                submitUserOnCodeFieldRow.CodeFieldId = codeField.Id;

                submitUserOnCodeFieldRow.Data = inputField.GetStringValue(model);

                db.SubmitUserOnCodeFields.Add(submitUserOnCodeFieldRow);

                log.Debug("submiutUserOnCodeFieldRow added to dataset");
            }
            else
            {
                log.Debug("SubmitUser on codefield does exist. Updating properties on the submitUserOnCodeField row.");

                submitUserOnCodeFieldRow.Data = inputField.GetStringValue(model);

                log.Debug("submiutUserOnCodeFieldRow imported into dataset");
            }
        }

        /// <summary>
        /// Replaces the user's saved grid rows with the grid's current rows. Old rows are removed
        /// before the data check, so a grid with no rows holding data leaves nothing saved.
        /// </summary>
        private void UpdatePrefillDataDataGrid(DataGrid dg, Guid submitUserID, InputField inputField, PriroroContext db)
        {
            var dgCodeField = _codeFieldRepository.GetByCode(dg.Code);
            if (dgCodeField == null)
                return;

            RemovePrefillDataForDataGrid(dg, dgCodeField.Id, submitUserID, db);

            if (!dg.HasRowsWithData(model, null))
                return;

            // index counts only non-empty row instances, so saved RowIndex values have no gaps. If
            // row instances 0 and 2 hold data and row 1 is empty, they are saved as RowIndex 0 and
            // 1.
            var index = 0;
            var rows = dg.GetRowInstances(model);
            foreach (RowInstance datagridRow in rows)
            {
                if (datagridRow.IsEmpty(model))
                    continue;

                foreach (RowColumn datagridCol in dg.RowTemplate.RowColumns)
                {
                    if (datagridCol.Field is InputField == false)
                        continue;

                    var dgInputField = (InputField)datagridCol.Field;
                    if (string.IsNullOrEmpty(dgInputField.Code))
                        continue;

                    var code = dgInputField.Code;
                    // Each cell is addressed by its row instance ID, both for the empty check and
                    // for the value read.
                    var rowIdentifier =new FieldIdentificator(datagridRow.RowInstanceID);

                    // An empty cell is not saved, so Prefill leaves that cell unfilled for this
                    // row.
                    if (dgInputField.IsEmpty(model, rowIdentifier))
                        continue;

                    // Columns with no CodeFieldColumn registered under this grid's code are
                    // skipped; SetupPrefillSupportDataGrid is what registers them.
                    var codeFieldColumn = _codeFieldColumnRepository.GetByCodeAndCodeFieldID(code, dgCodeField.Id);
                    if (codeFieldColumn == null)
                        continue;

                    var submitUserOnCodeFieldColumn = new SubmitUserOnCodeFieldColumn();
                    submitUserOnCodeFieldColumn.CodeFieldColumnId = codeFieldColumn.CodeFieldColumnId;
                    submitUserOnCodeFieldColumn.SubmitUserId = submitUserID;
                    submitUserOnCodeFieldColumn.Data = dgInputField.GetStringValue(model, rowIdentifier);
                    submitUserOnCodeFieldColumn.RowIndex = index;

                    db.SubmitUserOnCodeFieldColumns.Add(submitUserOnCodeFieldColumn);
                }

                index++;
            }
        }

        /// <summary>
        /// Panel counterpart of UpdatePrefillDataDataGrid. It uses the same remove-then-add order
        /// and the same gap-free RowIndex numbering over non-empty row instances, and it reads the
        /// fields from panel.GetFields() for each row.
        /// </summary>
        private void UpdatePrefillDataPanel(Controls.Panel panel, Guid submitUserID, PriroroContext db)
        {
            var panelCodeField = _codeFieldRepository.GetByCode(panel.Code);
            if (panelCodeField == null)
                return;

            RemovePrefillDataForPanel(panel, panelCodeField.Id, submitUserID, db);
            // A panel without data has still had its old rows removed above, so nothing stays
            // saved for it.
            if (!panel.ContainsData(model, null))
                return;

            var index = 0;
            var rows = panel.GetPanelRowInstances(model, null);

            foreach (var datagridRow in rows)
            {
                if (datagridRow.IsEmpty(model)) 
                    continue;

                foreach (var panelField in panel.GetFields())
                {
                    if (!(panelField is InputField))
                        continue;

                    var inputField = (InputField) panelField;
                    if (string.IsNullOrEmpty(inputField.Code))
                        continue;

                    var code = inputField.Code;
                    var identifier = new FieldIdentificator(datagridRow.RowInstanceID);

                    if (inputField.IsEmpty(model, identifier))
                        continue;

                    var codeFieldColumn = _codeFieldColumnRepository.GetByCodeAndCodeFieldID(code, panelCodeField.Id);
                    if (codeFieldColumn == null)
                        continue;

                    var row = new SubmitUserOnCodeFieldColumn();
                    row.CodeFieldColumnId = codeFieldColumn.CodeFieldColumnId;
                    row.SubmitUserId = submitUserID;
                    row.Data = inputField.GetStringValue(model, identifier);
                    row.RowIndex = index;

                    db.SubmitUserOnCodeFieldColumns.Add(row);
                }
                index++;
            }
        }

        /// <summary>
        /// Registers the prefill codes used by a document: a CodeField for each coded input field
        /// not yet known and, for grids and panels, a CodeFieldColumn for each coded column. All
        /// additions are saved with one SaveChanges after the loop.
        /// </summary>
        public void SetupPrefillSupport(TemplateVersion eDocumentTemplateVersion, priroRo document)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var codeFields = document.GetCodeFields(null);

                for (int i = 0; i < codeFields.Count; i++)
                {
                    if (codeFields[i] is InputField)
                    {
                        var inputField = (InputField)codeFields[i];

                        // Guid.Empty means the code already existed; only a newly created
                        // CodeField sets this ID here.
                        var codeFieldID = Guid.Empty;

                        if (!_codeFieldRepository.CodeExists(inputField.Code))
                        {
                            var codeField = new CodeField();
                            codeField.Id = Guid.NewGuid();
                            codeField.Code = inputField.Code;
                            codeFieldID = codeField.Id;

                            db.CodeFields.Add(codeField);
                        }

                        if (inputField is DataGrid)
                        {
                            // For an existing code the ID comes from the repository. For a new
                            // code the unsaved CodeField's ID is used, so its columns can
                            // reference it in the same SaveChanges.
                            if (codeFieldID == Guid.Empty)
                            {
                                codeFieldID = _codeFieldRepository.GetByCode(inputField.Code).Id;
                            }

                            SetupPrefillSupportDataGrid((DataGrid)inputField, codeFieldID, db);
                        }
                        else if (inputField is Controls.Panel)
                        {
                            if (codeFieldID == Guid.Empty)
                            {
                                codeFieldID = _codeFieldRepository.GetByCode(inputField.Code).Id;
                            }

                            SetupPrefillSupportPanel((Controls.Panel)inputField, codeFieldID, db);
                        }
                    }
                }
           
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Adds a CodeFieldColumn under the grid's CodeField for each coded input column whose code
        /// is not yet registered under that CodeField.
        /// </summary>
        private void SetupPrefillSupportDataGrid(DataGrid dataGrid, Guid dataGridCodeFieldID, PriroroContext db)
        {
            if (dataGrid.RowTemplate != null && dataGrid.RowTemplate.RowColumns != null && dataGrid.RowTemplate.ColumnCount > 0)
            {
                foreach (RowColumn col in dataGrid.RowTemplate.RowColumns)
                {
                    if (col.Field != null && col.Field is InputField)
                    {
                        InputField inputField = (InputField)col.Field;

                        if (inputField.Code != null && inputField.Code.Length > 0)
                        {
                            // CodeExists checks both the code and the parent ID, so the same
                            // column code under another grid gets its own row.
                            if (!_codeFieldColumnRepository.CodeExists(inputField.Code, dataGridCodeFieldID))
                            {
                                CodeFieldColumn codeFieldColumn = new CodeFieldColumn();
                                codeFieldColumn.CodeFieldColumnId = Guid.NewGuid();
                                codeFieldColumn.Code = inputField.Code;
                                codeFieldColumn.CodeFieldId = dataGridCodeFieldID;

                                db.CodeFieldColumns.Add(codeFieldColumn);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Panel counterpart of SetupPrefillSupportDataGrid, taking the columns from
        /// panel.GetFields() instead of a row template.
        /// </summary>
        private void SetupPrefillSupportPanel(Controls.Panel panel, Guid panelCodeFieldID, PriroroContext db)
        {
            if (panel == null)
                return;

            var fields = panel.GetFields();
            if (fields == null || fields.Count == 0)
                return;

            foreach (var field in fields)
            {
                if (field is InputField == false)
                    continue;

                var inputField = (InputField)field;

                // We are only supporting InputField on panels at the moment. 
                if (string.IsNullOrEmpty(inputField.Code))
                    continue;

                if (!_codeFieldColumnRepository.CodeExists(inputField.Code, panelCodeFieldID))
                {
                    var codeFieldColumn = new CodeFieldColumn();
                    codeFieldColumn.CodeFieldColumnId = Guid.NewGuid();
                    codeFieldColumn.Code = inputField.Code;
                    codeFieldColumn.CodeFieldId = panelCodeFieldID;

                    db.CodeFieldColumns.Add(codeFieldColumn);
                }
            }
        }
    }
}
