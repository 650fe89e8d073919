namespace eDocument.Viewer.Host
{
    using System;
    using System.IO;

    using HandlebarsDotNet;

    /// <summary>
    /// Repository with <see cref="Handlebars"/> view(s) embedded in this assembly.
    /// </summary>
    public class ViewRepository
    {
        #region Constants and Fields

        /// <summary>
        /// Compiled template.
        /// </summary>
        private readonly HandlebarsTemplate<object, object> _template;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewRepository" /> class.
        /// </summary>
        public ViewRepository()
        {
            // Name is the default namespace plus the folder path; renaming the folder or namespace
            // breaks this lookup.
            var resourceName = "eDocument.Viewer.Host.Views.Index.html";

            // GetManifestResourceStream returns null when the resource is missing, and the
            // StreamReader constructor then throws ArgumentNullException.
            using (var resourceStream = GetType().Assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(resourceStream))
            {
                var template = reader.ReadToEnd();
                // Compiled once and reused for every render, so rendering does not reparse the
                // template.
                this._template = Handlebars.Compile(template);
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Renders the instance with specified data.
        /// </summary>
        /// <param name="data">
        /// The view context.
        /// </param>
        /// <returns>
        /// Rendered view.
        /// </returns>
        public object Render(object data)
        {
            // Data is bound to the template context; passing null as the second argument supplies
            // no extra data.
            return this._template(data, null);
        }

        #endregion
    }
}
