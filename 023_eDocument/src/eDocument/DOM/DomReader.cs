/*
 * Walks every section and field reachable from a form's root path and calls the supplied callbacks
 * in a fixed order. Read walks the same tree three times. Pass 0 reads row containers at once and
 * fires the section-group callback. Pass 1 queues executables and their inputs as pre-actions.
 * Pass 2 queues the remaining ordinary fields as actions. Keys made from field id and container id
 * stop pass 2 from reading a field instance that pass 1 already queued, and panels, data grids and
 * path-navigator targets are descended recursively with group, panel or grid row instances passed
 * along as the container.
 */
using System;
using System.Collections.Generic;
using eDocument.DOM;
using eDocument.Controls;
using eDocument.Core.Model;
using System.Linq;
using Field = eDocument.Controls.Field;

/// <summary>
/// Receives a field and the container that says which instance it belongs to: a section-group row,
/// panel row or grid row, or null for a field outside all of them.
/// </summary>
public delegate void ReadField(Field field, IFieldIdentificator containter);
public delegate void ReadSection(Section field, IFieldIdentificator containter);
/// <summary>
/// Filter applied before a field is read; Read substitutes one that accepts everything when none is
/// given.
/// </summary>
public delegate bool ReaderEvaluateField(Field field);
/// <summary>
/// Called once per section group, and only in pass 0.
/// </summary>
public delegate void ReadSectionGroup(SectionGroup field);

namespace eDocument.DOM
{
	/// <summary>
	/// Holder for methods som leser igjennom alle felt i et skjema, og utfører en spesifisert oppgave, bl.a. en Validering
	/// </summary>
	public class DocumentReader
	{
		private priroRo _document;
		/// <summary>
		/// When null, executables are skipped entirely, and panels and grids are read once from
		/// their templates with a null container instead of once per row instance.
		/// </summary>
		private ICoreModel _model;
		/// <summary>
		/// Passed on to row resolution and gates EnsureInitialRows for row containers.
		/// </summary>
		private readonly bool _initializeRows;

		// List of actions
		private List<Action> _actions = new List<Action>();
		/// <summary>
		/// Filled in pass 1 and run before _actions, so executables and their inputs are read
		/// before any ordinary field or section callback.
		/// </summary>
		private List<Action> _preActions = new List<Action>();
		/// <summary>
		/// Keys are field id, a dash, then container id; a field "Sum" in row "r1" gives "Sum-r1",
		/// and with no container just "Sum-".
		/// </summary>
		private List<string> _preProcessed = new List<string>();
		/// <summary>
		/// Section ids, plus row_sectionId keys for sections inside a group, whose callbacks are
		/// already queued; this keeps the three passes from queueing a section twice. Entries here
		/// and in the queues last for the life of the reader, and nothing in this class clears
		/// them.
		/// </summary>
		private List<string> _sections = new List<string>(); 
		/// <summary>
		/// Current pass, 0 to 2, read by the dispatch code to decide what each visit does.
		/// </summary>
		int _pass;
		ReadSectionGroup _sectionGroup;

		public DocumentReader(priroRo document, ICoreModel model = null, bool initializeRows = true)
		{
			_document = document;
			_model = model;
			_initializeRows = initializeRows;
		}

		/// <summary>
		/// Metoden leser gjennom alle sektiona i dokumentet som hører til kolonne 0 , og kaller metodene som er passert inn
		/// for at metodene skal få lov til å utføre oppgaven sin på feltet
		/// </summary>
		/// <param name="field">Hvilket felt metoden skal utføre oppgaven sin på</param>
		/// <param name="section">Hvilken rad metoden skal utføre oppgaven sin på</param>
		/// <param name="evaluate">Tilleggsoppgaver som skal utføres på alle feltene</param>
		public void Read(ReadField field, ReadSection section = null, ReaderEvaluateField evaluate = null, ReadSectionGroup sectionGroup = null )
		{
			// Hvis ikke delegate er sendt inn
			if (evaluate == null)
				evaluate = delegate { return true; };

			// Kept in a field because IteratePath, not Read, invokes it.
			_sectionGroup = sectionGroup;

			// Each pass handles only its own kind of field, so the order of the passes sets the
			// order in which callbacks fire.
			_pass = 0;
			IteratePath(_document.RootPath, field, section, evaluate);

			_pass = 1;
			IteratePath(_document.RootPath, field, section, evaluate);

			_pass = 2;
			IteratePath(_document.RootPath, field, section, evaluate);

			// Section callbacks enter _actions during pass 0 and ordinary fields during pass 2, so
			// after the pre-actions the sections run first, then the fields.
			if ( _preActions.Count > 0 )
			{
				foreach (var action in _preActions)
					action();
			}

			// kjøring utsatt til alle data i formen er lest
			if (_actions.Count > 0)
			{
				foreach (var action in _actions)
					action();
			}
		}

		private void IterateFields(IEnumerable<Field> fields, ReadField readField, ReadSection readSection, ReaderEvaluateField evaluateField, IFieldIdentificator container)
		{
			foreach (Field f in fields)
			{
				if (f != null && evaluateField != null)
				{
					ProcessField(readField, readSection, evaluateField, f, container);
				}
			}
		}

		private void ProcessField(ReadField readField, ReadSection readSection, ReaderEvaluateField evaluateField, Field field, IFieldIdentificator container)
		{
			// If the filter rejects a field or no field callback is given, the field itself is not
			// read, but the descent below into navigator targets, panel children and grid columns
			// still happens.
			if (evaluateField(field) && readField != null)
			{
				if (field is eDocument.Controls.IExecutable)
				{
					// Executables are handled only in pass 1; the other passes visit them without
					// effect.
					if (_pass == 1)
						ProcessExecutable(readField, field, container);
				}
				else if (field is eDocument.Controls.IRowContainer)
				{
					// Row containers are read right away rather than queued, and only in pass 0;
					// with a model and row initialization on, their initial rows are ensured just
					// before the callback.
					if (_pass == 0)
					{
						if (_initializeRows && _model != null)
							(field as eDocument.Controls.IRowContainer).EnsureInitialRows(_model, container);
						readField(field, container);
					}
				}
				else
				{
					// All other fields go to the three-argument overload, which queues them only
					// in pass 2.
					ProcessField(readField, field, container);
				}
			}

			PathNavigatorControl pathNavigator = field as PathNavigatorControl;
			if( pathNavigator != null )
			{
				
				// Each option target is walked as a whole path in the current pass; its sections
				// are deduped by _sections, and its fields get a null or group-row container
				// rather than the navigator's container.
				if(pathNavigator.Options != null )
				{
					for(int i = 0; i < pathNavigator.Options.Count; i++ )
					{
						PathNavigatorOption option = pathNavigator.Options[i] as PathNavigatorOption;
						if( option != null && option.GoToPath != null )
						{
							IteratePath(option.GoToPath, readField, readSection, evaluateField);
						}
					}
				}
			}
			
			Panel panel = field as Panel;
			if (panel != null && panel.Fields != null)
			{
				// Panel children are visited in every pass; IteratePanelFields applies the same
				// pass rules.
				IteratePanelFields(readField, evaluateField, panel, container);
			}

			DataGrid grid = field as DataGrid;
			if (grid != null && grid.RowTemplate != null && grid.RowTemplate.RowColumns != null)
			{
				IterateGridFields(readField, evaluateField, grid, container);
			}
		} 

		private void ProcessField(ReadField readField, Field field, IFieldIdentificator container)
		{
			var key = field.Id + "-" + (container?.Id);
			// Ordinary fields are queued only in the last pass, after executables and their
			// inputs have been registered as pre-processed.
			if ( _pass == 2 && !_preProcessed.Contains(key) )
				_actions.Add(() => readField(field, container));
		}
		
		/// <summary>
		/// A model is needed to resolve where each input lives; without one nothing is queued. Each
		/// input is queued once per resolved key, then the executable itself.
		/// </summary>
		private void ProcessExecutable(ReadField readField, Field field, IFieldIdentificator container)
		{
			if(_model == null) return;
			IExecutable physicalField = field as IExecutable;
			if (physicalField.Input != null && physicalField.Input.Count > 0)
			{
				foreach (var input in physicalField.Input)
				{
					if (input?.Parent == null)
						continue;

					// Only the first resolved container is used; a null result gives a key ending
					// in a dash.
					var ic = input.GetRealContainer(_model, container);
					var inputContainer = ic?.FirstOrDefault();

					var key = input.Id + "-" + (inputContainer?.Id);
					// An input shared by several executables that resolves to the same container
					// is queued only once.
					if( !_preProcessed.Contains(key) )
					{
						_preProcessed.Add(key);
						_preActions.Add(() => readField(input, inputContainer));
					}
				}
			}

			// A PostalCodeBoxCityLookup has its inputs queued but is itself neither marked nor
			// queued here.
			if (field is PostalCodeBoxCityLookup) return;
			
			// Skip having to set value again
			var preProcessKey = field.Id + "-" + (container?.Id);
			// Marking the key keeps pass 2 from adding a second, ordinary read of this field
			// instance.
			_preProcessed.Add(preProcessKey);
			
			_preActions.Add(() => readField(field, container));
		}

		/// <summary>
		/// The filter is asked about the grid, not each column field, and column fields go straight
		/// to the three-argument overload, so they are queued only in pass 2 whatever their type.
		/// </summary>
		private void IterateGridFields(ReadField readField, ReaderEvaluateField evaluateField, DataGrid grid, IFieldIdentificator container)
		{
			if (_model == null)
			{
				foreach (RowColumn c in grid.RowTemplate.RowColumns)
				{
					if (c.Field != null && evaluateField(grid) && readField != null)
					{
						ProcessField(readField, c.Field, null);
					}
				}

				if (grid.FooterRow != null && grid.FooterRow.FooterColumns != null)
				{
					foreach (FooterColumn c in grid.FooterRow.FooterColumns)
					{
						if (c.Field != null && evaluateField(grid) && readField != null)
						{
							ProcessField(readField, c.Field, null);
						}
					}
				}
			}
			else
			{
				// With a model each column is read once per row instance with that row as
				// container; 3 rows and 2 columns give 6 queued reads.
				RowInstance[] rows = grid.GetRowInstances(_model, container,_initializeRows);

				if (rows != null)
				{
					foreach (RowInstance r in rows)
					{
						foreach (RowColumn c in grid.RowTemplate.RowColumns)
						{
							if (c.Field != null && evaluateField(grid) && readField != null)
							{
								// Forelder kan ha blitt sprengt fra et panel, kun ved deserialisering ved post back.
								// Trenger ikke sjekkes når MetaData blir deserialisert
								if( c.Field.Parent == null )
									c.Field.Parent = grid.Parent;
								ProcessField(readField, c.Field, r);
							}
						}
					}
				}

				// Footer fields are not per row: they get the grid's own container here, and null
				// without a model.
				if (grid.FooterRow != null && grid.FooterRow.FooterColumns != null)
				{
					foreach (FooterColumn c in grid.FooterRow.FooterColumns)
					{
						if (c.Field != null && evaluateField(grid) && readField != null)
						{
							ProcessField(readField, c.Field, container);
						}
					}
				}
			}
		}

		/// <summary>
		/// Without a model, direct children skip the filter and nested panels and grids keep the
		/// outer container. With a model, each panel row repeats the five-argument ProcessField
		/// dispatch, and that row becomes the container for children and nested panels or grids.
		/// </summary>
		private void IteratePanelFields(ReadField readField, ReaderEvaluateField evaluateField, Panel panel, IFieldIdentificator container)
		{
			if (_model == null)
			{
				foreach (Field f in panel.Fields)
				{
					if (f != null && readField != null)
						ProcessField(readField, f, null);

					if (f is Panel)
					{
						IteratePanelFields(readField, evaluateField, (Panel) f, container);
					}

					DataGrid grid = f as DataGrid;
					if (grid != null && grid.RowTemplate != null && grid.RowTemplate.RowColumns != null)
					{
						IterateGridFields(readField, evaluateField, grid, container);
					}
				}
			}
			else
			{
				PanelRowInstance[] rows = panel.GetPanelRowInstances(_model, container, _initializeRows);
				if (rows != null)
				{
					foreach (PanelRowInstance panelRow in rows)
					{
						foreach (Field field in panel.Fields)
						{
							if (field != null && evaluateField(field) && readField != null)
							{
								if (field is eDocument.Controls.IExecutable)
								{
									if (_pass == 1)
										ProcessExecutable(readField, field, panelRow);
								}
								else if (field is eDocument.Controls.IRowContainer)
								{
									if (_pass == 0)
									{
										if (_initializeRows && _model != null)
											(field as eDocument.Controls.IRowContainer).EnsureInitialRows(_model, panelRow);
										readField(field, panelRow);
									}
								}
								else
								{
									ProcessField(readField, field, panelRow);
								}
							}

							if (field is Panel)
							{
								IteratePanelFields(readField, evaluateField, (Panel) field, panelRow);
							}

							DataGrid grid = field as DataGrid;
							if (grid != null && grid.RowTemplate != null && grid.RowTemplate.RowColumns != null)
							{
								IterateGridFields(readField, evaluateField, grid, panelRow);
							}
						}
					}
				}
			}
		}

		private void IteratePath(Path path, ReadField readField, ReadSection readSection, ReaderEvaluateField evaluateField)
		{
			// A path with no sections yields nothing.
			if (path.Sections == null) return;

			foreach (Section section in path.Sections)
			{
				if (section == null)
					continue;
				

				// Copied so the queued lambda captures this iteration's section.
				var currentSection = section;
				if (readSection != null)
				{
					// Deduped by id, so the callback is queued once, in pass 0, with a null
					// container.
					if (!_sections.Contains(currentSection.Id))
					{
						_actions.Add(() => readSection(currentSection, null));
						_sections.Add(currentSection.Id);
					}
				}

				SectionGroup sectionGroup = section as SectionGroup;
				
				if (sectionGroup != null)
				{
					// Fires immediately, before the group's rows are walked.
					if (_pass == 0)
						if (_sectionGroup != null)
							_sectionGroup(sectionGroup);

					List<string> sgRows;

					// Mulig det lå default
					if (_model == null)
					{
						sgRows = sectionGroup.GetGroupRows(null, null);
					}
					else
					{
						sgRows = sectionGroup.GetGroupRows(_model, null);
					}

					foreach (string group in sgRows)
					{
						foreach (var iSection in sectionGroup.Sections)
						{
							var innerSection = iSection;

							if (readSection != null)
							{
								// The key joins group row and inner section, so row "g1" and
								// section "S2" give "g1_S2", letting an inner section queue once
								// per row.
								var key = group + "_" + innerSection.Id;
								if (!_sections.Contains(key))
								{
									_actions.Add(() => readSection(innerSection, new FieldIdentificator(group)));
									_sections.Add(key);
								}
							}
							// A new FieldIdentificator built from the row string is the container
							// for every field of this inner section in this row.
							IterateFields(innerSection.Fields, readField, readSection, evaluateField, new FieldIdentificator(group));
						}
					}
				}
				else
				{
					// Sections outside any group pass a null container to their fields.
					IterateFields(section.Fields, readField, readSection, evaluateField, null);
				}
			}
		}
	}
}
