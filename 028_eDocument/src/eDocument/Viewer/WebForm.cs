/*
 * Declares an ASP.NET form to a core service and binds the form's web controls to a model kept in
 * session. The form is described either through a declare callback or by scanning the HtmlForm's
 * own controls by type. Under a lock, the declaration is sent once per form id and cached in a
 * static dictionary if it succeeds. InitForm then stores session accessors and a mapping callback
 * keyed by the form id. New, Resume, Save and Submit copy values between the controls and the
 * model through a Mapper rebuilt from that callback, call the service, and pass a Result to
 * OnResponse. Setup must have run before them; CreateChildControls and Submit call it, and the
 * _isSetup flag turns repeat calls into no-ops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Dsl;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.Services;
using eDocument.Viewer.Model;
using controls = eDocument.Controls;
using CheckBoxList = System.Web.UI.WebControls.CheckBoxList;
using DropDownList = System.Web.UI.WebControls.DropDownList;
using Label = System.Web.UI.WebControls.Label;
using RadioButtonList = System.Web.UI.WebControls.RadioButtonList;
using TextBox = System.Web.UI.WebControls.TextBox;

namespace eDocument.Viewer
{
	public class WebForm : HtmlForm
	{
		#region STATIC

		private static readonly ILog Log = LogManager.GetLogger(typeof(WebForm).FullName);
		/// <summary>
		/// Shared by all instances, and every access happens under a lock on this dictionary. A
		/// cached entry always holds a successful declaration, so the service sees a form id again
		/// only after a failure, or from Setup when AlwaysPublish is set.
		/// </summary>
		private static readonly Dictionary<string, FormDeclaration> Declarations = new Dictionary<string, FormDeclaration>();

		/// <summary>
		/// Holds everything declared for one form id: the built form, the process DSL, the service
		/// outcome and the map from web control IDs to core inputs. That map is used later for
		/// captions, the setup callback and mapping.
		/// </summary>
		internal sealed class FormDeclaration
		{
			public string FormId;

			public FormBuilder Form;
			public string Process;

			public Result Result;

			/// <summary>
			/// Runs once per declaration; a second call throws because Result is already set. The
			/// service message is passed as a "{0}" argument, so braces inside the message are not
			/// read as format items. An Ok result here carries no model.
			/// </summary>
			public void Execute(CoreService service)
			{
				if (Result != null)
					throw new InvalidOperationException("Already executed this declaration with response: " + Result);

				Service.EnsureTemplateResponse response = service.DeclareForm(FormId, Form, Process);
				Result = response.IsSuccess
					? Result.OkFormat(null, "{0}", response.Message)
					: Result.FailedFormat("{0}", response.Message);
			}

			/// <summary>
			/// Only Setup's control scan fills this; the declare-callback constructor leaves it
			/// empty.
			/// </summary>
			public Dictionary<string, IInput> WebControlIdCoreField = new Dictionary<string, IInput>();
		}

		/// <summary>
		/// Handed to FormWriter in Setup, which creates fields by Type, so only the Type overload
		/// works.
		/// </summary>
		internal sealed class FieldFactory : IFieldFactory
		{
			public Field Create(string type)
			{
				throw new NotSupportedException();
			}

			public Field Create(Type type)
			{
				// Activator needs a public parameterless constructor; any non-Field type comes
				// back null from the as cast and is rejected.
				var result = Activator.CreateInstance(type) as Field;
				if (result == null)
					throw new ArgumentException("type is not a Field", "type");
				return result;
			}
		}

		#endregion

		#region PROPERTIES

		/// <summary>
		/// Each operation passes its Result here once before returning it. Initialize calls it
		/// directly only for its "not logged in" case, because New and Resume call it themselves.
		/// </summary>
		public Action<Result> OnResponse { get; set; }

		/// <summary>
		/// Filled from the "ref" query string in InitForm; when it is non-empty, Initialize resumes
		/// instead of starting new.
		/// </summary>
		public string RefId { get; set; }

		private string ShortName { get; set; }

		/// <summary>
		/// Set by InitForm; Model cannot be read or written before that.
		/// </summary>
		private Func<CoreModel> GetModel { get; set; }

		private Action<CoreModel> SetModel { get; set; }

		/// <summary>
		/// Every read goes back to the session and, when a model is found, attaches a new
		/// ViewerServiceAttachmentRepository built from the "eDocument" settings.
		/// </summary>
		private CoreModel Model
		{
			get
			{
				var model = GetModel();
				if (model != null)
					model.AttachmentRepository = new ViewerServiceAttachmentRepository(ViewerModel.ReadSettings("eDocument"), null);
				return model;
			}
			set { SetModel(value); }
		}

		public string User { get; set; }

		/// <summary>
		/// Static, so it affects every instance; it only stops Setup from caching, not the
		/// declare-callback constructor.
		/// </summary>
		public static bool AlwaysPublish { get; set; }

		/// <summary>
		/// Process DSL used when the form sets itself up from CreateChildControls or Submit; if it
		/// is empty then, Setup throws.
		/// </summary>
		public string Processing { get; set; }

		#endregion

		#region STATE

		private readonly CoreService _service = new CoreService();

		/// <summary>
		/// Registers control-to-field pairs; it is replayed into a new Mapper for every transfer.
		/// </summary>
		private Action<Mapper> _defaultMapping;

		/// <summary>
		/// Leaves setup to CreateChildControls or Submit, which use this form's own controls and
		/// Processing.
		/// </summary>
		public WebForm()
		{
		}

		public WebForm(string id, string name, Action<IFormContext> declare, Action<Mapper> mapping,
			string processing)
			: this(id, name, declare, mapping, null, processing)
		{
		}

		public WebForm(string id, string name, Action<IFormContext> declare, Action<Mapper> mapping,
			Action<ProcessBuilder> processing)
			: this(id, name, declare, mapping, processing, null)
		{
		}

		/// <summary>
		/// Exactly one of processing or processingDsl must be given. The declare callback runs on
		/// every construction, but its form is used only when the id is not cached yet. The
		/// processing builder also runs only in that case.
		/// </summary>
		private WebForm(string id, string name, Action<IFormContext> declare, Action<Mapper> mapping,
			Action<ProcessBuilder> processing, string processingDsl)
		{
			if (id == null)
				throw new ArgumentNullException("id");
			if (name == null)
				throw new ArgumentNullException("name");
			if (declare == null)
				throw new ArgumentNullException("declare");
			if (mapping == null)
				throw new ArgumentNullException("mapping");
			if (processing == null && string.IsNullOrEmpty(processingDsl))
				throw new ArgumentException("Neither processing nor processingDsl supplied, supply either.");
			if (processing != null && !string.IsNullOrEmpty(processingDsl))
				throw new ArgumentException("Both processing and processingDsl supplied, supply either.");

			var formBuilder = new FormBuilder(FormBuilder.ModelIdentifier.Shortname);
			declare(formBuilder.Form(id, name));

			FormDeclaration declaration;
			lock (Declarations)
			{
			if (!Declarations.TryGetValue(id, out declaration))
			{
				if (processing != null)
				{
					var processBuilder = new ProcessBuilder();
					processing(processBuilder);
					// Assigning a ProcessBuilder to this string uses ProcessBuilder's own
					// conversion to produce the DSL text.
					processingDsl = processBuilder;
				}

				declaration = new FormDeclaration
				{
					FormId = id,
					Form = formBuilder,
					Process = processingDsl
				};
				// Runs inside the lock, so concurrent constructions for the same id wait instead
				// of declaring it twice.
				declaration.Execute(_service);
				// Only a successful declaration is cached, so a failed one is declared again.
				if (declaration.Result.IsSuccess)
					Declarations[id] = declaration;
			}

			// Cached declarations are always successful, so this only throws for one that just
			// failed.
			if (!declaration.Result.IsSuccess)
				throw new ApplicationException(string.Format("Failed to declare {0}: {1}", id,
					declaration.Result.Message));
			}

			InitForm(id, mapping);
			// Marking setup done stops CreateChildControls and Submit from running Setup again
			// against this form's own controls.
			_isSetup = true;
		}

		/// <summary>
		/// These constructors wrap an existing page form, whose controls are scanned into fields
		/// rather than declared.
		/// </summary>
		public WebForm(HtmlForm form, string processing)
		{
			Setup(form, null, null, processing);
		}

		public WebForm(HtmlForm form, Action<ProcessBuilder> processing)
		{
			Setup(form, null, processing, null);
		}

		public WebForm(HtmlForm form, Action<ProcessBuilder> processing, Action<Fields> setup)
		{
			Setup(form, setup, processing, null);
		}

		public WebForm(HtmlForm form, string processing, Action<Fields> setup)
		{
			Setup(form, setup, null, processing);
		}

		/// <summary>
		/// Runs once per instance; the flag is also set by the declare-callback constructor.
		/// </summary>
		private void Setup(HtmlForm form, Action<Fields> setup, Action<ProcessBuilder> processing, string processingDsl)
		{
			if (_isSetup)
				return;
			_isSetup = true;

			if (form == null)
				throw new ArgumentNullException("form");

			if (form.Page == null)
				throw new ArgumentException("form.Page cannot be null", "form");

			if (string.IsNullOrEmpty(form.ID))
				throw new ArgumentException("form.ID cannot be null or empty string", "form");

			// A form with title="Apply" is declared with the name "Apply"; without a title
			// attribute, its ID is used.
			var title = !string.IsNullOrEmpty(form.Attributes["title"])
				? form.Attributes["title"]
				: form.ID;

			if (processing == null && string.IsNullOrEmpty(processingDsl))
				throw new ArgumentException("Neither processing nor processingDsl supplied, supply either.");
			if (processing != null && !string.IsNullOrEmpty(processingDsl))
				throw new ArgumentException("Both processing and processingDsl supplied, supply either.");

			FormDeclaration declaration;
			lock (Declarations)
			{
			// On a cache hit the scan, the setup callback and the processing builder are all
			// skipped; only the mapping below is rebuilt.
			if (Declarations.ContainsKey(form.ID))
			{
				declaration = Declarations[form.ID];
			}
			else
			{
				declaration = new FormDeclaration
				{
					FormId = form.ID
				};
				var formDsl = new FormBuilder(FormBuilder.ModelIdentifier.Shortname);

				var formWriter = new FormWriter(formDsl, new FieldFactory());
				formWriter.WriteForm(form.ID, title);
				formWriter.WritePage(title);

				// Only direct children of the form are scanned, unlike labels, which are searched
				// through the whole tree. Controls without an ID are skipped because the ID is the
				// dictionary key.
				foreach (Control control in form.Controls)
				{
					if (string.IsNullOrEmpty(control.ID))
						continue;

					// Types are compared exactly, so a control whose exact type is not listed,
					// such as a Literal, still becomes a text field if it implements ITextControl.
					var controlType = control.GetType();
					IInput input = null;
					if (controlType == typeof (TextBox))
						input = formWriter.WriteField(typeof (eDocument.Controls.TextBox), control.ID) as IInput;
					else if (controlType == typeof (DropDownList))
						input = formWriter.WriteField(typeof (eDocument.Controls.DropDownList), control.ID) as IInput;
					else if (controlType == typeof (CheckBoxList))
						input = formWriter.WriteField(typeof (eDocument.Controls.CheckBoxList), control.ID) as IInput;
					else if (controlType == typeof (RadioButtonList))
						input = formWriter.WriteField(typeof (eDocument.Controls.RadioButtonList), control.ID) as IInput;
					else if (controlType == typeof (FileUpload))
						input = formWriter.WriteField(typeof (eDocument.Controls.FileBox), control.ID) as IInput;
					else if (controlType == typeof (Label))
					{
						// Skip, this is merely for captions
					}
					else if (controlType.GetInterfaces().Contains(typeof (ITextControl)))
						input = formWriter.WriteField(typeof (eDocument.Controls.TextBox), control.ID) as IInput;
					else
						Log.DebugFormat("Ignored webcontroltype {0} - {1}",
							controlType, control.ID);

					// Null when the control type is ignored or when WriteField's result is not an
					// IInput.
					if (input == null)
						continue;

					// The control ID is the default caption; label text found below replaces it.
					declaration.WebControlIdCoreField[control.ID] = input;
					input.Caption = control.ID;
				}

				// Find all labels on page
				var labels = new List<Label>();
				GetLabels(labels, form.Controls);

				// Solve captions
				foreach (Label label in labels)
				{
					// Labels tied to controls that were not scanned are ignored. If several labels
					// point at one control, the last one in tree order wins.
					if (string.IsNullOrEmpty(label.AssociatedControlID) ||
					    !declaration.WebControlIdCoreField.ContainsKey(label.AssociatedControlID))
						continue;

					var input = declaration.WebControlIdCoreField[label.AssociatedControlID];
					if (input != null)
						input.Caption = label.Text;
				}

				// Fields wraps the same dictionary, so the callback can adjust the core inputs
				// before the form is declared.
				if (setup != null)
					setup(new Fields(declaration.WebControlIdCoreField));

				if (processing != null)
				{
					var processBuilder = new ProcessBuilder();
					processing(processBuilder);
					declaration.Process = processBuilder;
				}
				else
				{
					declaration.Process = processingDsl;
				}

				// Form is assigned only after the scan and captions are done, so Execute sends the
				// finished form.
				declaration.Form = formDsl;
				declaration.Execute(_service);
				// With AlwaysPublish set, the declaration is never cached, so every Setup builds
				// the form again and declares it to the service again. A failed one is not cached
				// either.
				if (!AlwaysPublish && declaration.Result.IsSuccess)
					Declarations[form.ID] = declaration;
			}
			if (!declaration.Result.IsSuccess)
				throw new ApplicationException(string.Format("Failed to declare {0}: {1}", form.ID,
					declaration.Result.Message));
			}

			// The closure re-walks the form's direct children each time a Mapper is built. Only
			// controls with a core field are mapped, and Mapper.Map(Control, IInput) picks the
			// mapping kind by type.
			InitForm(form.ID,
				mapper =>
				{
					foreach (Control c in form.Controls)
					{
						if (!string.IsNullOrEmpty(c.ID) &&
						    declaration.WebControlIdCoreField.ContainsKey(c.ID))
							mapper.Map(c, declaration.WebControlIdCoreField[c.ID]);
					}
				});
		}

		/// <summary>
		/// Needs HttpContext.Current with a request, a user and a session. For example, "?ref=123"
		/// gives RefId "123", and User is set only for an authenticated identity.
		/// </summary>
		private void InitForm(string id, Action<Mapper> mapping)
		{
			ShortName = id;
			RefId = HttpContext.Current.Request.QueryString["ref"];

			User = HttpContext.Current.User.Identity.IsAuthenticated
				? HttpContext.Current.User.Identity.Name
				: null;
			// Each form id keeps its own model in the session.
			GetModel = () => HttpContext.Current.Session["model:" + id] as CoreModel;
			SetModel = model => HttpContext.Current.Session["model:" + id] = model;
			_defaultMapping = mapping;
		}

		private bool _isSetup;

		/// <summary>
		/// RefId comes from the attached model's ReferenceNumber. Failed results never carry a
		/// model, so their RefId is null.
		/// </summary>
		public sealed class Result
		{
			public bool IsSuccess { get; internal set; }
			public string Message { get; internal set; }

			public string RefId
			{
				get { return Model != null ? Model.ReferenceNumber : null; }
			}

			internal ICoreModel Model { get; set; }

			private Result()
			{
			}

			internal static Result FailedFormat(string msg, params object[] args)
			{
				return new Result
				{
					IsSuccess = false,
					Message = string.Format(msg, args)
				};
			}

			/// <summary>
			/// A null msg leaves Message null without formatting.
			/// </summary>
			internal static Result OkFormat(ICoreModel model, string msg, params object[] args)
			{
				return new Result
				{
					IsSuccess = true,
					Message = msg == null ? null : string.Format(msg, args),
					Model = model
				};
			}

			public override string ToString()
			{
				return string.Format("{0}: {1}", IsSuccess, Message);
			}
		}

		/// <summary>
		/// The list drives FromModel and ToModel in registration order. Mapping one control twice
		/// therefore runs both mappings, although the dictionary keeps only the last.
		/// </summary>
		public class Mapper
		{
			private readonly List<Mapping> _mappings = new List<Mapping>();
			private readonly Dictionary<object, Mapping> _dictionary = new Dictionary<object, Mapping>();

			internal Mapper()
			{
			}

			public Mapper Map(ITextControl textControl, IInput field)
			{
				if (textControl == null) throw new ArgumentNullException("textControl");
				if (field == null) throw new ArgumentNullException("field");

				var item = new TextMapping
				{
					Control = textControl,
					Field = field
				};
				_mappings.Add(item);
				_dictionary[textControl] = item;

				return this;
			}

			/// <summary>
			/// Selected indexes listed in emptyIndexes count as no answer: with Map(list, field,
			/// 0), picking item 0 leaves the field cleared.
			/// </summary>
			public Mapper Map(ListControl listControl, IChoiceControl field, params int[] emptyIndexes)
			{
				if (listControl == null) throw new ArgumentNullException("listControl");
				if (field == null) throw new ArgumentNullException("field");

				var item = new ListMapping
				{
					Control = listControl,
					Field = field,
					EmptyIndexes = emptyIndexes
				};
				_mappings.Add(item);
				_dictionary[listControl] = item;

				return this;
			}

			public Mapper Map(CheckBoxList listControl, controls.CheckBoxList field, params int[] emptyIndexes)
			{
				if (listControl == null) throw new ArgumentNullException("listControl");
				if (field == null) throw new ArgumentNullException("field");

				var item = new CheckBoxListMapping
				{
					Control = listControl,
					Field = field
				};
				_mappings.Add(item);
				_dictionary[listControl] = item;

				return this;
			}

			/// <summary>
			/// Besides emptyIndexes, index 0 also counts as empty when the field inserts a blank
			/// item.
			/// </summary>
			public Mapper Map(DropDownList listControl, controls.DropDownList field, params int[] emptyIndexes)
			{
				if (listControl == null) throw new ArgumentNullException("listControl");
				if (field == null) throw new ArgumentNullException("field");

				var item = new DropDownListMapping
				{
					Control = listControl,
					Field = field,
					EmptyIndexes = emptyIndexes
				};
				_mappings.Add(item);
				_dictionary[listControl] = item;

				return this;
			}

			public Mapper Map(FileUpload fileUpload, controls.FileBox attachment)
			{
				if (fileUpload == null) throw new ArgumentNullException("fileUpload");
				if (attachment == null) throw new ArgumentNullException("attachment");

				var item = new AttachmentMapping
				{
					Control = fileUpload,
					Field = attachment
				};
				_mappings.Add(item);
				_dictionary[fileUpload] = item;

				return this;
			}

			/// <summary>
			/// Order matters here: CheckBoxList and DropDownList derive from ListControl, so they
			/// are tested before the general list case. Any remaining ITextControl falls back to a
			/// text mapping. No empty indexes are passed on this path. For example, a DropDownList
			/// paired with a plain IChoiceControl field gets a ListMapping.
			/// </summary>
			internal Mapper Map(Control control, IInput field)
			{
				if (control == null) throw new ArgumentNullException("control");
				if (field == null) throw new ArgumentNullException("field");

				var checkBoxList = control as CheckBoxList;
				var cControl = field as controls.CheckBoxList;
				if (checkBoxList != null && cControl != null)
				{
					Map(checkBoxList, cControl);
					return this;
				}

				var dropDownList = control as DropDownList;
				var ddControl = field as controls.DropDownList;
				if (dropDownList != null && ddControl != null)
				{
					Map(dropDownList, ddControl);
					return this;
				}

				var listControl = control as ListControl;
				var choiceControl = field as IChoiceControl;
				if (listControl != null && choiceControl != null)
				{
					Map(listControl, choiceControl);
					return this;
				}

				var fileUpload = control as FileUpload;
				var attach = field as controls.FileBox;
				if (fileUpload != null && attach != null)
				{
					Map(fileUpload, attach);
					return this;
				}

				var textControl = control as ITextControl;
				if (textControl != null)
				{
					Map(textControl, field);
					return this;
				}

				throw new ArgumentException(string.Format("Cannot map control {0} to field {1}", control.GetType().FullName,
					field.GetType().FullName));
			}

			internal void FromModel(ICoreModel model)
			{
				if (model == null) throw new ArgumentNullException("model");

				foreach (Mapping mapping in _mappings)
					mapping.FromModel(model);
			}

			internal void ToModel(ICoreModel model)
			{
				if (model == null) throw new ArgumentNullException("model");

				foreach (Mapping mapping in _mappings)
					mapping.ToModel(model);
			}

			internal abstract class Mapping
			{
				public abstract void FromModel(ICoreModel model);
				public abstract void ToModel(ICoreModel model);
			}

			internal abstract class Mapping<TControl, TField> : Mapping
			{
				public TControl Control { get; set; }
				public TField Field { get; set; }
			}

			/// <summary>
			/// Round-trips the value as a string through the field's own string conversion.
			/// </summary>
			internal sealed class TextMapping : Mapping<ITextControl, IInput>
			{
				public override void FromModel(ICoreModel model)
				{
					Control.Text = Field.GetStringValue(model);
				}

				public override void ToModel(ICoreModel model)
				{
					Field.SetStringValue(Control.Text, model);
				}
			}

			internal sealed class ListMapping : Mapping<ListControl, IChoiceControl>
			{
				public int[] EmptyIndexes { get; set; }

				/// <summary>
				/// The selection is cleared first, and only the first stored option is selected,
				/// matched by its Name against item values. The closing ToModel writes the control
				/// state back. For example, a stored "B" with items A and C selects nothing and
				/// then clears the field in the model.
				/// </summary>
				public override void FromModel(ICoreModel model)
				{
					Control.SelectedIndex = -1;
					if (Control.Items == null || Control.Items.Count == 0)
						return;

					if (Field.IsEmpty(model))
						return;

					IFieldOption selected = Field.GetSelectedOptions(model)[0];
					ListItem item = Control.Items.FindByValue(selected.Name);
					if (item != null)
						item.Selected = true;

					ToModel(model);
				}

				/// <summary>
				/// The field is always cleared first, so no selection or an empty index leaves it
				/// empty. Otherwise the option is built from the item's Value as its name and its
				/// Text.
				/// </summary>
				public override void ToModel(ICoreModel model)
				{
					Field.ClearValue(model);

					if (Control.Items == null || Control.Items.Count == 0)
						return;

					if (Control.SelectedItem == null)
						return;

					if (EmptyIndexes != null && EmptyIndexes.Contains(Control.SelectedIndex))
						return;

					Field.SetSelected(new FieldOption(Control.SelectedItem.Value,
						Control.SelectedItem.Text, Field), model);
				}
			}

			internal sealed class DropDownListMapping : Mapping<DropDownList, controls.DropDownList>
			{
				public int[] EmptyIndexes { get; set; }

				public override void FromModel(ICoreModel model)
				{
					Control.SelectedIndex = -1;
					if (Control.Items == null || Control.Items.Count == 0)
						return;

					if (Field.IsEmpty(model))
						return;

					IFieldOption selected = Field.GetSelectedOptions(model)[0];
					ListItem item = Control.Items.FindByValue(selected.Name);
					if (item != null)
						item.Selected = true;

					ToModel(model);
				}

				public override void ToModel(ICoreModel model)
				{
					Field.ClearValue(model);

					if (Control.Items == null || Control.Items.Count == 0)
						return;

					if (Control.SelectedItem == null)
						return;

					// Example: with a blank item inserted, choosing index 0 stores nothing.
					if (Field.InsertBlankItem && Control.SelectedIndex == 0)
						return;

					if (EmptyIndexes != null && EmptyIndexes.Contains(Control.SelectedIndex))
						return;

					Field.SetSelected(new FieldOption(Control.SelectedItem.Value,
						Control.SelectedItem.Text, Field), model);
				}
			}

			internal sealed class CheckBoxListMapping : Mapping<CheckBoxList, controls.CheckBoxList>
			{
				/// <summary>
				/// Every stored option with a matching item value is ticked. The write-back in
				/// ToModel drops options that have no item.
				/// </summary>
				public override void FromModel(ICoreModel model)
				{
					Control.SelectedIndex = -1;
					if (Control.Items == null || Control.Items.Count == 0)
						return;

					if (Field.IsEmpty(model))
						return;

					IFieldOption[] selectedOptions = Field.GetSelectedOptions(model);
					foreach (IFieldOption selected in selectedOptions)
					{
						ListItem item = Control.Items.FindByValue(selected.Name);
						if (item != null)
							item.Selected = true;
					}

					ToModel(model);
				}

				/// <summary>
				/// Collects every ticked item in list order; if none is ticked, the field stays
				/// cleared.
				/// </summary>
				public override void ToModel(ICoreModel model)
				{
					Field.ClearValue(model);

					if (Control.Items == null || Control.Items.Count == 0)
						return;

					var items = new List<FieldOption>();
					foreach (ListItem item in Control.Items)
						if (item.Selected)
							items.Add(new FieldOption(item.Value, item.Text, Field));

					if (items.Count != 0)
						Field.SetSelected(model, null, items.ToArray());
				}
			}

			/// <summary>
			/// FileUpload has no settable content, so the model has nothing to restore into it.
			/// </summary>
			internal sealed class AttachmentMapping : Mapping<FileUpload, controls.FileBox>
			{
				public override void FromModel(ICoreModel model)
				{
				}

				public override void ToModel(ICoreModel model)
				{
					// When no file is posted, FileBytes is empty and the model keeps its earlier
					// attachment, since nothing is cleared here.
					if (Control.FileBytes.Length == 0)
						return;

					Field.SetStringValue(Control.FileName, model);
					Field.SetBinaryAsBase64(Convert.ToBase64String(Control.FileBytes), model);
				}
			}
		}

		/// <summary>
		/// Typed view over the declaration's control map for the setup callback. The overload is
		/// chosen by the argument's static type, for example a DropDownList gets the DropDownList
		/// indexer. An unscanned ID throws KeyNotFoundException, and a field of another kind throws
		/// InvalidCastException.
		/// </summary>
		public sealed class Fields
		{
			private readonly Dictionary<string, IInput> _fields;

			internal Fields(Dictionary<string, IInput> fields)
			{
				_fields = fields;
			}

			public InputField this[WebControl webControl]
			{
				get
				{
					if (webControl == null) throw new ArgumentNullException("webControl");
					return (InputField) _fields[webControl.ID];
				}
			}

			public IChoiceControl this[ListControl listControl]
			{
				get
				{
					if (listControl == null) throw new ArgumentNullException("listControl");
					return (IChoiceControl) _fields[listControl.ID];
				}
			}

			public controls.DropDownList this[DropDownList listControl]
			{
				get
				{
					if (listControl == null) throw new ArgumentNullException("listControl");
					return (controls.DropDownList) _fields[listControl.ID];
				}
			}

			public controls.FileBox this[FileUpload fileUpload]
			{
				get
				{
					if (fileUpload == null) throw new ArgumentNullException("fileUpload");
					return (controls.FileBox) _fields[fileUpload.ID];
				}
			}
		}

		#endregion

		#region UTILITIES

		/// <summary>
		/// Sets the form up from its own controls and Processing. Only the first GET initializes,
		/// so postbacks keep the values the controls posted.
		/// </summary>
		protected override void CreateChildControls()
		{
			Setup(this, null, null, Processing);

			if (!Page.IsPostBack)
				Initialize();
		}

		/// <summary>
		/// No ref starts a new instance; a ref with a logged-in user resumes it; a ref without a
		/// user fails here without calling the service.
		/// </summary>
		public Result Initialize()
		{
			Log.DebugFormat("Inititalizing helper...");
			Result result;
			if (string.IsNullOrEmpty(RefId))
				result = New();
			else if (!string.IsNullOrEmpty(User))
				result = Resume();
			else
			{
				result = Result.FailedFormat("resume skipped: user not logged in");
				if (OnResponse != null)
					OnResponse(result);
			}

			return result;
		}

		/// <summary>
		/// An empty model is stored first. So when prefill fails, has no data or is skipped,
		/// MapFromModelHelper clears the controls from that empty model.
		/// </summary>
		public Result New()
		{
			Log.DebugFormat("Starting new instance...");
			this.Model = GetNewModel();

			Result result;
			if (!string.IsNullOrEmpty(User))
			{
				Service.GetPrefillDataResponse prefillResponse = _service.GetPrefillData(User, ShortName);
				if (!prefillResponse.IsSuccess)
					result = Result.FailedFormat("prefill failed: {0}", prefillResponse.Message);
				else if (string.IsNullOrEmpty(prefillResponse.ModelXml))
					result = Result.FailedFormat("user has no prefilldata: {0}", User);
				else
				{
					// Prefill data gets this form's ShortName as both FormID and Shortname.
					this.Model = prefillResponse.ModelXml;
					this.Model.FormID = ShortName;
					this.Model.Shortname = ShortName;
					result = Result.OkFormat(this.Model, "prefill ok");
				}
			}
			else result = Result.FailedFormat("prefill skipped (user not logged in) - clearing all fields");

			// Runs in every branch, so the controls always show either the prefill or empty
			// values.
			MapFromModelHelper();

			if (OnResponse != null)
				OnResponse(result);
			return result;
		}

		private Result Resume()
		{
			Log.DebugFormat("Resuming existing instance...");
			Result result;
			if (string.IsNullOrEmpty(RefId))
				result = Result.FailedFormat("resume skipped: no refno to resume");
			else if (string.IsNullOrEmpty(User))
				result = Result.FailedFormat("resume skipped: user not authenticated");
			else
			{
				// On failure the session model and the controls are left as they were.
				Service.ResumevlaRenInstanceResponse resumeResponse = _service.ResumeInstance(User, RefId);
				if (resumeResponse.IsSuccess)
				{
					Model = resumeResponse.ModelXml;
					MapFromModelHelper();
					result = Result.OkFormat(Model, "resume ok: {0}", Model.ReferenceNumber);
				}
				else
				{
					result = Result.FailedFormat("resume failed: {0}", resumeResponse.Message);
				}
			}

			if (OnResponse != null)
				OnResponse(result);
			return result;
		}

		/// <summary>
		/// Calling Setup lets a parameterless instance submit even if CreateChildControls has not
		/// run. Unlike Save, no logged-in user is required.
		/// </summary>
		public Result Submit()
		{
			Setup(this, null, null, Processing);

			Log.DebugFormat("Submitting instance...");

			if (Model == null)
				Model = GetNewModel();
			MapToModelHelper();

			Result result;
			Service.Response submitResponse =
				_service.SubmitInstance(Model, User);
			if (submitResponse.IsSuccess)
			{
				// The Result keeps the model read here, so its RefId still gives the submitted
				// reference number after the session model is replaced.
				result = Result.OkFormat(Model, "submit ok: {0}", Model.ReferenceNumber);
				Model = GetNewModel(); // Clear model for next PriroRo
			}
			else result = Result.FailedFormat("submit failed: {0}", submitResponse.Message);

			if (OnResponse != null)
				OnResponse(result);
			return result;
		}

		/// <summary>
		/// Requires a logged-in user. The model stays in session after saving, so later edits
		/// continue the same instance. Unlike Submit, Save does not call Setup, so _defaultMapping
		/// must already be set.
		/// </summary>
		public Result Save()
		{
			Log.DebugFormat("Saving instance...");

			Result result;
			if (string.IsNullOrEmpty(User))
				result = Result.FailedFormat("save skipped: user not logged in");
			else
			{
				if (Model == null)
					Model = GetNewModel();
				MapToModelHelper();

				Service.SavevlaRenInstanceResponse saveResponse =
					_service.SaveInstance(Model, User);
				result = saveResponse.IsSuccess
					? Result.OkFormat(Model, "save ok: {0}", Model.ReferenceNumber)
					: Result.FailedFormat("save failed: {0}", saveResponse.Message);
			}

			if (OnResponse != null)
				OnResponse(result);
			return result;
		}

		/// <summary>
		/// Stamps ShortName as both FormID and Shortname, along with the current request URL.
		/// </summary>
		private CoreModel GetNewModel()
		{
			return new CoreModel
			{
				FormID = ShortName,
				ViewerUrl = HttpContext.Current.Request.Url,
				Shortname = ShortName
			};
		}

		/// <summary>
		/// The Mapper is rebuilt on each call so the mapping callback pairs the current control
		/// instances. Callers ensure Model is non-null first.
		/// </summary>
		private void MapToModelHelper()
		{
			var mapper = new Mapper();
			_defaultMapping(mapper);
			mapper.ToModel(Model);
		}

		private void MapFromModelHelper()
		{
			var mapper = new Mapper();
			_defaultMapping(mapper);
			mapper.FromModel(Model);
		}

		/// <summary>
		/// Depth-first search over the control tree; it does not descend into a Label's own
		/// children.
		/// </summary>
		private static void GetLabels(ICollection<Label> labels, ControlCollection controls)
		{
			if (controls == null) return;
			if (controls.Count == 0) return;

			foreach (Control control in controls)
			{
				Label label = control as Label;
				if (label != null)
				{
					labels.Add(label);
				}
				else
				{
					Control c = control as Control;
					if (c != null)
						GetLabels(labels, c.Controls);
				}
			}
		}

		#endregion
	}
}
