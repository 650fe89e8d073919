using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;
using System;
using System.Web;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// This class provides data for authorize event.
    /// </summary>
    public class AuthorizeEventArgs : EventArgs
    {
        /// <summary>
        /// Resume user is the user who created the eDocument and saved it and it was abandoned.
        /// </summary>
        /// <value>The resume user.</value>
        public string ResumeUser { get; private set; }
        /// <summary>
        /// Submit user is the user who created the eDocument and submit it.
        /// </summary>
        /// <value>The submit user.</value>
        public string SubmitUser { get; private set; }
        /// <summary>
        /// Accessing endpoint is the endpoint that is authorizing the user to access.
        /// </summary>
        /// <value>The name of the current endpoint.</value>
        public string CurrentEndpointName { get; private set; }
        /// <summary>
        /// Current status is the current status of the e-Document. It is applicable if the authorize event is triggered during resume abandonded documents. 
        /// </summary>
        /// <value>The name of the current status.</value>
        public string CurrentStatusName { get; private set; }
        /// <summary>
        /// This property indicates if the currentEDocument user is authorized to proceed. If the e-Document's useredirect parameter is set to false, setting this to true will progress the e-Document Iterator to next screen/section.
        /// </summary>
        /// <value>null if undefined, true if authorized, false if not authorized</value>
        public bool? IsAuthorized { get; set; }
        /// <summary>
        /// This is a text field that can instruct the end user why their request to continue the e-Document submission is being denied.
        /// </summary>
        /// <value>The not authorized message.</value>
        public string NotAuthorizedMessage { get; set; }

        /// <summary>
        /// The reference number of the e-document.
        /// </summary>
        public string ReferenceNumber { get; private set; }

        /// <summary>
        /// The authorization type. It could be "submitter", "approval", "claim" or null.
        /// </summary>
        public string AuthorizationType { get; private set; }

        /// <summary>
        /// The DOM Node of the current e-document.
        /// </summary>
        public priroRo Document { get; private set; }

        /// <summary>
        /// The CoreModel of the currentl eDocument
        /// </summary>
        public ICoreModel CoreModel { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizeEventArgs"/> class.
        /// </summary>
        /// <param name="resumeUser">The resume user.</param>
        /// <param name="submitUser">The submit user.</param>
        /// <param name="currentEndpointName">Current name of the endpoint.</param>
        /// <param name="currentStatusName">Name of the current status.</param>
        /// <param name="referenceNumber">The reference number.</param>
        /// <param name="authorizationtype">Type of the authorization.</param>
        /// <param name="document">The document.</param>
        /// <param name="model">The model.</param>
        internal AuthorizeEventArgs(string resumeUser, string submitUser, string currentEndpointName, string currentStatusName, string referenceNumber, string authorizationtype, priroRo document, ICoreModel model)
        {
            // Every value except IsAuthorized and NotAuthorizedMessage is fixed at construction.
            // Handlers report their decision only through those two settable properties.
            this.ResumeUser = resumeUser;
            this.SubmitUser = submitUser;
            this.CurrentEndpointName = currentEndpointName;
            this.CurrentStatusName = currentStatusName;
            this.ReferenceNumber = referenceNumber;
            this.AuthorizationType = authorizationtype;
            this.Document = document;
            this.CoreModel = model;
        }
    }
}
