using System.Xml.XPath;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Common.Logging;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents an organizational number text box.
    /// </summary>
    internal class OrganizationalNumberBox : DeepStrictTextBox {

        /// <summary>
        /// Only holds the integration object assigned from outside; this class does not use it
        /// itself.
        /// </summary>
        private eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration enhetsregisteretIntegration;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationalNumberBox"/> class.
        /// </summary>
        /// <param name="viewerModel">The viewer model.</param>
        public OrganizationalNumberBox( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
        }

        /// <summary>The logger instance.</summary>
        private static readonly ILog log = LogManager.GetLogger( typeof( OrganizationalNumberBox ).FullName );

        /// <summary>
        /// Gets or sets the Enhetsregisteret integration.
        /// </summary>
        /// <value>The Enhetsregisteret integration.</value>
        public eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration EnhetsregisteretIntegration {
            get { return enhetsregisteretIntegration; }
            set { this.enhetsregisteretIntegration = value; }
        }

    }

}
