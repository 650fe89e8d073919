using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Provides a fluent interface for assembling an eDocument form. Invoke Form() to
    /// start assembling the queue form and invoke <see cref="IFormContext.Done"/> to
    /// exit back into <see cref="FormBuilder"/> context.
    /// </summary>
    /// <example>
    /// <code lang="c#">
    /// var builder = new FormBuilder();
    /// 
    /// builder.Form("Form over queue")
    ///      .Section("Section 1")
    ///          .TextBox("queue_caption")
    ///              .Caption("Queue")
    ///              .Multiline(20)
    ///              .QueueVariable("Caption")
    ///              .MapToModel("Queue.Caption")
    ///              // Use Read-only since it's funky shown across multiple pages
    ///              .ReadOnly()
    ///              .End()
    ///          .TextBox("queue_description")
    ///              .Caption("Queue rencription")
    ///              .Multiline(20)
    ///              .QueueVariable("Description")
    ///              .MapToModel("Queue.Description")
    ///              // Use Read-only since it's funky shown across multiple pages
    ///              .ReadOnly()
    ///              .End(scrollable: true)
    ///          .End()
    ///      .End();
    /// </code>
    /// </example>
    public sealed class FormBuilder : IDisposable
    {
        /// <summary>
        /// In the file constructor, Read forces ModelId to Auto. Dispose still saves in either
        /// mode.
        /// </summary>
        public enum MountMode
        {
            Read,
            ReadWrite
        }
        /// <summary>
        /// FieldName makes MountField use each field's name as its Id and InnerGuid.
        /// </summary>
        public enum ModelIdentifier
        {
            Auto,
            FieldName
        }

        private readonly string _file;
        private static readonly Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(FormBuilder).FullName);
        /// <summary>
        /// Left at default(MountMode), which is Read, by constructors that do not assign it.
        /// </summary>
        internal readonly MountMode Mode;

        /// <summary>
        /// TabIndex starts at 1 and each added field takes the next value. ModelId defaults to
        /// Auto.
        /// </summary>
        public FormBuilder()
        {
            this.Document = new priroRo();
            this.TabIndex = 1;
            this.Pages = new List<Section>();
            AddedInputFields = new Dictionary<String, INameable>();
            ModelId = ModelIdentifier.Auto;
            PanelStack = new Stack<Panel>();

            UseFieldNameAsFieldId = true;
        }

        public FormBuilder(IPropertyLayerManager propertyLayerManager) : this()
        {
            SetPropertyLayerManager(propertyLayerManager);
        }

        /// <summary>
        /// Also sets the static PropertyLayerAttribute.PropertyLayerManager, so the most recently
        /// constructed builder's manager applies process-wide.
        /// </summary>
        private void SetPropertyLayerManager(IPropertyLayerManager propertyLayerManager)
        {
            PropertyLayerManager = propertyLayerManager;
            PropertyLayerAttribute.PropertyLayerManager = PropertyLayerManager;
        }

        public FormBuilder(ModelIdentifier modelIdentifier) : this()
        {
            this.ModelId = modelIdentifier;
        }
        /// <summary>
        /// Attempts to open an existing file and make alterations for the given layout.
        /// </summary>
        public FormBuilder(String file, MountMode mode) : this()
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            this.IsMounted = File.Exists(file);
            _file = file;
            Mode = mode;
            // A missing file is not an error. The builder starts from an empty priroRo, does not
            // count as mounted, and Dispose writes the file.
            if (File.Exists(_file))
            {
                byte[] data = File.ReadAllBytes(file);

                var priroRo = DOM.priroRo.BinaryDeserialize(data);
                this.Document = priroRo;
            }

            if (Mode == MountMode.Read)
                this.ModelId = ModelIdentifier.Auto;
        }

        /// <summary>
        /// Attempts to open an existing file and make alterations for the given layout.
        /// </summary>
        public FormBuilder(String file) : this(file, MountMode.ReadWrite)
        {
        }
        public FormBuilder(priroRo form) : this(form, MountMode.ReadWrite)
        {
        }
        /// <summary>
        /// No file path is kept, so Dispose does not save a builder made from an priroRo.
        /// </summary>
        public FormBuilder(priroRo form, MountMode mode) : this()
        {
            if (form == null) throw new ArgumentNullException(nameof(form));
            this.Document = form;
            this.IsMounted = true;
            this.Mode = mode;
        }
        /// <summary>
        /// Creates eDocument from url. Defaults to ReadWrite file access mode.
        /// </summary>
        public FormBuilder(Uri url) : this()
        {
            // Download or JSON parse failures propagate from the constructor. No file path is
            // kept, so Dispose does not save the result.
            using (WebClient client = new WebClient())
            {
                string data = client.DownloadString(url);

                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(data);

                var priroRo = DOM.priroRo.JsonDeserialize(json);
                this.Document = priroRo;
                this.IsMounted = true;
                this.Mode = MountMode.ReadWrite;
            }
        }
        /// <summary>
        /// Hands the builder out while it is being constructed, e.g. inside a using header.
        /// </summary>
        public FormBuilder(out FormBuilder formBuilder) : this()
        {
            formBuilder = this;
        }

        public IPropertyLayerManager PropertyLayerManager { get; private set; }

        internal Panel CurrentPanel { get; set; }

        internal Stack<Panel> PanelStack { get; }

        internal Section CurrentPage { get; set; }

        /// <summary>
        /// While a data grid is open, fields go into it instead of the current page.
        /// </summary>
        internal IFieldContainer CurrentContainer => (IFieldContainer)CurrentDataGrid ?? CurrentPage;

        internal IChoiceControl CurrentChoice { get; set; }

        internal Field CurrentField { get; set; }

        /// <summary>
        /// Returns the latest mounted eDocument
        /// </summary>
        public priroRo Document { get; }

        internal DOM.Path CurrentPath { get; set; }

        public bool UseFieldNameAsFieldId { get; set; }

        internal DataGrid CurrentDataGrid { get; set; }

        /// <summary>
        /// Gets or sets the starting tab index (default 1). Each new field you Add will automatically be assigned TabIndex++
        /// </summary>
        public Int32 TabIndex { get; set; }
        public IList<Section> Pages { get; }

        public ICoreModel Model { get; set; }

        /// <summary>
        /// Keyed by the name passed to MountField; used only to reject duplicate names.
        /// </summary>
        internal Dictionary<String, INameable> AddedInputFields { get; }
        internal bool IsMounted { get; }

        internal ModelIdentifier ModelId { get; }

        /// <summary>
        /// Each PageGroup you create will wrap multiple pages to create a new scrollable area.
        /// Can't create a new page graph if you're already in one.
        /// </summary>
        public SectionGroup CurrentSectionGroup { get; set; }
        internal Int32 GridCounter { get; set; }

        public void Dispose()
        {
            // Saves back to the constructor's file path, overwriting it, whenever one was given.
            if (!string.IsNullOrEmpty(_file))
                Save(_file);
        }

        public IFormContext Form(String name, String caption)
        {
            Log.DebugFormat("Created form '{0}'", name);

            // A mounted document keeps its existing root path, name and caption. Only a fresh
            // document registers RootPath at index 0. A null name or caption leaves the current
            // value.
            if (!this.IsMounted)
            {
                Document.PathList.Add(Document.RootPath);

                Document.RootPath.PathLocation.PathIndex = 0;

                if (name != null)
                    Document.Name = name;

                if (caption != null)
                    Document.Caption = caption;
            }

            // Set on every call; PageGroup and section building rely on CurrentPath existing.
            CurrentPath = Document.RootPath;
            CurrentPath.ParentEDocument = Document;

            return new FormContext(this);
        }

        public IFormContext Form(String name)
        {
            // Passes an empty caption rather than null, so a fresh document's caption is set to
            // empty.
            return Form(name, String.Empty);
        }

        public IFormContext Form(out priroRo form)
        {
            IFormContext ctx = Form();

            form = Document;

            return ctx;
        }

        public IFormContext Form()
        {
            // Mounted documents pass nulls; unmounted ones fall back to the name "form".
            if (this.IsMounted)
                return Form(null, null);
            else
                return Form("form", String.Empty);
        }

        public void Save(String path)
        {
            if (Document == null) throw new InvalidOperationException("No document exists. Invoke Form() to start building the document.");

            byte[] data = Document.BinarySerialize();

            // Overwrites any existing file at path.
            File.WriteAllBytes(path, data);
        }

        internal void MountField<T>(T field, String name) where T : Field, INameable
        {
            if (field == null) throw new ArgumentNullException(nameof(field));

            // Unmounted builders in Auto mode skip registration entirely, so duplicate names are
            // only detected when mounted or in FieldName mode.
            if (IsMounted == false && ModelId != ModelIdentifier.FieldName)
                return;

            if (AddedInputFields.ContainsKey(name))
                throw new ArgumentException("InputField with name '" + field.Name + "' already added. Each added InputField must have a unique name.", nameof(name));

            AddedInputFields[name] = field;

            // Id and InnerGuid both become the name, which is why names must be unique.
            if (ModelId == ModelIdentifier.FieldName)
            {
                field.Id = name;
                field.InnerGuid = name;
            }
        }
        /// <summary>
        /// Returns the Document in its latest changed state
        /// </summary>
        public static implicit operator priroRo(FormBuilder builder) => builder.Document;

        public static implicit operator eDocumentIterator(FormBuilder builder) => new eDocumentIterator(builder.Document);
        /// <summary>
        /// Pops the current panel and restores the enclosing one. An extra End on an empty stack
        /// only clears CurrentPanel and does not throw.
        /// </summary>
        internal void EndPanel()
        {
            if (PanelStack.Count != 0)
            {
                var popped = PanelStack.Pop();

                if (PanelStack.Count != 0)
                    CurrentPanel = PanelStack.Peek();
                else
                    CurrentPanel = null;
            }
            else
                CurrentPanel = null;
        }

        /// <summary>
        /// Only one group may be open at a time, and CurrentSectionGroup must be cleared before
        /// another starts. Form() must have run first so that CurrentPath is set.
        /// </summary>
        internal void PageGroup(out SectionGroup group)
        {
            if (CurrentSectionGroup != null)
                throw new Exception("Cannot create PageGroup. You are already in group " + CurrentSectionGroup.Caption);

            group = new SectionGroup();
            CurrentSectionGroup = group;

            CurrentPath.AddSection(CurrentSectionGroup);
        }

        public ResourceScope CreateResource(String culture)
        {
            if (culture == null) throw new ArgumentNullException(nameof(culture));

            return new ResourceScope(this, culture);
        }

        public LayerBuilder SetLayer(String layerName)
        {
            // Whitespace-only names are rejected as well as null and empty.
            if (String.IsNullOrWhiteSpace(layerName)) throw new ArgumentNullException(nameof(layerName));

            return new LayerBuilder(this, layerName);
        }
    }
}
