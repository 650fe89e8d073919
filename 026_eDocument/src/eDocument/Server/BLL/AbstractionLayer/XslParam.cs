/*
 * One stylesheet parameter as GetXslParamsHandler reads it: name, caption, default text, stored
 * Value, and the optional type, description, required, regex, hidden and choice-list attributes.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    public class XslParam
    {
        public Option[] Options { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public string DefaultValue { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public bool Required { get; set; }
        public string RegEx { get; set; }
        public bool Hidden { get; set; }

        public XslParam()
        {
        }

        public XslParam(string name, string defaultValue, string value)
        {
            Name = name;
            DefaultValue = defaultValue;
            Value = value;
        }

        /// <summary>
        /// One choice from a parameter's options attribute; Value equals Name when the attribute
        /// gave no value.
        /// </summary>
        public class Option
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public Option()
            {
            }

            internal Option(string name, string value)
            {
                Name = name;
                Value = value;
            }
        }
    }
}
