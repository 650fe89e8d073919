/*
 * Saves the values a user entered in a document as per-user prefill data, keyed by prefill codes,
 * and later writes that data into a fresh model for a document that uses the same codes.
 * SetupPrefillSupport registers a template's codes first: each code goes into CodeField, and each
 * grid or panel column code goes into CodeFieldColumn. Prefill and the model-based save path skip
 * any code that is not registered there. A plain field maps to one SubmitUserOnCodeField row per
 * user and code. Grids and panels map to SubmitUserOnCodeFieldColumn rows keyed by column code and
 * a row index. Instance methods share the model field and two hashtables, so an instance carries
 * state from one call to the next.
 */
using System;
using System.Collections;
using System.Data;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.PrefillSupport
{
	/// <summary>
	/// The instance state below builds up across calls, so each fresh instance starts with empty
	/// tables.
	/// </summary>
	internal class PrefillHandler
	{
		private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(PrefillHandler).FullName);

		/// <summary>
		/// Model the helpers read from and write to. Prefill replaces it with a new CoreModel, and
		/// the model-based UpdatePrefillData sets it to the caller's model, so the private helpers
		/// rely on one of those having set it first.
		/// </summary>
		private ICoreModel model;

		/// <summary>
		/// Maps each prefill code seen by the model-based UpdatePrefillData to the name of the
		/// first field that carried it. It is used only to log duplicate codes, and its entries are
		/// never cleared.
		/// </summary>
		private readonly Hashtable codes;

		/// <summary>
		/// Used as a set of InnerGuid values (the stored values are null) for fields, grids and
		/// panels that already received data. Entries are never removed, so a second Prefill on the
		/// same instance leaves fields recorded earlier untouched in its new model.
		/// </summary>
		private readonly Hashtable prefilledFields;

        /// <summary>
        /// Both tables start empty; the constructor loads nothing from the database.
        /// </summary>
        public PrefillHandler()
        {
            codes = new Hashtable();
            prefilledFields = new Hashtable();
        }

        /// <summary>
        /// Integrates priroRo with the prefill data of given submitUserID and returns a CoreModel with the prefilled data.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="submitUserID"></param>
        /// <returns></returns>
        public ICoreModel Prefill(priroRo document, Guid submitUserID)
        {
            // A new model is built for each call; every merged value lands here, and this model is
            // what the caller receives.
            model = new CoreModel();

            ArrayList fields;
            eDocumentDataSet.CodeFieldRow codeField;

            // Each entry is cast to InputField below, so any other element type makes the cast
            // throw InvalidCastException.
            fields = document.GetCodeFields(model: null);
            CodeField codeFieldDAL = new CodeField();
            SubmitUserOnCodeField submitUserOnCodeFieldDAL = new SubmitUserOnCodeField();

            for (int i = 0; i < fields.Count; i++)
            {
                var field = (InputField)fields[i];
                // A code never registered in CodeField has no stored data for any user, so its
                // field stays empty.
                codeField = codeFieldDAL.GetByCode(field.Code);
                if (codeField == null)
                    continue;

                // Grids and panels are tested before the plain case because they pass the
                // InputField cast too, and their data lives in per-column rows rather than in a
                // single SubmitUserOnCodeField row.
                if (field is DataGrid)
                {
                    MergeDatagridData((DataGrid)field, codeField, submitUserID);
                }
                else if (field is Panel)
                {
                    MergePanelData((Panel)field, codeField, submitUserID);
                }
                else
                {
                    // A single row per user and code field holds the whole value as a string; no
                    // row means nothing was saved for this user and code.
                    eDocumentDataSet.SubmitUserOnCodeFieldRow submitUserOnCodeField = submitUserOnCodeFieldDAL.GetBySubmitUserIDAndCodeFieldID(submitUserID, codeField.CodeFieldID);

                    if (submitUserOnCodeField != null)
                    {
                        MergeFieldData(field, submitUserOnCodeField.Data);
                    }
                }
            }

            return model;
        }

		private void MergeFieldData(global::eDocument.Controls.InputField inputField, string data)
        {
            // The first field seen with a given InnerGuid wins; any later field with the same
            // InnerGuid only logs.
            if (!prefilledFields.ContainsKey(inputField.InnerGuid))
            {
	            // Writes the stored string into the model through the field itself, then flags the
	            // model as dirty.
	            inputField.SetStringValue(data, model, sender: null, onlySelf: false);
	            model.IsDirty = true;

                prefilledFields.Add(inputField.InnerGuid, null);
            }
            else
            {
                log.Debug("InputField already prefilled.");
            }
        }

		private void MergeDatagridData(DataGrid datagrid, eDocumentDataSet.CodeFieldRow datagridCodeField, Guid submitUserID)
        {
            // This check runs only on entry. The grid's guid is added further down once some
            // column has stored rows, so all columns of this grid are still processed in this
            // call.
            if (!prefilledFields.ContainsKey(datagrid.InnerGuid))
            {

                SubmitUserOnCodeFieldColumn submitUserOnCodeFieldColumnDAL = new SubmitUserOnCodeFieldColumn();
                CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();

                // A grid without a row template or columns has nothing that could match
                // CodeFieldColumn rows.
                if (datagrid.RowTemplate != null && datagrid.RowTemplate.RowColumns != null && datagrid.RowTemplate.RowColumns.Count > 0)
                {
                    //iterate the columns
                    log.Debug("Begin iterating columns");

                    foreach (RowColumn column in datagrid.RowTemplate.RowColumns)
                    {
                        if (column.Field is InputField)
                        {
                            var inputField = (InputField)column.Field;

                            // A column without a code cannot be matched to a CodeFieldColumn, so
                            // it is skipped.
                            if (inputField.Code != null && inputField.Code.Length > 0)
                            {
                                //get the codefieldcolumn
                                eDocumentDataSet.CodeFieldColumnRow codeFieldColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(inputField.Code, datagridCodeField.CodeFieldID);
                                // The column code is looked up under this grid's CodeFieldID, so
                                // the same column code used in another grid maps to a different
                                // row.
                                if (codeFieldColumnRow != null)
                                {
                                    //get the submitusercodefieldcolumn
                                    eDocumentDataSet submitUserOnCodeFieldColumnDS = submitUserOnCodeFieldColumnDAL.GetBySubmitUserIDAndCodeFieldColumnID(submitUserID, codeFieldColumnRow.CodeFieldColumnID);
                                    // An empty result means this user has no saved data for this
                                    // column.
                                    if (submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn.Count > 0)
                                    {
                                        if (!prefilledFields.ContainsKey(datagrid.InnerGuid))
                                        {
                                            prefilledFields.Add(datagrid.InnerGuid, null);
                                        }

                                        //iterate the rows
                                        log.Debug("Begin iterating rowdata");

                                        foreach (eDocumentDataSet.SubmitUserOnCodeFieldColumnRow submitUserOnCodeFieldColumnRow in submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn)
                                        {
                                            // Stored indexes at or beyond MaxRows are dropped.
                                            // With MaxRows 5, RowIndex 0 to 4 are applied and
                                            // RowIndex 5 is skipped.
                                            if (submitUserOnCodeFieldColumnRow.RowIndex < datagrid.MaxRows)
                                            {
                                                //get the datagridrow
                                                datagrid.EnsureRowInstances(submitUserOnCodeFieldColumnRow.RowIndex + 1, model, sender: null);

                                                // EnsureRowInstances above is asked for RowIndex + 1
                                                // rows so that position RowIndex exists. Empty rows
                                                // are included so the list position equals the
                                                // stored RowIndex; for example, RowIndex 2 asks for
                                                // three rows and reads element 2.
                                                RowInstance rowInstance = datagrid.GetRowInstances(model, sender: null, includeEmptyRows: true)[submitUserOnCodeFieldColumnRow.RowIndex];

                                                // Each column's pass revisits the same row instances
                                                // and fills one cell per stored row.
                                                rowInstance.SetStringValue(submitUserOnCodeFieldColumnRow.Data, column, model);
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

		private void MergePanelData(Panel panel, eDocumentDataSet.CodeFieldRow panelCodeField, Guid submitUserID)
        {
            // Uses the same first-wins rule by InnerGuid as the grid path.
            if (prefilledFields.ContainsKey(panel.InnerGuid)) return;
            
            var fields = panel.GetFields();
            // A panel with no fields has nothing to map.
            if (fields == null || fields.Count <= 0) return;

            SubmitUserOnCodeFieldColumn submitUserOnCodeFieldColumnDAL = new SubmitUserOnCodeFieldColumn();
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();

            foreach (var field in fields)
            {
                if (!(field is InputField inputField))
                    continue;

                if (string.IsNullOrEmpty(inputField.Code))
                    continue;
                
                //get the codefieldcolumn
                var codeFieldColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(inputField.Code, panelCodeField.CodeFieldID);
                // The lookup is scoped to the panel's CodeFieldID; a field code not registered for
                // this panel is skipped.
                if (codeFieldColumnRow == null)
                    continue;
                
                //get the submitusercodefieldcolumn
                var submitUserOnCodeFieldColumnDS = submitUserOnCodeFieldColumnDAL.GetBySubmitUserIDAndCodeFieldColumnID(submitUserID, codeFieldColumnRow.CodeFieldColumnID);
                if (submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn.Count == 0)
                    continue;
                // The panel is marked only after the entry check has passed, so the rest of this
                // panel's fields are still merged in this call.
                if (!prefilledFields.ContainsKey(panel.InnerGuid))
                    prefilledFields.Add(panel.InnerGuid, null);

                //iterate the rows
                foreach (eDocumentDataSet.SubmitUserOnCodeFieldColumnRow submitUserOnCodeFieldColumnRow in submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn)
                {
                    // Applies the same MaxRows limit as the grid path.
                    if (!(submitUserOnCodeFieldColumnRow.RowIndex < panel.MaxRows))
                        continue;

                    //get the datagridrow
                    panel.EnsureRowInstances(submitUserOnCodeFieldColumnRow.RowIndex + 1, model, null);

                    // EnsureRowInstances has made RowIndex + 1 rows available, and including empty
                    // rows keeps list positions aligned with the stored RowIndex values.
                    var rowInstance = panel.GetPanelRowInstances(model, null, true)[submitUserOnCodeFieldColumnRow.RowIndex];

                    // Unlike the grid path, the value goes straight into the model as a Field. Its
                    // identifier joins the row instance ID and the field's OuterGuid with an
                    // underscore, so row instance R and outer guid G give R_G.
                    var fieldIdentificator = new FieldIdentificator(rowInstance.RowInstanceID + "_" + field.OuterGuid);
                    var coreField = new eDocument.Core.Model.Field(fieldIdentificator, submitUserOnCodeFieldColumnRow.Data);
                    model.SetField(coreField);
                }
            }
        }

		/// <summary>
		/// Deletes every stored row of this user for each coded column of the grid. A following
		/// save therefore starts from nothing, and no rows from an earlier, longer grid are left
		/// behind.
		/// </summary>
		private void RemovePrefillDataForDataGrid(DataGrid dataGrid, Guid datagridCodeFieldID, Guid submitUserID)
        {
            //get CodeFieldColumns Dal
            SubmitUserOnCodeFieldColumn submitUserOnCodeFieldColumnDAL = new SubmitUserOnCodeFieldColumn();
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            // A grid without a row template or columns has no column rows to delete.
            if (dataGrid.RowTemplate != null && dataGrid.RowTemplate.RowColumns != null && dataGrid.RowTemplate.RowColumns.Count > 0)
            {
                //loop over columns to find the codefieldcolumn in the database
                foreach (RowColumn column in dataGrid.RowTemplate.RowColumns)
                {
                    if (column.Field != null && column.Field is InputField)
                    {
                        var inputField = (InputField)column.Field;
                        if (inputField.Code != null && inputField.Code.Length > 0)
                        {
                            eDocumentDataSet.CodeFieldColumnRow codeFieldColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(inputField.Code, datagridCodeFieldID);
                            if (codeFieldColumnRow != null)
                            {
                                //prefill data for column found, remove all submitusercodefieldcolumn data
                                eDocumentDataSet submitUserOnCodeFieldColumnDS = submitUserOnCodeFieldColumnDAL.GetBySubmitUserIDAndCodeFieldColumnID(submitUserID, codeFieldColumnRow.CodeFieldColumnID);

                                //Update, Mark them for deletion
                                //we won't remove the codefieldcolumns because that would result in modifing codefields of other existing users
                                if (submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn.Count > 0)
                                {
                                    foreach (eDocumentDataSet.SubmitUserOnCodeFieldColumnRow submitUserOnCodeFieldColumnRow in submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn)
                                    {
                                        // Delete only marks the row as deleted in the dataset; the
                                        // Update below sends the deletes to the database.
                                        submitUserOnCodeFieldColumnRow.Delete();
                                    }

                                    // Runs once per column, so the deletes are persisted before
                                    // the calling UpdatePrefillDataDataGrid adds any new rows.
                                    submitUserOnCodeFieldColumnDAL.Update(submitUserOnCodeFieldColumnDS);
                                }
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Panel counterpart of RemovePrefillDataForDataGrid: for each coded input field of the
		/// panel, it deletes all of this user's stored rows for the matching CodeFieldColumn.
		/// </summary>
		private void RemovePrefillDataForPanel(Panel panel, Guid panelCodeFieldID, Guid submitUserID)
        {
            SubmitUserOnCodeFieldColumn submitUserOnCodeFieldColumnDAL = new SubmitUserOnCodeFieldColumn();
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            var fields = panel.GetFields();
            if (fields == null || fields.Count <= 0) return;
            
            foreach (var field in fields)
            {
                if (field == null)
                    continue;

                var inputField = field as InputField;
                if (inputField == null)
                    continue;

                if (string.IsNullOrEmpty(inputField.Code))
                    continue;

                //set to submitusercodefieldcolumn on: prefilldata for column found, remove all submitusercodefieldcolumn data
                eDocumentDataSet.CodeFieldColumnRow codeFieldColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(inputField.Code, panelCodeFieldID);
                if (codeFieldColumnRow == null)
                    continue;
                eDocumentDataSet submitUserOnCodeFieldColumnDS = submitUserOnCodeFieldColumnDAL.GetBySubmitUserIDAndCodeFieldColumnID(submitUserID, codeFieldColumnRow.CodeFieldColumnID);

                //Update, Mark them for deletion
                //we won't remove the codefieldcolumns because that would result in modifing codefields of other existing users
                if (submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn.Count <= 0)
                    continue;

                foreach (eDocumentDataSet.SubmitUserOnCodeFieldColumnRow submitUserOnCodeFieldColumnRow in submitUserOnCodeFieldColumnDS.SubmitUserOnCodeFieldColumn)
                {
                    // Marks the rows as deleted in the dataset only; nothing is removed until
                    // Update runs.
                    submitUserOnCodeFieldColumnRow.Delete();
                }

                // Persisted per field, before UpdatePrefillDataPanel adds the new rows.
                submitUserOnCodeFieldColumnDAL.Update(submitUserOnCodeFieldColumnDS);
            }
        }

        /// <summary>
        /// Given an array of codes and corresponding data, this method updates the prefillinformation of the given user.
        /// </summary>
        /// <param name="prefillData">List of all code-value pairs of the user</param>
        /// <param name="submitUserID">Identity of the user</param>
        public static void UpdatePrefillData(PrefillData[] prefillData, Guid submitUserID, bool isNewUser)
        {
            // This static path works from plain code-value pairs instead of a document. Unlike the
            // model-based path, it creates a CodeField row for any code it cannot find.
            CodeField codeFieldDAL = new CodeField();
			SubmitUserOnCodeField submitUserOnCodeFieldDAL = new SubmitUserOnCodeField();

            eDocumentDataSet eDocumentDS = new eDocumentDataSet();
            // Constraints are turned off so rows can be added or imported without their related
            // rows being loaded in this dataset.
            eDocumentDS.EnforceConstraints = false;
			
			for (int i = 0; i < prefillData.Length; i++)
            {
                bool isNew = false;
                eDocumentDataSet.CodeFieldRow codeFieldRow = codeFieldDAL.GetByCode(prefillData[i].Code);
                if (codeFieldRow == null)
                {
                    codeFieldRow = eDocumentDS.CodeField.NewCodeFieldRow();
                    // A new CodeFieldID is generated here and reused for the user row built below.
                    codeFieldRow.CodeFieldID = Guid.NewGuid();
                    codeFieldRow.Code = prefillData[i].Code;
                    eDocumentDS.CodeField.AddCodeFieldRow(codeFieldRow);
                    isNew = true;
                }

                eDocumentDataSet.SubmitUserOnCodeFieldRow submitUserOnCodeFieldRow = null;
                // When the code was just created, or the caller marks the user as new, the
                // database lookup is skipped and a new row is always inserted.
                if (!isNew && !isNewUser)
                {
                    submitUserOnCodeFieldRow = submitUserOnCodeFieldDAL.GetBySubmitUserIDAndCodeFieldID(submitUserID, codeFieldRow.CodeFieldID);
                }

                if(submitUserOnCodeFieldRow == null)
                {
                    submitUserOnCodeFieldRow = eDocumentDS.SubmitUserOnCodeField.NewSubmitUserOnCodeFieldRow();
                    submitUserOnCodeFieldRow.CodeFieldID = codeFieldRow.CodeFieldID;
                    submitUserOnCodeFieldRow.Data = prefillData[i].Value;
                    submitUserOnCodeFieldRow.SubmitUserID = submitUserID;
                    eDocumentDS.SubmitUserOnCodeField.AddSubmitUserOnCodeFieldRow(submitUserOnCodeFieldRow);
                }
                else
                {
                    submitUserOnCodeFieldRow.Data = prefillData[i].Value;
                    // ImportRow copies the row into this dataset with its row state kept, so the
                    // changed Data is sent as an update rather than an insert.
                    eDocumentDS.SubmitUserOnCodeField.ImportRow(submitUserOnCodeFieldRow);
                }
			}

            // CodeField rows are saved first, so newly created codes exist before the
            // SubmitUserOnCodeField rows that refer to their CodeFieldID are written.
            codeFieldDAL.Update(eDocumentDS);
            submitUserOnCodeFieldDAL.Update(eDocumentDS);
        }

		/// <summary>
		/// Loads the given template version and stores the values the user entered in the model
		/// for its codefields, datagrids and panels as prefill data of the given user.
		/// </summary>
		/// <param name="model"></param>
		/// <param name="templateVersionID"></param>
		/// <param name="submitUserID"></param>
		public void UpdatePrefillData(ICoreModel model, Guid templateVersionID, Guid submitUserID)
		{
		    // Stored in the field so every helper reads the entered values from the caller's
		    // model.
		    this.model = model;

            SubmitUserOnCodeField submitUserOnCodeFieldDAL = new SubmitUserOnCodeField();
            SubmitUserOnCodeFieldColumn submitUserOnCodeFieldColumnDAL = new SubmitUserOnCodeFieldColumn();
            eDocumentDataSet eDocumentDS = new eDocumentDataSet();
            eDocumentDS.EnforceConstraints = false;

            // The template version's binary is deserialized into the document; the cast throws
            // InvalidCastException if the binary holds another type.
            byte[] eDocumentBinary = new eDocumentTemplateVersion().GetBinary(templateVersionID);
            priroRo document = (priroRo)BinaryDeserializer.Deserialize(eDocumentBinary);

            log.Debug("document deserialized from instance-row");
            log.Debug("document.name = " + document.Name);

            ArrayList fields = document.GetCodeFields(model);

            log.Debug("Codefields retrieved from document");

            for (int i = 0; i < fields.Count; i++)
            {
                var inputField = (InputField)fields[i];

                log.Debug("Inputfield.GetType() == " + inputField.GetType().FullName);

                // Duplicates are only logged; a field with a repeated code is still processed
                // below, so its value is saved over or added to the stored data of the earlier
                // field.
                AppendCodeToHashtable(inputField);

                if (inputField is DataGrid)
                {
                    var dg = (DataGrid)inputField;
                    UpdatePrefillDataDataGrid(dg, submitUserID, eDocumentDS, inputField);
                }
                else if (inputField is Panel)
                {
                    var panel = inputField as Panel;
                    UpdatePrefillDataPanel(panel, submitUserID, eDocumentDS, inputField);
                }
                else if (!inputField.IsEmpty(model, null))
                {
                    UpdatePrefillDataInputField(inputField, submitUserID, eDocumentDS);
                }

                // Both tables are written after every field. The deletes that the grid and panel
                // helpers already persisted therefore come before these inserts.
                submitUserOnCodeFieldDAL.Update(eDocumentDS);
                log.Debug("submitUserOnCodeField Updated");
                // After this write the dataset is accepted, which marks the written rows as
                // unchanged so the next iteration's Update does not send them again.
                submitUserOnCodeFieldColumnDAL.Update(eDocumentDS);
                log.Debug("submitUserOnCodeFieldColumn Updated");

                // flush dataset
                eDocumentDS.AcceptChanges();
            }
		}

		#region Updates

		private void AppendCodeToHashtable(InputField inputField)
		{
			// Hashtable rejects a null key, so a field with a null Code makes ContainsKey throw
			// ArgumentNullException.
			if (codes.ContainsKey(inputField.Code))
			{
				// The name of the first field with this code stays recorded and is reported with
				// each later duplicate.
				string previousFieldName = (string) codes[inputField.Code];
				log.Warn("PrefillCode exists multiple times in eDocument. PrefillCode = '" + inputField.Code + "'. Name of already added field = '" + previousFieldName + "'. Name of field with duplicate code = '" + inputField.Name + "'.");
			}
			else
			{
				codes.Add(inputField.Code, inputField.Name);
			}
		}

        private void UpdatePrefillDataInputField(InputField inputField, Guid submitUserID, eDocumentDataSet ds)
		{
            CodeField codeFieldDAL = new CodeField();
            SubmitUserOnCodeField submitUserOnCodeFieldDAL = new SubmitUserOnCodeField();

		    log.Debug("inputField.Code = " + inputField.Code);
		    log.Debug("submitUserID = " + submitUserID.ToString());

            // A code not registered by SetupPrefillSupport has no CodeField row, so the value is
            // not saved.
            eDocumentDataSet.CodeFieldRow codeFieldRow = codeFieldDAL.GetByCode(inputField.Code);
		    if (codeFieldRow != null)
		    {
		        log.Debug("codeField.CodeFieldID = " + codeFieldRow.CodeFieldID.ToString());
		    }
		    else
		    {
		        return;
		    }

			
			// The existing row, if any, decides between an insert and an update.
			eDocumentDataSet.SubmitUserOnCodeFieldRow submitUserOnCodeFieldRow = submitUserOnCodeFieldDAL.GetBySubmitUserIDAndCodeFieldID(submitUserID, codeFieldRow.CodeFieldID);
			if(submitUserOnCodeFieldRow == null)
			{
                log.Debug("SubmitUser on codefield does NOT exist. Setting properties into the submitUserOnCodeField row.");

                submitUserOnCodeFieldRow = ds.SubmitUserOnCodeField.NewSubmitUserOnCodeFieldRow();
                submitUserOnCodeFieldRow.SubmitUserID = submitUserID;
                submitUserOnCodeFieldRow.CodeFieldID = codeFieldRow.CodeFieldID;
                // The whole field value is stored in its string form, read from the shared model
                // without a row identifier.
                submitUserOnCodeFieldRow.Data = inputField.GetStringValue(model, sender: null);
                ds.SubmitUserOnCodeField.AddSubmitUserOnCodeFieldRow(submitUserOnCodeFieldRow);

                log.Debug("submiutUserOnCodeFieldRow added to dataset");
            }
			else
			{
                log.Debug("SubmitUser on codefield does exist. Updating properties on the submitUserOnCodeField row.");

                submitUserOnCodeFieldRow.Data = inputField.GetStringValue(model, sender: null);
                // ImportRow keeps the modified state, so the caller's Update writes an update for
                // this row.
                ds.SubmitUserOnCodeField.ImportRow(submitUserOnCodeFieldRow);

                log.Debug("submiutUserOnCodeFieldRow imported into dataset");
            }
		}

		/// <summary>
		/// Replaces this user's stored grid data with the current grid contents, writing one
		/// SubmitUserOnCodeFieldColumn row for each non-empty coded cell.
		/// </summary>
		private void UpdatePrefillDataDataGrid(DataGrid dg, Guid submitUserID, eDocumentDataSet ds, InputField inputField)
		{
            CodeField codeFieldDAL = new CodeField();
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();

			eDocumentDataSet.CodeFieldRow codeFieldRow = codeFieldDAL.GetByCode(dg.Code);

			// A grid whose code is not registered is neither cleared nor saved. Otherwise the old
			// rows are deleted before any new row is built, so an emptied grid ends with no stored
			// rows.
			if (codeFieldRow != null)
			{
				//First we remove previously filled in data
				RemovePrefillDataForDataGrid(dg, codeFieldRow.CodeFieldID, submitUserID);

				// If no row holds data, the method stops after the delete.
				if (dg.HasRowsWithData(model, null))
				{
					int rowIndex = 0; //rowindex indicates the date entered into a grid-fieldname value

					// rowIndex advances only on non-empty rows, so the stored indexes are
					// compacted. If row 0 is filled, row 1 is empty and row 2 is filled, they are
					// stored as RowIndex 0 and 1, and Prefill later restores them as the first two
					// rows.
					RowInstance[] rows = dg.GetRowInstances(model, sender: null, includeEmptyRows: true);
					foreach (RowInstance rowInstance in rows)
					{
						if (!rowInstance.IsEmpty(model))
						{
							foreach (RowColumn column in dg.RowTemplate.RowColumns)
							{
								if(column.Field is InputField)
								{
									InputField columnField = column.Field as InputField;
									if (columnField.Code != null && columnField.Code.Length > 0)
									{
										string codeFieldColumnCode = columnField.Code;

										// The row instance ID selects which row's value of this
										// column is read and tested.
										FieldIdentificator fi = new FieldIdentificator(rowInstance.RowInstanceID);

										if (!columnField.IsEmpty(model, fi))
										{
											// The column lookup runs for every non-empty cell; a
											// column code missing from CodeFieldColumn makes the
											// cell be skipped.
											eDocumentDataSet.CodeFieldColumnRow codeFieldColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(codeFieldColumnCode, codeFieldRow.CodeFieldID);

											if (codeFieldColumnRow != null)
											{
												eDocumentDataSet.SubmitUserOnCodeFieldColumnRow submitUserOnCodeFieldColumnRow = ds.SubmitUserOnCodeFieldColumn.NewSubmitUserOnCodeFieldColumnRow();

                                                eDocumentDataSet.CodeFieldColumnRow currentColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(inputField.Code, codeFieldRow.CodeFieldID);

                                                submitUserOnCodeFieldColumnRow.CodeFieldColumnID = codeFieldColumnRow.CodeFieldColumnID;
                                                submitUserOnCodeFieldColumnRow.SubmitUserID = submitUserID;
                                                submitUserOnCodeFieldColumnRow.Data = columnField.GetStringValue(model, fi);
                                                // This is the compacted index, not the row's
                                                // position in the row list.
                                                submitUserOnCodeFieldColumnRow.RowIndex = rowIndex;

                                                // Rows are only added to the dataset here; the
                                                // caller writes them to the database.
                                                ds.SubmitUserOnCodeFieldColumn.AddSubmitUserOnCodeFieldColumnRow(submitUserOnCodeFieldColumnRow);
											}
										}
									}
								}
							}

							rowIndex++;
						}
					}
				}
			}
		}

        /// <summary>
        /// Panel counterpart of UpdatePrefillDataDataGrid, with the same delete-then-insert order
        /// and the same compacted row index.
        /// </summary>
        private void UpdatePrefillDataPanel(Panel panel, Guid submitUserID, eDocumentDataSet ds, InputField inputField)
        {
            CodeField codeFieldDAL = new CodeField();
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();
            
            eDocumentDataSet.CodeFieldRow codeFieldRow = codeFieldDAL.GetByCode(panel.Code);
            if (codeFieldRow == null)
                return;

            //First we remove previously filled in data
            RemovePrefillDataForPanel(panel, codeFieldRow.CodeFieldID, submitUserID);
            
            // A panel that holds no data stops after the delete, leaving no stored rows for this
            // user.
            if (!panel.ContainsData(model, null))
                return;
            
            int rowIndex = 0; //rowindex indicates the data entered into a grid-fieldname value

            var rows = panel.GetPanelRowInstances(model, sender: null, includeEmptyRows: true);
            foreach(var rowInstance in rows)
            {
                // Empty rows are skipped and are not counted in rowIndex.
                if (rowInstance.IsEmpty(model))
                {
                    continue;
                }

                // GetFields is called again for each row instance; every coded, non-empty field in
                // the row becomes one stored row.
                foreach (var field in panel.GetFields())
                {
                    if (field == null)
                        continue;

                    var inputField1 = field as InputField;
                    if (inputField1 == null)
                        continue;

                    if (string.IsNullOrEmpty(inputField1.Code))
                        continue;
                
                    var codeFieldColumnCode = inputField1.Code;
                    // The row instance ID selects this row's value of the field.
                    var fi = new FieldIdentificator(rowInstance.RowInstanceID);
                    if (inputField1.IsEmpty(model, fi))
                        continue;
                    
                    var codeFieldColumnRow = codeFieldColumnDAL.GetByCodeAndCodeFieldID(codeFieldColumnCode, codeFieldRow.CodeFieldID);
                    if (codeFieldColumnRow == null)
                        continue;
                    
                    var submitUserOnCodeFieldColumnRow = ds.SubmitUserOnCodeFieldColumn.NewSubmitUserOnCodeFieldColumnRow();

                    submitUserOnCodeFieldColumnRow.CodeFieldColumnID = codeFieldColumnRow.CodeFieldColumnID;
                    submitUserOnCodeFieldColumnRow.SubmitUserID = submitUserID;
                    submitUserOnCodeFieldColumnRow.Data = inputField1.GetStringValue(model, fi);
                    submitUserOnCodeFieldColumnRow.RowIndex = rowIndex;

                    ds.SubmitUserOnCodeFieldColumn.AddSubmitUserOnCodeFieldColumnRow(submitUserOnCodeFieldColumnRow);
                }

                // Advances only for non-empty rows, as in the grid path.
                rowIndex++;
            }
        }

		#endregion Updates

        #region SetupPrefillSupport

        /// <summary>
        /// Parses the given template version for codefields and datagrids and stores apropriate
        /// data into the database.
        /// Appends new prefill codes to the CodeField table in the database and ensures new datagrid 
        /// columns are appended to the CodeFieldColumn table if applicable.
        /// 
        /// This function must be executed after a new template is successfully uploaded and parsed. 
        /// This ensures that when new users are added, all the eligible codes are already in the 
        /// database that need to be prefilled with information.
        /// </summary>
        /// <param name="eDocumentTemplateVersion"></param>
        /// <param name="document"></param>
        public void SetupPrefillSupport(eDocumentDataSet.eDocumentTemplateVersionRow eDocumentTemplateVersion, priroRo document)
        {
            // Registers codes only; no user data is read or written.
            CodeField codeFieldDAL = new CodeField();

            try
            {
                ArrayList fields = document.GetCodeFields(model: null);
                eDocumentDataSet eDocumentDS = new eDocumentDataSet();
                eDocumentDS.EnforceConstraints = false;

                for (int i = 0; i < fields.Count; i++)
                {
                    if (fields[i] is InputField)
                    {
                        var inputField = (InputField)fields[i];
                        // Guid.Empty marks that the ID is not yet known; it is set here only when
                        // this call creates the CodeField row.
                        Guid codeFieldID = Guid.Empty;
                        // CodeExists checks the database, so a code already registered by an
                        // earlier template is reused rather than added again.
                        if (!codeFieldDAL.CodeExists(inputField.Code))
                        {
                            eDocumentDataSet.CodeFieldRow codeFieldRow = eDocumentDS.CodeField.NewCodeFieldRow();
                            codeFieldRow.CodeFieldID = Guid.NewGuid();
                            codeFieldRow.Code = inputField.Code;
                            codeFieldID = codeFieldRow.CodeFieldID;
                            eDocumentDS.CodeField.AddCodeFieldRow(codeFieldRow);
                        }

                        //if the code is referring to a collection, then the codefieldcolumns need to be set aswell
                        if (inputField is DataGrid)
                        {
                            // For a code that already exists, the ID is read from the database so
                            // the column rows attach to the stored CodeField.
                            if (codeFieldID == Guid.Empty) { codeFieldID = codeFieldDAL.GetByCode(inputField.Code).CodeFieldID; }
                            SetupPrefillSupportDataGrid(eDocumentDS, (DataGrid)inputField, codeFieldID);
                        }
                        else if(inputField is Panel)
                        {
                            if (codeFieldID == Guid.Empty) { codeFieldID = codeFieldDAL.GetByCode(inputField.Code).CodeFieldID; }
                            SetupPrefillSupportPanel(eDocumentDS, (Panel)inputField, codeFieldID);
                        }
                    }
                }
                
                // CodeField rows are written before CodeFieldColumn rows, so each column's
                // CodeFieldID already exists when the columns are saved.
                codeFieldDAL.Update(eDocumentDS);
                
                CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();
                codeFieldColumnDAL.Update(eDocumentDS);
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                // A SerializationException is wrapped with a message pointing at a core version
                // mismatch; other exceptions pass through unchanged.
                throw new Exception("Failed to enable prefill support. Core version mismatch caused serialization exception: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Adds a CodeFieldColumn row for each coded input column not yet registered under the
        /// grid's CodeFieldID. For a grid whose CodeField was just created, that ID is not in the
        /// database yet, so every coded column is added.
        /// </summary>
        private void SetupPrefillSupportDataGrid(eDocumentDataSet ds, DataGrid dataGrid, Guid dataGridCodeFieldID)
        {
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();
            if (dataGrid.RowTemplate != null && dataGrid.RowTemplate.RowColumns != null && dataGrid.RowTemplate.RowColumns.Count > 0)
            {
                foreach (RowColumn column in dataGrid.RowTemplate.RowColumns)
                {
                    if (column.Field != null && column.Field is InputField)
                    {
                        var inputField = (InputField)column.Field;
                        if (inputField.Code != null && inputField.Code.Length > 0)
                        {
                            if (!codeFieldColumnDAL.CodeExists(inputField.Code, dataGridCodeFieldID))
                            {
                                //if the column is a inputfield and it's code is not found in codefieldcolumns, then add it
                                eDocumentDataSet.CodeFieldColumnRow codeFieldColumnRow = ds.CodeFieldColumn.NewCodeFieldColumnRow();
                                codeFieldColumnRow.CodeFieldColumnID = Guid.NewGuid();
                                codeFieldColumnRow.Code = inputField.Code;
                                codeFieldColumnRow.CodeFieldID = dataGridCodeFieldID;
                                ds.CodeFieldColumn.AddCodeFieldColumnRow(codeFieldColumnRow);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Panel counterpart of SetupPrefillSupportDataGrid, working over the panel's fields
        /// instead of row template columns.
        /// </summary>
        private void SetupPrefillSupportPanel(eDocumentDataSet ds, Panel panel, Guid panelCodeFieldID)
        {
            // A null panel registers nothing.
            if (panel == null)
                return;

            var fields = panel.GetFields();
            if (fields == null || fields.Count <= 0) return;
            
            CodeFieldColumn codeFieldColumnDAL = new CodeFieldColumn();

            foreach (var field in fields)
            {
                if (!(field is InputField inputField))
                    continue;

                if (string.IsNullOrEmpty(inputField.Code))
                    continue;
                
                // CodeExists is scoped by the panel's CodeFieldID, so a field code reused in
                // another panel or grid gets its own CodeFieldColumn row.
                if (!codeFieldColumnDAL.CodeExists(inputField.Code, panelCodeFieldID))
                {
                    //if the column is a inputfield and it's code is not found in codefieldcolumns, then add it
                    var codeFieldColumnRow = ds.CodeFieldColumn.NewCodeFieldColumnRow();
                    codeFieldColumnRow.CodeFieldColumnID = Guid.NewGuid();
                    codeFieldColumnRow.Code = inputField.Code;
                    codeFieldColumnRow.CodeFieldID = panelCodeFieldID;
                    ds.CodeFieldColumn.AddCodeFieldColumnRow(codeFieldColumnRow);
                }
            }
        }
 	#endregion SetupPrefillSupport
 	}
}
