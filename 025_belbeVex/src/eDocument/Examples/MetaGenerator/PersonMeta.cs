using System;
using System.Xml;
using eDocument.Core;

namespace eDocument.Examples.MetaGenerator
{
    /// <summary>
    /// This file describes an example for creating a metadata provider class.
    /// It is often a good idea to create such a class when you have schemas that need
    /// late initialization (i.e. you don't know which schema to select a priori). This
    /// would basically be the case for any dynamic schema in belbeVex, and any <see cref="DynamicSchema"/>
    /// basically wants you to specify a meta generator.
    /// </summary>
    [Serializable()]
    public class PersonMeta : eDocument.Core.MetaGenerator
    {
        /// <summary>
        /// The context is not read, so every call adds the same single firstname element.
        /// </summary>
        public override void GenerateXml(Context context)
        {
            //In your implementation, you would most likely want to look at the context parameter,
            //and based on this generate neccessary metadata.

            XmlElement element = CreateElement("firstname");
            element.InnerText = "John";
            AddElement(element);
        }

        /// <summary>
        /// No schema content is produced for the generated metadata.
        /// </summary>
        public override void GenerateXsd()
        {
        }
    }
}
