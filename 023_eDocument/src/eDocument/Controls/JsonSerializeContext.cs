using System;
using System.Collections;
using System.Collections.Generic;
using eDocument.Core.Model;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using eDocument.Core;
using eDocument.Core.Actions;

namespace eDocument.Controls
{
    /// <summary>
    /// Context for document serialization.
    /// </summary>
    public class JsonSerializeContext
    {
        /// <summary>
        /// A condition paired with the section it belongs to, collected while serializing.
        /// </summary>
        internal class ConditionInfo
        {
            public string Type { get; set; }
            public ICondition Condition;
            public Section ParentSection;
        }

        /// <summary>
        /// Gets or sets the form.
        /// </summary>
        /// <value>The form.</value>
        public priroRo Form { get; set; }

        /// <summary>
        /// Gets or sets the values.
        /// </summary>
        /// <value>The values.</value>
        public Values Values { get; set; }

        public ICoreModel Model { get; set; }

        /// <summary>
        /// Gets or sets the serialization mode.
        /// </summary>
        public Mode? SerializationMode { get; set; }

        /// <summary>
        /// Collections are filled during serialization and read afterwards, so one context should
        /// serve one serialization run.
        /// </summary>
        internal ICollection<ConditionInfo> Conditions { get; private set; }

        public ICollection<IExecutable> Prefills { get; private set; }
        public ICollection<Calculation.Calculation> Calculations { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether to sort the field options.
        /// </summary>
        /// <value><c>true</c> if no sort; otherwise, <c>false</c>.</value>
        public bool NoSort { get; set; }
        public IConsumer Consumer { get; set; }
        public bool HasResources { get; set; }

        /// <summary>
        /// Gets new <see cref="JsonSerializeContext"/> for designer serialization.
        /// </summary>
        public static JsonSerializeContext Designer
        {
            get
            {
                return new JsonSerializeContext()
                {
                    SerializationMode = Mode.Designer
                };
            }
        }

        /// <summary>
        /// Gets new <see cref="JsonSerializeContext"/> for viewer serialization.
        /// </summary>
        public static JsonSerializeContext Viewer
        {
            get
            {
                return new JsonSerializeContext()
                {
                    SerializationMode = Mode.Viewer
                };
            }
        }

        /// <summary>
        /// Defines serialization modes.
        /// </summary>
        [Flags]
        public enum Mode
        {
            Designer = 1,
            Viewer = 2,
            // The names the server's template and preview handlers give the viewer's form.
            Lite = Viewer,
            Preview = Viewer
        }

        /// <summary>
        /// Source file type. Important for meta control.
        /// </summary>
        public SourceFileType SourceFileType { get; set; }

        public ICollection<Controls.Validators.BaseValidator> Validations { get; set; }

        internal Dictionary<Section, JObject> JsonSections { get; } = new Dictionary<Section, JObject>();

        public JsonSerializeContext()
        {
            this.Conditions = new List<ConditionInfo>();
            this.Calculations = new List<eDocument.Controls.Calculation.Calculation>();
            this.Prefills = new List<IExecutable>();
            this.Validations = new List<Controls.Validators.BaseValidator>();
        }

        /// <summary>
        /// Returns null for a section that has not been serialized yet in this context.
        /// </summary>
        public JObject GetJsonSection(Section section)
        {
            if (!JsonSections.ContainsKey(section))
                return null;

            return JsonSections[section];

        }
    }
}
