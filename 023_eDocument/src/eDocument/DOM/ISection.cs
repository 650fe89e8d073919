using System.Collections;
using System.Xml;
using System.Xml.Schema;

namespace eDocument.DOM
{
    /// <summary>
    ///     ISection interface.
    /// </summary>
    public interface ISection
    {
        #region Public Properties

        /// <summary>
        ///     Gets or sets the hashtable.
        /// </summary>
        /// <value>
        ///     The hashtable.
        /// </value>
        Hashtable Hashtable { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether this <see cref="ISection" /> is visited.
        /// </summary>
        /// <value>
        ///     <c>true</c> if visited; otherwise, <c>false</c>.
        /// </value>
        bool Visited { get; set; }

        /// <summary>
        ///     Gets or sets the index of the location.
        /// </summary>
        /// <value>
        ///     The index of the location.
        /// </value>
        int LocationIndex { get; set; }

        /// <summary>
        ///     Gets or sets the explanation.
        /// </summary>
        /// <value>
        ///     The explanation.
        /// </value>
        string Explanation { get; set; }

        /// <summary>
        ///     Gets a value indicating whether this instance has sub path.
        /// </summary>
        bool HasSubPaths { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance has sub path.
        /// </summary>
        bool HasSelectedSubPath { get; set; }

        /// <summary>
        ///     Gets the sub paths.
        /// </summary>
        ArrayList SubPaths { get; }

        /// <summary>
        /// Gets or sets a list of <see cref="ConditionCollection"/>'s
        /// </summary>
        ArrayList ConditionCollections { get; set; }

        /// <summary>
        /// Gets or sets a <see cref="FieldCollection"/>
        /// </summary>
        FieldCollection Fields { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>
        ///     The name.
        /// </value>
        string Name { get; set; }

        /// <summary>
        ///     Gets or sets the path text.
        /// </summary>
        /// <value>
        ///     The path text.
        /// </value>
        string Caption { get; set; }

        /// <summary>
        /// Gets or sets the parent path.
        /// </summary>
        Path Parent { get; set; }

        /// <summary>
        /// Gets or sets the Help Text
        /// </summary>
        string HelpText { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        int Height { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Return XmlElement with data
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        XmlElement GetXMLData(XmlDocument xml);

        /// <summary>
        /// Gets XSD Defintion for path.
        /// </summary>
        /// <returns></returns>
        XmlSchemaElement GetXSDefinition();

        #endregion
    }
}
