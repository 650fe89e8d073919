/*
 * Searches a document for fields in three ways: by exact runtime type, by name (optionally within
 * a named section), or as visible receipt-recipient email boxes that hold a value. Each public
 * entry point checks its arguments, then walks from document.RootPath through each section's
 * fields. A recursive private walker appends IFieldIdentificator values to one shared ArrayList.
 * Fields inside data grid rows and panel rows get a FieldIdentificator built from the row's
 * RowInstanceID as their container, while top-level fields get a null container. The GetFields
 * wrappers resolve identificators through the model, and every public method returns null rather
 * than an empty array when nothing is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Controls;
using Field = eDocument.Controls.Field;
using IField = eDocument.Core.Model.IField;

namespace eDocument.DOM
{
	/// <summary>
	/// Class used to search through a eDocument for fields.
	/// </summary>
	public sealed class FieldSearcher
	{
		#region Constructors
        /// <summary>
        /// Private and empty, so the class serves only through its static methods and cannot be
        /// instantiated from outside.
        /// </summary>
        private FieldSearcher()
		{
		}
		#endregion

		#region Types
		#region GetFieldIdentificatorsOfType
		/// <summary>
		/// Matches on f.GetType() == type, so subclasses of the requested type are not returned.
		/// The optional predicate receives the field, the model and its row container (null outside
		/// grids and panels) and can reject each match; a null predicate accepts all. Returns null,
		/// not an empty array, when no field matches.
		/// </summary>
		public static IFieldIdentificator[] GetFieldIdentificatorsOfType(priroRo document, ICoreModel model, Type type, Func<Field, ICoreModel, IFieldIdentificator, bool> predicate = null)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}

			IFieldIdentificator[] fields = null;

			ArrayList fieldsList = new ArrayList();
			// The walk starts at the root path; other paths are reached only through path
			// navigator options met along the way.
			GetFieldIdentificatorsOfTypeIteratePath(document.RootPath, fieldsList, type, model, predicate);

			if (fieldsList.Count > 0)
			{
				fields = (IFieldIdentificator[]) fieldsList.ToArray(typeof(IFieldIdentificator));
			}
			return fields;
		}

        /// <summary>
        /// Returnerer en liste med felt av en bestemt type.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="type"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static IField[] GetFieldsOfType(priroRo document, ICoreModel model, Type type, System.Func<Field, ICoreModel, IFieldIdentificator, bool> predicate = null)
		{
			// GetFields drops identificators that resolve to no field or to a field without a
			// value, so the result can be shorter than the identificator array.
			IFieldIdentificator[] fieldIdentificators = GetFieldIdentificatorsOfType(document, model, type, predicate);
			IField[] fields = GetFields(fieldIdentificators, model);
			return fields;
		}
		#endregion

		#region GetFieldIdentificatorsWithName
		/// <summary>
		/// max is -1 for no limit or a positive cap on results; any other value, such as 0 or -5,
		/// skips the search and returns null. A null or empty sectionName matches fields in any
		/// section; otherwise a field's Parent must carry that name. Example: with max 2 and three
		/// matching fields in the first section, the field walker returns after the second match,
		/// and the section and path loops then see fields.Count == 2 and stop.
		/// </summary>
		public static IFieldIdentificator[] GetFieldIdentificatorsWithName(priroRo document, ICoreModel model, string sectionName, string fieldName, int max)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			if (fieldName == null)
			{
				throw new ArgumentNullException("fieldName");
			}
			if (fieldName.Length == 0)
			{
				throw new ArgumentException("FieldName cannot be empty string.", "fieldName");
			}
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}

			IFieldIdentificator[] fields = null;
			if(max == -1 || max > 0)
			{
				ArrayList fieldsList = new ArrayList();
				GetFieldIdentificatorsWithNameIteratePath(document.RootPath, fieldsList, sectionName, fieldName, model, max);

				if (fieldsList.Count > 0)
				{
					fields = (IFieldIdentificator[]) fieldsList.ToArray(typeof(IFieldIdentificator));
				}
                                           
			}
			return fields;
		}

		/// <summary>
		/// The cap applies to identificators, so fewer fields may come back once entries with null
		/// values are dropped.
		/// </summary>
		public static IField[] GetFieldsWithName(priroRo document, ICoreModel model, string sectionName, string fieldName, int max)
		{
			IFieldIdentificator[] fieldIdentificators = GetFieldIdentificatorsWithName(document, model, sectionName, fieldName, max);
			IField[] fields = GetFields(fieldIdentificators, model);
			return fields;
		}
		#endregion

		#region GetFieldIdentificatorsWithEmailRecipient
		/// <summary>
		/// Unlike the other searches, path navigators are followed only through options selected in
		/// the model. A field counts only if it is visible and has a non-empty string value. max -1
		/// means no limit; 0 yields null, because the field walker returns before adding anything.
		/// </summary>
		public static IFieldIdentificator[] GetFieldIdentificatorsWithEmailRecipient(priroRo document, ICoreModel model, int max)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}

			IFieldIdentificator[] fields = null;

			ArrayList fieldsList = new ArrayList();
			GetReceiptReceipientEmailBoxFieldsFromPath(document.RootPath, fieldsList, model, max);

			if (fieldsList.Count > 0)
			{
				fields = (IFieldIdentificator[]) fieldsList.ToArray(typeof(IFieldIdentificator));
			}
			return fields;
		}

		/// <summary>
		/// Defaults to max -1, collecting every matching email box.
		/// </summary>
		public static IField[] GetFieldsWithEmailRecipient(priroRo document, ICoreModel model, int max = -1)
		{
			IFieldIdentificator[] fieldIdentificators = GetFieldIdentificatorsWithEmailRecipient(document, model, max);
			IField[] fields = GetFields(fieldIdentificators, model);
			return fields;
		}
		#endregion

		#region Get Fields
		/// <summary>
		/// Resolves each identificator through model.GetField and keeps a field only when both it
		/// and its Value are non-null. Null or empty input, or no field left after filtering, gives
		/// null.
		/// </summary>
		private static IField[] GetFields(IFieldIdentificator[] identificators, ICoreModel model)
		{
			IField[] fields = null;
			if (identificators != null && identificators.Length > 0)
			{
				ArrayList fieldsList = new ArrayList();
				for (int x = 0; x < identificators.Length; x++)
				{
					IField field = model.GetField(identificators[x]);
					if (field != null)
					{
						if (field.Value != null)
						{
							if(field.Value != null)
							fieldsList.Add(field);
						}
					}
				}
				if (fieldsList.Count > 0)
				{
					fields = (IField[]) fieldsList.ToArray(typeof(IField));
				}
			}
			return fields;
		}
		#endregion
		#endregion

		#region GetFieldsAndContainerOfType
		/// <summary>
		/// Walker for the type search: scans each section of the path in order, with no result
		/// limit.
		/// </summary>
		private static void GetFieldIdentificatorsOfTypeIteratePath(Path p, ArrayList fields, Type type, ICoreModel model, System.Func<Field, ICoreModel, IFieldIdentificator, bool> predicate)
		{
			foreach (Section s in p.Sections)
			{
				GetFieldsOfTypeIterateSection(s, fields, type, model, predicate);
			}
		}

		private static void GetFieldsOfTypeIterateSection(Section s, ArrayList fields, Type type, ICoreModel model, System.Func<Field, ICoreModel, IFieldIdentificator, bool> predicate)
		{
			// Top-level section fields have no row container, so null is passed on.
			IEnumerable<Field> elements = s.GetFields();
			foreach (Field f in elements)
			{
				GetFieldIdentificatorsOfTypeIterateField(f, fields, type, model, null, predicate);
			}
		}

		/// <summary>
		/// Only row-template columns whose field type equals the requested type are used. For each
		/// such column, one field-walker call is made per row instance, each with that row's
		/// RowInstanceID as container. Column fields of other types are not descended into here.
		/// </summary>
		private static void GetFieldIdentificatorsOfTypeIterateDataGrid(Field f, ArrayList fields, Type type, ICoreModel model, System.Func<Field, ICoreModel, IFieldIdentificator, bool> predicate, IFieldIdentificator container)
		{
			DataGrid dg = f as DataGrid;
			if (dg != null)
			{
				// Hent alle gjeldene rader for datagrid ...
				RowInstance[] instances = dg.GetRowInstances(model, container, true);
				if(instances != null && instances.Length > 0)
				{
					// Sjekk at det er columns og field.
					if(dg.RowTemplate != null && dg.RowTemplate.RowColumns != null)
					{
						// Iterer igjennom alle kolonner for denne raden.
						for(int x=0;x<dg.RowTemplate.ColumnCount;x++)
						{
							RowColumn rc = dg.RowTemplate[x];
							// Sjekk feltet checker for.
							if(rc != null && rc.Field != null)
							{
								if(rc.Field.GetType() == type)
								{
									// Ettersom typen ble funnet må alle rader tas med.
									// Iterere igjennom alle rader.
									for(int y=0;y<instances.Length;y++)
									{
										// The row identificator replaces the outer container, so
										// the predicate and GetFieldIdentificator see the row
										// rather than the panel or grid around it.
										GetFieldIdentificatorsOfTypeIterateField(rc.Field, fields, type, model, new FieldIdentificator(instances[y].RowInstanceID), predicate);              
									} 
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// For each panel row instance, every child is checked. An exact type match goes to the
		/// field walker with the row as container, while non-matching panels and data grids are
		/// searched recursively with that row as their container. Other non-matching children, such
		/// as path navigators, are skipped. Example: with two rows and one matching child, up to
		/// two identificators are added if the predicate allows.
		/// </summary>
		private static void GetFieldIdentificatorsOfTypeIteratePanel(Field f, ArrayList fields, Type type, ICoreModel model, System.Func<Field, ICoreModel, IFieldIdentificator, bool> predicate, IFieldIdentificator container)
		{
			Panel pn = f as Panel;
			if (pn != null)
			{
				// Hent alle gjeldene rader for panel ...
				PanelRowInstance[] instances = pn.GetPanelRowInstances(model, container, true);
				if (instances != null && instances.Length > 0)
				{
					List<Field> childFields = pn.GetFields();
					if (childFields != null && childFields.Count > 0)
					{
						// Iterere igjennom alle rader.
						for (int x = 0; x < instances.Length; x++)
						{
							// One identificator per row, shared by all children of that row.
							FieldIdentificator fi = new FieldIdentificator(instances[x].RowInstanceID);
							foreach (Field field in childFields)
							{
								if (field != null && field.GetType() == type)
								{
									GetFieldIdentificatorsOfTypeIterateField(field, fields, type, model, fi, predicate);
								}
								else if (field != null && field is Panel)
								{
									// Kall metoden rekursivt for å sjekke alle dype child feltene for panel ...
									GetFieldIdentificatorsOfTypeIteratePanel(field, fields, type, model, predicate, fi);
								}
                                else if (field != null && field is DataGrid)
                                {
                                    // Kall metoden rekursivt for å sjekke alle dype child feltene for DataGrid ...
                                    GetFieldIdentificatorsOfTypeIterateDataGrid(field, fields, type, model, predicate, fi);
                                }
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds f itself when its type matches and the predicate allows, then descends. Path
		/// navigators are handled only when they are also a MultipleChoiceControl; they follow
		/// every option's GoToPath regardless of which option is selected. Data grids and panels
		/// are walked with the current container.
		/// </summary>
		private static void GetFieldIdentificatorsOfTypeIterateField(Field f, ArrayList fields, Type type, ICoreModel model, IFieldIdentificator container, System.Func<Field, ICoreModel, IFieldIdentificator, bool> predicate)
		{

			// Sjekk type ...			
			if (f.GetType() == type)
			{
				if (predicate == null || predicate(f, model, container))
					fields.Add(f.GetFieldIdentificator(container));
			}
			
			// Sjekk iterate path / dyp iterasjon
			if (f is MultipleChoiceControl)
			{
				if (f is PathNavigatorControl)
				{
					foreach (PathNavigatorOption tmp in ((PathNavigatorControl)f).Options)
					{
						// Iterer igjennom alle paths som ikke ble gått i første runde ...
						if (tmp.GoToPath != null)
						{
							// The target path restarts at section level, where fields are passed a
							// null container, so fields there are identified as top-level fields.
							GetFieldIdentificatorsOfTypeIteratePath(tmp.GoToPath, fields, type, model, predicate);
						}
					}
				}
            }
            else if (f is DataGrid)
            {
                GetFieldIdentificatorsOfTypeIterateDataGrid(f, fields, type, model, predicate, container);
            }
            else if (f is Panel)
            {
                GetFieldIdentificatorsOfTypeIteratePanel(f, fields, type, model, predicate, container);
            }
        }
		#endregion

		#region GetFieldsAndContainerWithName
		/// <summary>
		/// Stops as soon as fields.Count equals max; -1 disables the check.
		/// </summary>
		private static void GetFieldIdentificatorsWithNameIteratePath(Path p, ArrayList fields, string sectionName, string fieldName, ICoreModel model, int max)
		{
			foreach (Section s in p.Sections)
			{
				GetFieldsWithNameIterateSection(s, fields, sectionName, fieldName, model, max);
				if(max != -1 && max == fields.Count)
				{
					return;
				}
			}
		}

		/// <summary>
		/// The cap is checked after every top-level field, so a cap reached deep inside a grid or
		/// path also ends this loop.
		/// </summary>
		private static void GetFieldsWithNameIterateSection(Section s, ArrayList fields, string sectionName, string fieldName, ICoreModel model, int max)
		{
			IEnumerable<Field> elements = s.GetFields();
			foreach (Field f in elements)
			{
				GetFieldIdentificatorsWithNameIterateField(f, fields, sectionName, fieldName, model, null, max);
				if(max != -1 && max == fields.Count)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Only columns whose field is INameable with a Name equal to fieldName are expanded, one
		/// call per row instance, and the loop condition stops adding rows once max is reached. The
		/// field walker then repeats the name check and applies the section-name filter, using the
		/// row identificator as container.
		/// </summary>
		private static void GetFieldIdentificatorsWithNameIterateDataGrid(Field f, ArrayList fields, string sectionName, string fieldName, ICoreModel model, int max, IFieldIdentificator container)
		{
			DataGrid dg = f as DataGrid;
			if (dg != null)
			{
				// Hent alle gjeldene rader for datagrid ...
				RowInstance[] instances = dg.GetRowInstances(model, container, true);
				if(instances != null && instances.Length > 0)
				{
					// Sjekk at det er columns og field.
					if(dg.RowTemplate != null && dg.RowTemplate.RowColumns != null)
					{
						// Iterer igjennom alle kolonner for denne raden.
						for(int x=0;x<dg.RowTemplate.ColumnCount;x++)
						{
							RowColumn rc = dg.RowTemplate[x];
							// Sjekk feltet checker for.
							if(rc != null && rc.Field != null)
							{
								// Run for all fields in datagrid!
								// Ignore field if not nameable...
									INameable nField = rc.Field as INameable;
									if(nField != null)
									{
										if(nField.Name == fieldName)
										{
											// Ettersom typen ble funnet må alle rader tas med.
											// Iterere igjennom alle rader.
											for(int y=0;y<instances.Length && (max == -1 || fields.Count < max);y++)
											{
												GetFieldIdentificatorsWithNameIterateField(rc.Field, fields, sectionName, fieldName, model, new FieldIdentificator(instances[y].RowInstanceID), max);
											} 
										}
									}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds f when its name matches and, if sectionName is given, its Parent's Name equals it;
		/// reaching max returns before any descent. Only path navigators and data grids are
		/// descended into, and navigators follow every option's GoToPath while the cap is not
		/// reached. Fields that are not INameable are neither matched nor descended into.
		/// </summary>
		private static void GetFieldIdentificatorsWithNameIterateField(Field f, ArrayList fields, string sectionName, string fieldName, ICoreModel model, IFieldIdentificator container, int max)
		{
			INameable nField = f as INameable;
			if(nField != null)
			{
				// Sjekk navn på feltet.
				bool checkEqulasField = nField.Name == fieldName;
				bool checkEqulasSectionName = true;
				// Sjekk section container(navn).
				if(sectionName != null && sectionName.Length > 0)
				{
					if(f.Parent == null)
					{
						checkEqulasSectionName = false;
					}
					else if(f.Parent.Name != sectionName)
					{
						checkEqulasSectionName = false;
					}
				}

				// Sjekk felt og eventuelle section ...
				if(checkEqulasField && checkEqulasSectionName)
				{
					// The identificator uses the given container: null for top-level fields, or
					// the row's identificator inside a grid.
					fields.Add(f.GetFieldIdentificator(container));

					// Dersom en max verdi er spesifisert og grense nådd, break...
					if(max != -1 && max == fields.Count)
					{
						return;
					}
				}

				// Sjekk iterate path / dyp iterasjon...
				if(f is PathNavigatorControl)
				{
					foreach(PathNavigatorOption tmp in ((PathNavigatorControl)f).Options)
					{
						// Iterer igjennom alle paths som ikke ble gått i første runde ...
						if(tmp.GoToPath != null && (max == -1 || fields.Count < max))
						{
							GetFieldIdentificatorsWithNameIteratePath(tmp.GoToPath, fields, sectionName, fieldName, model, max);
						}
					}
				}
				else if(nField is DataGrid)
				{
					// It is a DataGrid.
					GetFieldIdentificatorsWithNameIterateDataGrid(f, fields, sectionName, fieldName, model, max, container);
				}
			}
		}
		#endregion

		#region Type EMAIL work!!!
		#region Iterator methods for GetFieldIdentificatorsWithEmailRecipient
		/// <summary>
		/// Uses fields.Count &gt;= max, so the section loop stops once the cap is met; -1 means
		/// unlimited.
		/// </summary>
		private static void GetReceiptReceipientEmailBoxFieldsFromPath(Path p, ArrayList fields, ICoreModel model, int max)
		{
			foreach (Section s in p.Sections)
			{
				GetReceiptReceipientEmailBoxFieldsFromSection(s, fields, model, max);
				if(max != -1 && fields.Count >= max)
				{
					return;
				}
			}
		}
		private static void GetReceiptReceipientEmailBoxFieldsFromSection(Section s, ArrayList fields, ICoreModel model, int max)
		{
			IEnumerable<Field> elements = s.GetFields();
			foreach (Field f in elements)
			{
				GetReceiptReceipientEmailBoxFieldsFromField(f, fields, model, null, max);
				if(max != -1 && fields.Count >= max)
				{
					return;
				}
			}
		}

		/// <summary>
		/// The cap check comes first, so grid and panel loops that keep calling after the limit is
		/// hit add nothing more. A receipt-recipient box is added when its parent panel (evaluated
		/// with a null container) and the box itself (evaluated with the given container) are both
		/// visible, and its string value for that container is non-empty. Otherwise, grids, panels
		/// and selected path options are walked.
		/// </summary>
		private static void GetReceiptReceipientEmailBoxFieldsFromField(Field tmpField, ArrayList fields, ICoreModel model, IFieldIdentificator container, int max)
		{
			#region NEW CODE*********
			if(max != -1 && fields.Count >= max)
			{
				return;
			}

			eMailBox eMailBoxField = tmpField as eMailBox;
			if (eMailBoxField != null)
			{
				if (eMailBoxField.IsReceiptRecipient)
				{
					// Sjekk synlighet for felt og deretter om parent panel også er visble ...
					bool parentPanelVisible = true;
					bool fieldVisible = true;
					if (eMailBoxField.ParentPanel != null)
					{
						parentPanelVisible = eMailBoxField.ParentPanel.EvaluateVisible(model, null, false, true);
					}
					bool fieldBoxVisible = eMailBoxField.EvaluateVisible(model, container, false, true);
					if(!parentPanelVisible || !fieldBoxVisible)
						fieldVisible = false;

					// Sjekk om e-post felter har data ...
					string _value = eMailBoxField.GetStringValue(model, container);
					// Dersom e-post addresse og feltet er tilgjengelig får feltet returneres ...
					if (!string.IsNullOrEmpty(_value) && fieldVisible)
						fields.Add(eMailBoxField.GetFieldIdentificator(container));
				}
			}
			else if(tmpField is DataGrid)
			{
				// datagrid evaluereren ...
				GetReceiptReceipientEmailBoxFieldsFromDataGrid((DataGrid)tmpField, fields, model, max, container);
			}
			else if (tmpField is Panel)
			{
				// recursive call ...
				GetReceiptReceipientEmailBoxFieldsFromPanel((Panel)tmpField, fields, model, max, container);
			}
			else if (tmpField is PathNavigatorControl)
			{
				// sjekk path navigator ...
				foreach (PathNavigatorOption tempOption in ((PathNavigatorControl)tmpField).Options)
				{
					// Every option gets ParentField set to this control, including options with no
					// GoToPath, so the search writes to the document while it runs.
					tempOption.ParentField = tmpField;
					if (tempOption.GoToPath != null)
					{
                        // Only options selected in the model for this container lead further;
                        // unselected paths are not searched.
                        if (tempOption.IsSelected(model, container))
                        {
                            // recursive call
                            GetReceiptReceipientEmailBoxFieldsFromPath(tempOption.GoToPath, fields, model, max);
                        }
					}
				}
			}
			#endregion

		}

		/// <summary>
		/// Expands only columns whose template field is an eMailBox, calling the field walker once
		/// per row with that row's identificator, so one column across three rows can add up to
		/// three identificators.
		/// </summary>
		private static void GetReceiptReceipientEmailBoxFieldsFromDataGrid(DataGrid dataGrid, ArrayList fields, ICoreModel model, int max, IFieldIdentificator container)
		{
			#region NEW CODE
			RowInstance[] instances = dataGrid.GetRowInstances(model, container, true);
			if (instances != null && instances.Length > 0)
			{
				if (dataGrid.RowTemplate != null && dataGrid.RowTemplate.RowColumns != null)
				{
					for (int x = 0; x < dataGrid.RowTemplate.ColumnCount; x++)
					{
						RowColumn rc = dataGrid.RowTemplate[x];
						if (rc != null && rc.Field != null)
						{
							eMailBox eMailBoxField = rc.Field as eMailBox;
							if (eMailBoxField != null)
							{
								for (int y = 0; y < instances.Length; y++)
								{
									GetReceiptReceipientEmailBoxFieldsFromField(rc.Field, fields, model, new FieldIdentificator(instances[y].RowInstanceID), max);
								}
							}
						}
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Visits only direct eMailBox children of each panel row; nested panels, grids and
		/// navigators inside the panel are not walked here. Returns early when the panel is null or
		/// has no rows or child fields.
		/// </summary>
		private static void GetReceiptReceipientEmailBoxFieldsFromPanel(Panel panel, ArrayList fields, ICoreModel model, int max, IFieldIdentificator container)
		{
            if (panel == null)
                return;

			#region NEW CODE
			PanelRowInstance[] instances = panel.GetPanelRowInstances(model, container, true);
			if (instances == null || instances.Length == 0)
				return;

			List<Field> childFields = panel.GetFields();
			if (childFields == null || childFields.Count == 0)
				return;

			// Iterere igjennom alle rader.
			for (int x = 0; x < instances.Length; x++)
			{
				foreach (Field field in childFields)
				{
					if (field == null)
						continue;
					eMailBox eMailBoxField = field as eMailBox;
					if (eMailBoxField == null)
					{
						continue;
					}
					GetReceiptReceipientEmailBoxFieldsFromField(field, fields, model, new FieldIdentificator(instances[x].RowInstanceID), max );
				}
			}
			#endregion
		}
		#endregion
		#endregion
	}
}
