/*
 * Hosts a paged document form inside an ASP.NET page. It reads the query string to choose between
 * a new, resumed, previewed or copied instance, builds a ViewerContext through
 * ViewerContextFactory, and turns navigator button clicks into moves, saves, submits and aborts.
 * Most per-user state lives in session keys, so it survives postbacks, and ResetFromEventMethod
 * wipes it when the user leaves or an error occurs. Companion controls attach through property
 * setters that link them back to this model and wire their events. Each request enters through
 * CreateChildControls; saves and submits call the viewer web service, and failures flow through
 * RaiseError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using Brevity;
using Common.Logging;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.ResponseGen.Pdf;
using eDocument.Core.Services;
using eDocument.DOM;
using eDocument.Viewer.Common;
using eDocument.Viewer.Controls;
using eDocument.Viewer.Controls.Validators;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Resources;
using eDocument.Viewer.Services;
using eDocument.Viewer.Util;
using SubscriptionContext=eDocument.Viewer.Services.SubscriptionContext;
using Section = eDocument.Viewer.Controls.Section;
using ValidatorCollection = eDocument.Viewer.Controls.Validators.ValidatorCollection;
using BaseValidator = eDocument.Viewer.Controls.Validators.BaseValidator;
using ReadMore = eDocument.Viewer.Controls.ReadMore;

namespace eDocument.Viewer.Model
{
    /// <summary>
    /// Main class for rendering the viewer.
    /// </summary>
    public sealed class ViewerModel : WebControl, INamingContainer
    {
        #region Events

        /// <summary>
        /// This event will be raised when an exception occurs in the Viewer. The consumer should register for this
        /// event and handle it appropriately, e.g. by redirecting to a page or saving the user's data. If the 
        /// consumer chooses not to register for this event, the exception that causes the event will be thrown.
        /// </summary>
        [Category("eDocument")]
        [Description("This event will be raised when an exception occurs in the Viewer. The consumer should register for this event and handle it appropriately, e.g. by redirecting to a page or saving the user's data. If the consumer chooses not to register for this event, the exception that causes the event will be thrown.")]
        public event EventHandler<ViewerErrorEventArgs> Error;

        /// <summary>
        /// This event will be raised after the user has saved and clicked "Save & exit".
        /// The consumer should register for this event and post the user back to his own site.
        /// </summary>
        [Category("eDocument")]
        public event EventHandler<ViewerEventArgs> Saved;

        /// <summary>
        /// This event will be raised when the end user clicks the save button without being logged into 
        /// the ViewerModel. The consumer will receive an eventargument that enables delayed saving of the
        /// eDocument instance in the ViewerModel.
        /// </summary>
        [Category("eDocument")]
        [Description("This event will be raised when the end user clicks the save button without being logged into the ViewerModel. The consumer will receive an eventargument that enables delayed saving of the eDocument instance in the ViewerModel.")]
        public event EventHandler<DelayedSaveEventArgs> DelayedSave;

        /// <summary>
        /// This event will be raised after the user clicks the submit button. The consumer should register for this
        /// event and post the user back to his own site.
        /// </summary>
        [Category("eDocument")]
        public event EventHandler<SubmittingEventArgs> Submitting;

        /// <summary>
        /// Will be raised after the user has submitted the document.
        /// </summary>
        [Category("eDocument")]
        public event EventHandler<SubmittedEventArgs> Submitted;

        /// <summary>
        /// Raised after the user clicks and confirms an abort.
        /// </summary>
        [Category("eDocument")]
        [Description("Raised after the user clicks and confirms an abort.")]
        public event EventHandler<ViewerEventArgs> Aborted;

        /// <summary>
        /// Raised when a resume is requested, and no user is logged into the viewermodel.
        /// </summary>
        [Category("eDocument")]
        [Description("Raised when a resume is requested, and no user is logged into the viewermodel.")]
        public event EventHandler<ViewerEventArgs> ResumeAuthenticationRequired;

        /// <summary>
        /// Raised when a resume is requested, and the appropriate user is not logged into the viewermodel.
        /// </summary>
        [Category("eDocument")]
        [Description("Raised when a resume is requested, and the appropriate user is not logged into the viewermodel.")]
        public event EventHandler<AuthorizeEventArgs> AuthorizationRequired;

        /// <summary>
        /// Raised when the UI culture is changed. The UI culture could be changed by the user (by selecting
        /// an available culture from the CultureList), or it could be automatically changed by the Viewer because the
        /// PreferredCulture was not supported. Subscribe to this event to get notified of when the culture changes,
        /// so that you can update your texts to the appropriate culture.
        /// </summary>
        [Category("eDocument")]
        [Description("Raised when the UI culture is changed. The UI culture could be changed by the user (by selecting an available culture from the CultureList), or it could be automatically changed by the Viewer because the PreferredCulture was not supported. Subscribe to this event to get notified of when the culture changes, so that you can update your texts to the appropriate culture.")]
        public event EventHandler<SelectedCultureChangedArgs> EffectiveUICultureChanged;

        /// <summary>
        /// Raised when the device is changed. This happens when you have indicated
        /// a preferred device in ViewerModel.PreferredDevice and a template was returned
        /// that did not support that device.
        /// </summary>
        [Category("eDocument")]
        [Description("Raised when the device is changed. This happens when you have indicated a preferred device in ViewerModel.PreferredDevice and a template was returned that did not support that device.")]
        public event EventHandler<DeviceChangedEventArgs> EffectiveDeviceChanged;

        /// <summary>
        /// Raised by OnInitialized at the end of InitializeModel, after the context has been built
        /// and the companion controls refreshed. It is skipped when an error was registered during
        /// that initialization.
        /// </summary>
        [Category("eDocument")]
        [Description("This event will be raised immidiately afer the viewer has initialized a new instance or resumed an existing instance. The ViewerContext is available.")]
        public event EventHandler<EventArgs> Initialized;

        /// <summary>
        /// Raised through OnHigherSecurityLevelRequired, which is handed to ViewerContextFactory as
        /// a callback. Session state is reset before it fires, and with no subscriber that method
        /// throws instead of raising it.
        /// </summary>
        public event EventHandler<RequiresHigherSecurityLevelArgs> HigherSecurityLevelRequired;

        internal event EventHandler<ViewerEventArgs> ViewerModelChanged;

        /// <summary>
        /// Re-raised by Section_SelectedPathChanged whenever the section reports a new path.
        /// PerformDocumentMapSectionEventWireup subscribes the document map's handler here, so the
        /// map follows the section without a direct link between the two controls.
        /// </summary>
        internal event EventHandler<ViewerEventArgs> SelectedPathChanged;

        /// <summary>
        /// Raised at the start of every move. The move handlers pass null, so subscribers must
        /// accept null arguments. OnMoving stores the IsMoving flag in session before any
        /// subscriber runs.
        /// </summary>
        internal event EventHandler<ViewerMoveEventArgs> Moving;

        /// <summary>
        /// Raised at the end of every move, after the section and buttons show the new location and
        /// after the optional auto-save in OnMoved. The arguments are null, as for Moving.
        /// </summary>
        internal event EventHandler<ViewerMoveEventArgs> Moved;
        #endregion

        #region Events-METHODS
        /// <summary>
        /// Returns the session-backed state to a fresh start. ViewerMode Undefined and an empty
        /// CurrentUrl make the next DiscoverUrlChange initialize again, and IsInitialized false
        /// makes EnsureViewerContext build a new context. The user name and namespace are cleared
        /// through their setters, so the context's submit user is cleared too and IsUserLoggedIn
        /// turns false. isLeaving is an instance field, so it stops CreateChildControls only on
        /// this control. The core model entry in session, which ViewerPropertyLayerManager reads,
        /// is cleared as well.
        /// </summary>
        private void ResetFromEventMethod()
        {
            log.Debug("ResetFromEventMethod() start");
            // Clearing both summary-page flags means a restarted document opens on a section page
            // rather than on the summary.
            ViewerContext.IsShowingSummaryPage = false;
            ViewerContext.HasVisitedSummaryPage = false;
            IsInitialized = false;
            ViewerMode = ViewerMode.Undefined;
            isLeaving = true;
            IsMoving = false;
            IsSubmitting = false;
            IsSaving = false;
            CurrentUrl = null;
            SubmitUserUsername = null;
            SubmitUserNamespace = null;
            SecurityLevel = null;
            ConfigurationSectionName = null;

            //make sure coremodel is reset even in case of Session[] is not removed
            HttpContext.Current.Session["____coremodel"] = null;
            log.Debug("ResetFromEventMethod() end");
        }

        /// <summary>
        /// Forwards the section's path change to the internal SelectedPathChanged event.
        /// PerformDocumentMapSectionEventWireup subscribes the document map to that event.
        /// </summary>
        private void OnSelectedPathChanged(ViewerEventArgs e)
        {
            if (SelectedPathChanged != null)
            {
                SelectedPathChanged(this, e);
            }
        }

        private void OnViewerModelChanged(ViewerEventArgs e)
        {
            if (ViewerModelChanged != null)
            {
                ViewerModelChanged(this, e);
            }
        }

        /// <summary>
        /// Called first by every move handler. IsMoving is stored in session before the Moving
        /// subscribers run, so they can see that a move is under way.
        /// </summary>
        private void OnMoving(ViewerMoveEventArgs e)
        {
            IsMoving = true;
            if (Moving != null)
            {
                Moving(this, e);
            }
        }

        /// <summary>
        /// Runs last in every move, once the iterator, section and buttons are on the new location.
        /// The page-wide DataBind runs before IsMoving is cleared and before the auto-save.
        /// </summary>
        private void OnMoved(ViewerMoveEventArgs e)
        {
            //the controls whose data has been saved need to rebind to correctly display the data
            //this is the case for tableless radiobuttonlist
            Page.DataBind();
            IsMoving = false;
            // The auto-save sends only changes. PerformSave itself skips the service call unless a
            // user is logged in and the core model is dirty. In Preview mode no save is attempted.
            if (PerformSaveWhenMoving && !(this.ViewerMode == ViewerMode.Preview))
            {
                PerformSave(true);
            }

            if (Moved != null)
            {
                Moved(this, e);
            }
        }

        /// <summary>
        /// Handed to ViewerContextFactory.Create as a callback, so the factory decides when to
        /// report that the culture in use differs from the preferred one. With no subscriber
        /// nothing happens.
        /// </summary>
        internal void OnEffectiveUICultureChanged(SelectedCultureChangedArgs e)
        {
            if (EffectiveUICultureChanged != null)
                EffectiveUICultureChanged(this, e);
        }

        /// <summary>
        /// Handed to ViewerContextFactory.Create as a callback, like the culture one. It fires when
        /// the factory reports a device other than PreferredDevice and is ignored when nobody
        /// subscribed.
        /// </summary>
        internal void OnEffectiveDeviceChanged(DeviceChangedEventArgs e)
        {
            if (EffectiveDeviceChanged != null)
                EffectiveDeviceChanged(this, e);
        }

        /// <summary>
        /// Called by PerformSubmit before the model XML is taken, so security info that a handler
        /// adds to the arguments is written into the model and submitted. Unlike Submitted, having
        /// no subscriber is allowed here.
        /// </summary>
        private void OnSubmitting(SubmittingEventArgs e)
        {
            if (Submitting != null)
            {
                Submitting(this, e);
            }
        }

        /// <summary>
        /// Resets session state before the consumer sees the error, so a handler that redirects
        /// leaves a viewer that starts over on the next request. Exceptions thrown by the handler
        /// are logged and swallowed, including the ThreadAbortException raised by
        /// Response.Redirect(url). With no handler the error becomes an ApplicationException whose
        /// message ends with the code; for example, message "Bad input" and code "35" give "Bad
        /// input [ERR=35]". When ErrorInformation is null and nobody subscribed, nothing is thrown.
        /// </summary>
        private void OnError(ViewerErrorEventArgs e)
        {
            log.Debug("OnError start");

            ResetFromEventMethod();

            if (Error != null)
            {
                log.Debug("Consumer has registered for the error event. Raising error event.");
                try
                {
                    Error(this, e);
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    log.Error("Registered eventhandler for the Error event is performing a Response.Redirect that is ending the response. Use the overloaded Response.Redirect(url, false) to avoid this exception: " + ex.Message, ex);
                }
                catch (Exception ex)
                {
                    log.Error("Registered eventhandler for the Error event caused an exception: " + ex.Message, ex);
                }
            }
            else
            {
                log.Debug("Consumer has NOT registered for the error event. Re-throwing exception.");
                if (e.ErrorInformation != null)
                {
                    throw new ApplicationException(string.Format(e.ErrorInformation.Message + " [ERR={0}]", e.ErrorInformation.ErrorCode));
                }
            }

            log.Debug("OnError end");
        }

        /// <summary>
        /// This method is raised after the user has clicked and confirmed the Abort button.
        /// </summary>
        private void OnAborted(ViewerEventArgs e)
        {
            // The save must come before the reset. ResetFromEventMethod clears the user name,
            // after which IsUserLoggedIn is false and PerformSave would do nothing.
            if (PerformSaveWhenAborting)
            {
                PerformSave(true);
            }

            ResetFromEventMethod();

            if (Aborted != null)
            {
                Aborted(this, e);
            }
            else
            {
                // RegisterException marks the error, tries a change-only save for a logged-in user
                // and resets state before the exception below is thrown. The consumer therefore
                // gets an exception rather than an abort with no handler.
                RegisterException();
                throw new Exception("No eventhandler registered for ViewerModel.Aborted event.");
            }
        }

        /// <summary>
        /// This method is raised after the user has clicked "Save & exit".
        /// </summary>
        private void OnAfterSaveAndExit(ViewerEventArgs e)
        {
            // The save already happened in SaveAndExitButtonClick, which calls this only after
            // that save succeeded. State is reset before the event, and a Saved subscriber is
            // required; otherwise RegisterException runs and the exception below is thrown.
            ResetFromEventMethod();
            
            if (Saved != null)
            {
                Saved(this, e);
            }
            else
            {
                RegisterException();
                throw new Exception("No eventhandler registered for ViewerModel.Saved event.");
            }
        }

        /// <summary>
        /// Called instead of saving when delayed saving is on and nobody is logged in. Unlike the
        /// other exit events it does not call ResetFromEventMethod, so the session mode, URL and
        /// initialized flag stay in place after the event. The arguments carry CurrentUrl, and a
        /// DelayedSave subscriber is required.
        /// </summary>
        private void OnDelayedSave(DelayedSaveEventArgs e)
        {
            if (DelayedSave != null)
            {
                DelayedSave(this, e);
            }
            else
            {
                RegisterException();
                throw new Exception("No eventhandler registered for ViewerModel.DelayedSave event.");
            }
        }

        /// <summary>
        /// This method is raised after the user has clicked "Submit" button.
        /// </summary>
        private void OnSubmitted(SubmittedEventArgs e)
        {
            // State is reset before Submitted fires. Everything the handler gets, such as the
            // receipt, reference number and model XML, was already placed in the arguments by
            // SubmitButtonClick.
            ResetFromEventMethod();
            
            if (Submitted != null)
            {
                Submitted(this, e);
            }
            else
            {
                RegisterException();
                throw new Exception("No eventhandler registered for ViewerModel.Submitted event.");
            }
        }

        /// <summary>
        /// Given to ViewerContextFactory as a callback. It resets session state, then raises the
        /// event or, with no subscriber, throws. Whenever it returns, the value is false.
        /// </summary>
        private bool OnHigherSecurityLevelRequired(RequiresHigherSecurityLevelArgs args)
        {
            ResetFromEventMethod();

            if (HigherSecurityLevelRequired != null) HigherSecurityLevelRequired(this, args);
            else throw new Exception("No eventhandler registered for ViewerModel.HigherSecurityLevelRequired and the template/subscription requires a higher securitylevel.");

            return false;
        }
       
        /// <summary>
        /// Given to ViewerContextFactory as the callback for a resume without a logged-in user.
        /// State is reset first. Exceptions from the handler, including the ThreadAbortException of
        /// Response.Redirect(url), are logged and swallowed. Having no subscriber registers the
        /// error and throws.
        /// </summary>
        private void OnResumeAuthenticationRequired(ViewerEventArgs e)
        {
            ResetFromEventMethod();
            if (ResumeAuthenticationRequired != null)
            {
                try
                {
                    ResumeAuthenticationRequired(this, e);
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    log.Error("Registered eventhandler for the ResumeAuthenticationRequired event is performing a Response.Redirect that is ending the response. Use the overloaded Response.Redirect(url, false) to avoid this exception: " + ex.Message, ex);
                }
                catch (Exception ex)
                {
                    log.Error("Registered eventhandler for the ResumeAuthenticationRequired event caused an exception: " + ex.Message, ex);
                }
            }
            else
            {
                RegisterException();
                throw new Exception("No eventhandler registered for ViewerModel.ResumeAuthenticationRequired event.");
            }
        }

        /// <summary>
        /// Authorizes access through a named rule when AuthorizationType is set; otherwise the
        /// consumer's AuthorizationRequired handler is used, and that handler is then required. Any
        /// outcome other than IsAuthorized == true counts as a denial: state is reset and an error
        /// is raised. Example: a handler that leaves IsAuthorized null and sets no message produces
        /// the "(IsAuthorized == null)" text.
        /// </summary>
        private void OnAuthorizationRequired(AuthorizeEventArgs authorizeEventArgs)
        {
            if (!string.IsNullOrEmpty(authorizeEventArgs.AuthorizationType))
            {
                AuthorizeUsingType(authorizeEventArgs);
            }
            else
            {
                if (AuthorizationRequired == null)
                {
                    RegisterException();
                    throw new Exception("No eventhandler registered for ViewerModel.ResumeAuthorizationRequired event.");
                }
                AuthorizationRequired(this, authorizeEventArgs);
            }

            if (!authorizeEventArgs.IsAuthorized.HasValue || !authorizeEventArgs.IsAuthorized.Value)
            {
                ResetFromEventMethod();
                IsSaving = true; //this prevents the normal saveprocess from being run... we dont want to perform save and overwrite the users data

                // The handler's or rule's own message wins. Without one, the generated text says
                // whether IsAuthorized was left null or set to false, and names the reference
                // number from the arguments.
                if (!string.IsNullOrEmpty(authorizeEventArgs.NotAuthorizedMessage))
                {
                    RaiseError(new DefaultErrorInformation(log, authorizeEventArgs.NotAuthorizedMessage));
                }
                else if(!authorizeEventArgs.IsAuthorized.HasValue)
                {
                    RaiseError(new DefaultErrorInformation(log, "User {0} not authorized on instance {1} (IsAuthorized == null).".FormatWith(SubmitUserUsername, authorizeEventArgs.ReferenceNumber)));
                }
                else if (!authorizeEventArgs.IsAuthorized.Value)
                {
                    RaiseError(new DefaultErrorInformation(log, "User {0} not authorized on instance {1} (IsAuthorized == false).".FormatWith(SubmitUserUsername, authorizeEventArgs.ReferenceNumber)));
                }
            }
        }

        /// <summary>
        /// Resolves AuthorizationType with Type.GetType, so it must be a namespace-qualified name
        /// found in the calling assembly or mscorlib, or an assembly-qualified name. The type needs
        /// a public parameterless constructor and must implement IAuthorizationRule; otherwise an
        /// exception naming the type is thrown. The request is copied from the event arguments, and
        /// the rule's result is written back into the same arguments object, which is how
        /// OnAuthorizationRequired reads the outcome.
        /// </summary>
        public static void AuthorizeUsingType(AuthorizeEventArgs authorizeEventArgs)
        {
            Type authType = Type.GetType(authorizeEventArgs.AuthorizationType);
            if (authType == null)
                throw new Exception(string.Format("Cannot find type {0}.", authorizeEventArgs.AuthorizationType));

            IAuthorizationRule authorizationRule = Activator.CreateInstance(authType) as IAuthorizationRule;
            if (authorizationRule == null)
                throw new Exception(string.Format("Cannot create instance of type {0}.", authorizeEventArgs.AuthorizationType));

            var request = new AuthorizeRequest
                {
                    CurrentEndpoint = authorizeEventArgs.CurrentEndpointName,
                    CurrentStatus = authorizeEventArgs.CurrentStatusName,
                    Form = authorizeEventArgs.Document,
                    Model = authorizeEventArgs.CoreModel,
                    ResumeUser = authorizeEventArgs.ResumeUser,
                    Submituser = authorizeEventArgs.SubmitUser
                };
            
            AuthorizeResult result = authorizationRule.Authorize(request);

            authorizeEventArgs.IsAuthorized = result.IsAuthorized;
            authorizeEventArgs.NotAuthorizedMessage = result.Message;
        }

        /// <summary>
        /// Runs at the end of InitializeModel. The page-wide DataBind happens whether or not an
        /// error occurred; only the Initialized event is held back when IsError is set.
        /// </summary>
        private void OnInitialized(EventArgs e)
        {
            Page.DataBind(); //this will make sure that all databound controls like dropdowns (and derivates), radiobuttonlist (and derviates), datagrid get their datasource before rendering

            if (!IsError && Initialized != null)
                Initialized(this, e);
        }
        #endregion

        #region Properties
        /// <summary>
        /// <b>ONLY FOR INTERNAL USE.</b>
        /// </summary>
        [Browsable(false)]
        public bool IgnoreSubmitUser { get; set; }

        /// <summary>
        /// The root name of the resource-file to fetch strings from. For example, the root name
        /// for the resource file named 'MyResource.en-US.resources' is 'MyResource'.
        /// </summary>
        [Obsolete("No longer in use.", true)]
        [Browsable(false)]
        [Category("eDocument")]
        [Description("The root name of the resource-file to fetch strings from. For example, the root name for the resource file named 'MyResource.en-US.resources' is 'MyResource'.")]
        public string ResourceBasename
        {
            get { return _resourceBasename; }
            set { _resourceBasename = value; }
        }
        
        /// <summary>
        /// When unset, the getter returns the thread's CurrentUICulture at the moment of reading,
        /// so it follows the culture of the request thread. EnsureViewerContext passes it to the
        /// factory, and WriteCultureInfo prints it into the page.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("Sets the preferred culture to display the document with. If the given culture is not supported by the document, the document's default culture will be used. " +
                     "If the property is not set, the CurrentUICulture of the current thread will be used.")]
        public CultureInfo PreferredUICulture
        {
            internal get
            {
                if (_preferredUICulture == null)
                {
                    return Thread.CurrentThread.CurrentUICulture;
                }
                return _preferredUICulture;
            }
            set
            {
                _preferredUICulture = value;
            }
        }

        [Browsable(false)]
        public CultureInfo EffectiveUICulture
        {
            // Prefers the culture name stored on the core model and builds a new CultureInfo on
            // each read; a name the CultureInfo constructor does not know makes it throw. Without
            // a request, context, core model or name, it falls back to the thread's
            // CurrentUICulture. The resource-text getters below look up their defaults with this
            // culture.
            get
            {
                if (HttpContext.Current != null && ViewerContext != null && ViewerContext.CoreModel != null && !string.IsNullOrEmpty(ViewerContext.CoreModel.EffectiveUICulture))
                {
                    return new CultureInfo(ViewerContext.CoreModel.EffectiveUICulture);
                }
                return Thread.CurrentThread.CurrentUICulture;
            }
        }

        /// <summary>
        /// The CssClass to apply to fields that have an error.
        /// The default value is 'error'.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("The CssClass to apply to fields that have an error. The default value is 'error'.")]
        public string CssClassError
        {
            get { return _cssClassError; }
            set { _cssClassError = value; }
        }

        /// <summary>
        /// Helper to determine whether the viewermodel is actually a new viewermodel. Yes, actually!
        /// </summary>
        internal bool IsNewViewerModel
        {
            // Set to true by DiscoverUrlChange when the current request started the document over.
            // It is an instance field, so every new control starts with false.
            get { return _isNewViewerModel; }
            private set { _isNewViewerModel = value; }
        }

        /// <summary>
        /// Gets or sets the username of the current user. This will not be persisted untill the document is saved.
        /// If the user is logged in when the AbortButton or SaveAndExitButton is clicked, the user will be passed back to the consumer.
        /// </summary>
        public string SubmitUserUsername
        {
            get { return _submitUserUsername; }
            // Mirrors the value into ViewerContext.SubmitUser, creating that object when needed,
            // because IsUserLoggedIn and the save and submit requests read the context's user, not
            // this field. While ViewerContext is null only the field changes, and
            // EnsureViewerContext later hands the field to the factory. Setting null, as
            // ResetFromEventMethod does, clears the user on the current context.
            set
            {
                var oldUsername = _submitUserUsername;
                _submitUserUsername = value;
                log.DebugFormat("SubmitUsername property set: {0} -> {1}", oldUsername, _submitUserUsername);

                if (ViewerContext != null)
                {
                    if(ViewerContext.SubmitUser != null)
                    {
                        ViewerContext.SubmitUser.Username = value;
                    }
                    else
                    {
                        ViewerContext.SubmitUser = new eDocument.Viewer.Services.SubmitUser();
                        ViewerContext.SubmitUser.Username = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the namespace of the current user. This will not be persisted untill the document is saved.
        /// If the user is logged in when the AbortButton or SaveAndExitButton is clicked, the user will be passed back to the consumer.
        /// </summary>
        public string SubmitUserNamespace
        {
            get { return _submitUserNamespace; }
            // Same mirroring as SubmitUserUsername, for the namespace. Save and submit turn a null
            // namespace into an empty string when they build their requests.
            set
            {
                _submitUserNamespace = value;
                if (ViewerContext != null)
                {
                    if(ViewerContext.SubmitUser != null)
                    {
                        ViewerContext.SubmitUser.Namespace = value;
                    }
                    else
                    {
                        ViewerContext.SubmitUser = new eDocument.Viewer.Services.SubmitUser();
                        ViewerContext.SubmitUser.Namespace = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the security level of the current user logged in to the viewermodel. The value will not be persisted untill the document is saved.
        /// If the user is logged in when the AbortButton or SaveAndExitButton is clicked, the user will be passed back to the consumer.
        /// </summary>
        public int? SecurityLevel { get; set; }

        /// <summary>
        /// Kept in an instance field, not in session. A new control starts without a context until
        /// EnsureViewerContext builds one through the factory or a caller assigns it.
        /// </summary>
        public ViewerContext ViewerContext
        {
            get { return _viewerContext; }
            set { _viewerContext = value; }
        }

        /// <summary>
        /// Created lazily on first use. Every session-backed property below reads and writes
        /// through this wrapper, except ViewerModelID, which uses the HttpContext session directly.
        /// </summary>
        SessionWrapper Session
        {
            get
            {
                if (_session == null)
                {
                    _session = new SessionWrapper();
                }
                return _session;
            }
        }

        /// <summary>
        /// Stored URL-decoded. DiscoverUrlChange only checks it for emptiness, so clearing it
        /// forces a restart; real URL changes are detected through CurrentQuery.
        /// DelayedSaveButtonClick hands the value to the consumer.
        /// </summary>
        internal string CurrentUrl
        {
            get
            {
                object curUrl = Session["_____viewermodel_CurrentUrl"];
                if (curUrl != null)
                {
                    return curUrl.ToString();
                }
                return null;
            }
            set { Session["_____viewermodel_CurrentUrl"] = HttpUtility.UrlDecode(value); }
        }

        /// <summary>
        /// Snapshot of the query string taken when the model was last initialized. It can be null
        /// before the first initialization, but DiscoverUrlChange compares it only after checking
        /// that CurrentUrl is set, and the two are written together.
        /// </summary>
        Dictionary<string, string> CurrentQuery
        {
            get { return Session["______viewermodel_query"] as Dictionary<string, string>; }
            set { Session["______viewermodel_query"] = value; }
        }

        /// <summary>
        /// Indicates wheather the ViewerModel is moving between pages.
        /// </summary>
        [Browsable(false)]
        internal bool IsMoving
        {
            // A session entry that was never written reads as false. IsSubmitting, IsSaving and
            // IsInitialized follow the same pattern.
            get
            {
                object address = Session["___viewermodelismoving"];
                if (address == null)
                {
                    return false;
                }
                return Convert.ToBoolean(address);
            }
            set
            {
                Session["___viewermodelismoving"] = value;
            }
        }

        /// <summary>
        /// Indicates wheather the ViewerModel is submitting the document.
        /// </summary>
        [Browsable(false)]
        internal bool IsSubmitting
        {
            // Set by PerformSubmit just before the service call. The next CreateChildControls
            // consumes it: while it or IsSaving is true, that request clears both flags and skips
            // DiscoverUrlChange, so it keeps the current model.
            get
            {
                object address = Session["___viewermodelissubmitting"];
                if (address == null)
                {
                    return false;
                }
                return Convert.ToBoolean(address);
            }
            set
            {
                Session["___viewermodelissubmitting"] = value;
            }
        }

        /// <summary>
        /// Indicates wheather the ViewerModel is saving the document.
        /// </summary>
        [Browsable(false)]
        internal bool IsSaving
        {
            // Set just before the save service call; PerformSave clears it only when the call
            // succeeds, and ResetFromEventMethod and the next CreateChildControls also clear it.
            // While it is true, RaiseError and RegisterException skip their automatic save, which
            // also keeps a failing save from being repeated by the error path.
            get
            {
                object address = Session["___viewermodelissaving"];
                if (address == null)
                {
                    return false;
                }
                return Convert.ToBoolean(address);
            }
            set
            {
                Session["___viewermodelissaving"] = value;
            }
        }

        [Browsable(false)]
        internal string ViewerModelID
        {
            // The setter ignores null, so a control without an ID leaves the stored value in
            // place. CreateChildControls writes the control's ID each time it gets past its early
            // exits.
            get
            {
                object id = HttpContext.Current.Session["___viewermodelid"];
                if (id == null)
                {
                    return null;
                }

                return (string)id;
            }
            set
            {
                if(value != null)
                {
                    HttpContext.Current.Session["___viewermodelid"] = value;
                }
            }
        }

        [Browsable(false)]
        internal string eDocumentPreviewID
        {
            // Filled by DetermineViewerMode only when the query string selects Preview, and set to
            // null for every other mode it chooses.
            get
            {
                object id = Session["___viewermodeldocumentpreviewid"];
                if (id == null)
                {
                    return null;
                }

                return (string)id;
            }
            set { Session["___viewermodeldocumentpreviewid"] = value; }
        }

        private bool IsInitialized
        {
            // Set to true by InitializeModel only after an error-free context build, and to false
            // by ResetFromEventMethod. While it is false, each EnsureViewerContext call builds a
            // new context.
            get
            {
                object isInitialized = Session["____viewermodelinitialized"];
                if (isInitialized == null)
                {
                    return false;
                }
                return Convert.ToBoolean(isInitialized);
            }
            set
            {
                Session["____viewermodelinitialized"] = value;
            }
        }

        /// <summary>
        /// Backed by an instance field, so the error state lasts only for this control instance.
        /// RaiseError handles the first error and ignores later ones, and CreateChildControls exits
        /// early once the flag is set.
        /// </summary>
        internal bool IsError { get { return isError; } }

        /// <summary>
        /// If set to true, the ViewerModel will automatically save the user's eDocument when the user aborts.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("If set to true, the ViewerModel will automatically save the user's eDocument when the user aborts.")]
        public bool PerformSaveWhenAborting
        {
            get { return performSaveWhenAborting; }
            set
            {
                performSaveWhenAborting = value;
            }
        }

        /// <summary>
        /// If set to true, the ViewerModel will automatically save the user's document when the user is navigating the document.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("If set to true, the ViewerModel will automatically save the user's document when the user is navigating the document.")]
        public bool PerformSaveWhenMoving
        {
            get { return performSaveWhenMoving; }
            set
            {
                performSaveWhenMoving = value;
            }
        }

        /// <summary>
        /// Set this to true if you want the user only to be able to submit a document from the last page in the document or from the summary page if one is
        /// shown. The default value is true.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("Set this to true if you want the user only to be able to submit a document from the last page in the document or from the summary page if one is shown. The default value is true.")]
        public bool RestrictSubmitToLastPage
        {
            get { return restrictSubmitToLastPage; }
            set { restrictSubmitToLastPage = value; }
        }

        [Browsable(false)]
        public MoveDirection MoveDirection
        {
            // Read from session, and Undefined when never written. SummaryButtonClick and
            // SignButtonClick set it to Still, and SummaryPage_SummaryLinkClick sets Forward for
            // its validation pass. ValidationMode reads it to pick the rule set.
            get
            {
                object moveDirection = Session["___viewermodelmovedirection"];
                if (moveDirection == null)
                {
                    return eDocument.DOM.MoveDirection.Undefined;
                }
                return (eDocument.DOM.MoveDirection)moveDirection;
            }
            set
            {
                log.Debug("MoveDirection_set = " + value.ToString());
                Session["___viewermodelmovedirection"] = value;
            }
        }

        /// <summary>
        /// Gets the validators registered in the ViewerModel.
        /// </summary>
        internal ValidatorCollection Validators
        {
            get
            {
                return validators;
            }
        }

        internal ValidationMode ValidationMode
        {
            // Picks the validation rule set for the current move. On the summary page with
            // direction Still, every check is Strict. Forward and Backward use the template's own
            // modes, and any other direction, including Undefined, falls back to Strict. Example:
            // template ForwardValidationMode Mandatory with direction Forward gives DOM Mandatory,
            // while direction Still off the summary page gives Strict. A context with a template
            // is required.
            get
            {
                if (ViewerContext.IsShowingSummaryPage && MoveDirection == MoveDirection.Still)
                {
                    return DOM.ValidationMode.Strict;
                }
                if (MoveDirection == MoveDirection.Forward)
                {
                    return ConvertValidationMode(ViewerContext.Template.ForwardValidationMode);
                }
                if (MoveDirection == MoveDirection.Backward)
                {
                    return ConvertValidationMode(ViewerContext.Template.BackwardValidationMode);
                }
                return DOM.ValidationMode.Strict;
            }
        }

        /// <summary>
        /// Maps the service enum onto the DOM value with the same name. A value not listed here
        /// also becomes Undefined.
        /// </summary>
        private static DOM.ValidationMode ConvertValidationMode(Services.ValidationModes mode)
        {
            if (mode == Services.ValidationModes.Elmer)
                return DOM.ValidationMode.Elmer;
            if (mode == Services.ValidationModes.Mandatory)
                return DOM.ValidationMode.Mandatory;
            if (mode == Services.ValidationModes.None)
                return DOM.ValidationMode.None;
            if (mode == Services.ValidationModes.Strict)
                return DOM.ValidationMode.Strict;
            if (mode == Services.ValidationModes.Undefined)
                return DOM.ValidationMode.Undefined;

            return DOM.ValidationMode.Undefined;
        }

        public ViewerMode ViewerMode
        {
            // Session-backed, and Undefined when never written, which makes DiscoverUrlChange
            // initialize the model. DetermineViewerMode sets it and ResetFromEventMethod clears
            // it.
            get
            {
                object viewerMode = Session["_____edocument.editor.viewermode"];
                if (viewerMode == null)
                {
                    return ViewerMode.Undefined;
                }
                return (ViewerMode) viewerMode;
            }
            internal set
            {
                Session["_____edocument.editor.viewermode"] = value;
            }
        }

        [Browsable(false)]
        internal JavaScriptRepository JavaScriptRepository
        {
            get
            {
                return javaScriptRepository;
            }
        }

        internal bool CanSubmit
        {
            // Decides whether the Submit and Sign buttons may act. With RestrictSubmitToLastPage,
            // the result is true on the last section when the summary page is off, true on the
            // summary page only when every section validates and the terms are accepted, and false
            // elsewhere. Without the restriction, the summary page applies the same check and any
            // other page returns true without validating. Each read on the summary page runs
            // ValidateDocument, which builds every section again.
            get
            {
                bool result = false;
                if (restrictSubmitToLastPage)
                {
                    // Example: five sections, the summary page off, and the iterator on section
                    // five, so CanMoveNext is false: the result is true. With the summary page on,
                    // the same position gives false until the user is on the summary page.
                    if (!ViewerContext.Iterator.CanMoveNext(ViewerContext.CoreModel) && !showSummaryPage)
                    {
                        log.Debug("CanSubmit = true: Submit is restricted to last page. SummaryPage is disabled. Is at last section in document.");
                        result = true;
                    }
                    else if (ViewerContext.IsShowingSummaryPage)
                    {
                        bool documentIsValid = ValidateDocument() && ViewerContext.Iterator.Document.IsTermsAccepted;
                        if (documentIsValid)
                        {
                            log.Debug("CanSubmit = true: Submit is restricted to last page. SummaryPage is enabled. Is on SummaryPage. Document is valid.");
                            result = true;
                        }
                        else
                        {
                            log.Debug("CanSubmit = false: Submit is restricted to last page. SummaryPage is enabled. Is on SummaryPage. Document is NOT valid.");
                            result = false;
                        }
                    }
                    else
                    {
                        log.Debug("CanSubmit = false: Submit is restricted to last page. SummaryPage is enabled. Is NOT on SummaryPage.");
                        result = false;
                    }
                }
                else
                {
                    if (ViewerContext.IsShowingSummaryPage)
                    {
                        bool documentIsValid = ValidateDocument() && ViewerContext.Iterator.Document.IsTermsAccepted;
                        if (documentIsValid)
                        {
                            log.Debug("CanSubmit = false: Submit is NOT restricted to last page. Is on SummaryPage. Document is valid.");
                            result = true;
                        }
                        else
                        {
                            log.Debug("CanSubmit = false: Submit is NOT restricted to last page. Is on SummaryPage. Document is NOT valid.");
                            result = false;
                        }
                    }
                    else
                    {
                        log.Debug("CanSubmit = true????: Submit is NOT restricted to last page. Is on SummaryPage. NO VALIDATION???");
                        result = true;
                    }
                }

                return result;
            }
        }

        [Browsable(false)]
        public bool IsUserLoggedIn
        {
            // A user counts as logged in when the context holds a submit user with a non-empty
            // user name; the namespace is not checked. The value is read from the context, so it
            // is false while ViewerContext is null, even when SubmitUserUsername has a value.
            get
            {
                if (this.ViewerContext != null && this.ViewerContext.SubmitUser != null && this.ViewerContext.SubmitUser.Username != null && this.ViewerContext.SubmitUser.Username.Length != 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Header text for the summary page.
        /// </summary>
        [Category("eDocument summarypage")]
        [Browsable(true)]
        [Description("Header text for the summary page.")]
        public string SummaryPageHeaderText
        {
            get
            {
                return summaryPageHeaderText;
            }
            set
            {
                summaryPageHeaderText = value;
            }
        }

        /// <summary>
        /// Header text to display on the summary page when the instance can be submitted (no validation errors are present).
        /// </summary>
        [Category("eDocument summarypage")]
        [Browsable(true)]
        [Description("Header text to display on the summary page when the instance can be submitted (no validation errors are present).")]
        public string SummaryPageHeaderTextCanSubmit
        {
            get
            {
                return _summaryPageHeaderTextCanSubmit;
            }
            set
            {
                _summaryPageHeaderTextCanSubmit = value;
            }
        }

        /// <summary>
        /// Header text to display on the summary page when payment is the next step.
        /// </summary>
        [Category("eDocument summarypage")]
        [Browsable(true)]
        [Description("Header text to display on the summary page when payment is the next step.")]
        public string SummaryPageHeaderTextPayment { get; set; }

        /// <summary>
        /// Header text to display on the summary page when the instance cannot be submitted because of validation errors.
        /// </summary>
        [Category("eDocument summarypage")]
        [Browsable(true)]
        [Description("Header text to display on the summary page when the instance cannot be submitted because of validation errors.")]
        public string SummaryPageHeaderTextCannotSubmit
        {
            get
            {
                return _summaryPageHeaderTextCannotSubmit;
            }
            set
            {
                _summaryPageHeaderTextCannotSubmit = value;
            }
        }

        /// <summary>
        /// Footer text for the summary page.
        /// </summary>
        [Category("eDocument summarypage")]
        [Browsable(true)]
        [Description("Footer text for the summary page.")]
        public string SummaryPageFooterText
        {
            get
            {
                return summaryPageFooterText;
            }
            set
            {
                summaryPageFooterText = value;
            }
        }

        /// <summary>
        /// The string that is used to separate the captions of the selected options in a multiple choice control (e.g. check box list).
        /// </summary>
        [Category("eDocument summarypage")]
        [Description("The string that is used to separate the captions of the selected options in a multiple choice control (e.g. check box list).")]
        public string SummaryPageMultipleChoiceCaptionSeparator
        {
            get
            {
                // When ValueUtil.HasValue reports no value, a comma followed by a space is stored,
                // so later reads see it as set.
                if (!ValueUtil.HasValue(summaryPageMultipleChoiceCaptionSeparator))
                {
                    summaryPageMultipleChoiceCaptionSeparator = ", ";
                }
                return summaryPageMultipleChoiceCaptionSeparator;
            }
            set
            {
                summaryPageMultipleChoiceCaptionSeparator = value;
            }
        }

        /// <summary>
        /// The width in pixels between the pages on the SummaryPage.
        /// </summary>
        [Category("eDocument summarypage")]
        [Description("The width in pixels between the pages on the SummaryPage.")]
        public int SummaryPageSeparatorHeightPixels
        {
            get
            {
                // Stored as a pixel Unit. An unset Unit reads as 10 pixels, and the setter wraps
                // any int; for example, 15 becomes Unit.Pixel(15) and reads back as 15.
                if (summaryPageSeparatorHeightPixels.IsEmpty)
                {
                    return (int) Unit.Pixel(10).Value;
                }
                return (int) summaryPageSeparatorHeightPixels.Value;
            }    
            set { summaryPageSeparatorHeightPixels = Unit.Pixel(value); }
        }

        /// <summary>
        /// The width in percent of the column that holds the field's caption.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("The width in percent of the column that holds the field's caption.")]
        public double SummaryPageItemFieldCaptionColumnWidthPercent
        {
            get
            {
                // An unset width reads as 25 percent.
                if (summaryPageItemColumnAWidthPercent.IsEmpty)
                {
                    return Unit.Percentage(25).Value;

                }
                return summaryPageItemColumnAWidthPercent.Value;
            }
            set { summaryPageItemColumnAWidthPercent = Unit.Percentage(value); }
        }

        /// <summary>
        /// If set to true, the summary page will display fields that are hidden.
        /// </summary>
        [Category("eDocument summarypage")]
        [Description("If set to true, the summary page will display fields that are hidden.")]
        public bool SummaryPageDisplayHiddenFields
        {
            get { return summaryPageDisplayHiddenFields; }
            set { summaryPageDisplayHiddenFields = value; }
        }

        /// <summary>
        /// The width in percent of the column that holds the field's value.
        /// </summary>
        [Category("eDocument summarypage")]
        [Description("The width in percent of the column that holds the field's value.")]
        public double SummaryPageItemFieldValueColumnWidthPercent
        {
            get
            {
                // The defaults make the four columns fill the row: with the help link shown, 25 +
                // 55 + 10 + 10 = 100, and without it, 25 + 65 + 0 + 10 = 100. A width set
                // explicitly replaces only that column's default, so the sum then depends on what
                // the consumer set.
                if (summaryPageItemColumnBWidthPercent.IsEmpty)
                {
                    if (SummaryPageDisplayHelpLink)
                    {
                        return Unit.Percentage(55).Value;
                    }
                    return Unit.Percentage(65).Value;
                }
                return summaryPageItemColumnBWidthPercent.Value;
            }
            set { summaryPageItemColumnBWidthPercent = Unit.Percentage(value); }
        }

        /// <summary>
        /// The width in percent of the column that holds the help link.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("The width in percent of the column that holds the help link.")]
        public double SummaryPageItemHelpColumnWidthPercent
        {
            get
            {
                // The default depends on SummaryPageDisplayHelpLink, which the constructor sets to
                // true: 10 percent with the link and 0 without it, matching the value column's
                // default.
                if (summaryPageItemColumnCWidthPercent.IsEmpty)
                {
                    if (SummaryPageDisplayHelpLink)
                    {
                        return Unit.Percentage(10).Value;
                    }
                    return Unit.Percentage(0).Value;
                }
                return summaryPageItemColumnCWidthPercent.Value;
            }
            set { summaryPageItemColumnCWidthPercent = Unit.Percentage(value); }
        }

        /// <summary>
        /// The width in percent of the column that holds the edit link.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("The width in percent of the column that holds the edit link.")]
        public double SummaryPageItemEditColumnWidthPercent
        {
            get
            {
                // An unset edit column reads as 10 percent whether or not help links are shown.
                if (summaryPageItemColumnDWidthPercent.IsEmpty)
                {
                    return Unit.Percentage(10).Value;
                }
                return summaryPageItemColumnDWidthPercent.Value;
            }
            set { summaryPageItemColumnDWidthPercent = Unit.Percentage(value); }
        }

        /// <summary>
        /// If set to true, the summarypage will not display fields that the user hasn't input any data into.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("If set to true, the summarypage will not display fields that the user hasn't input any data into.")]
        public bool SummaryPageHideItemsWithoutValues
        {
            get { return summaryPageHideItemsWithoutValues; }
            set { summaryPageHideItemsWithoutValues = value; }
        }

        /// <summary>
        /// The items in the summarypage that has no value will get this text.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("The items in the summarypage that has no value will get this text.")]
        public string SummaryPageItemWihtoutValueText
        {
            get
            {
                // With no text set, the default comes from the resources for EffectiveUICulture.
                // When a core model with a culture exists, it therefore follows the document's
                // culture rather than the thread's.
                if (string.IsNullOrEmpty(summaryPageItemWihtoutValueText))
                {
                    return TextProperties.ResourceManager.GetString("SummaryPage_ItemWihtoutValueText", EffectiveUICulture);
                }
                return summaryPageItemWihtoutValueText;
            }
            set { summaryPageItemWihtoutValueText = value; }
        }

        /// <overloads>
        /// Gets the ItemWithoutValue text of the summary page.
        /// </overloads>
        /// <summary>
        /// Gets the ItemWithoutValue text of the summary page.
        /// </summary>
        /// <param name="effectiveUICulture">The culture to fetch the text for.</param>
        /// <returns>The ItemWithoutValue text of the summary page.</returns>
        internal string GetSummaryPageItemWihtoutValueText(CultureInfo effectiveUICulture)
        {
            // Same fallback as the SummaryPageItemWihtoutValueText property, but with a culture
            // chosen by the caller instead of EffectiveUICulture. A text set by the consumer is
            // returned unchanged for every culture.
            if (string.IsNullOrEmpty(summaryPageItemWihtoutValueText))
            {
                return TextProperties.ResourceManager.GetString("SummaryPage_ItemWihtoutValueText", effectiveUICulture);
            }
            return summaryPageItemWihtoutValueText;
        }

        /// <summary>
        /// The text that will be displayed for items (fields) that are hidden. Only applicable when SummaryPageDisplayHiddenFields
        /// is set to true.
        /// </summary>
        [Category("eDocument summarypage")]
        [Description("The text that will be displayed for items (fields) that are hidden. Only applicable when SummaryPageDisplayHiddenFields is set to true.")]
        public string SummaryPageHiddenItemText
        {
            get
            {
                // Falls back to the SummaryPage_HiddenItemText resource for EffectiveUICulture
                // when nothing is set. The edit and help link texts below follow the same rule
                // with their own resource keys.
                if (string.IsNullOrEmpty(summaryPageHiddenItemText))
                {
                    return TextProperties.ResourceManager.GetString("SummaryPage_HiddenItemText", EffectiveUICulture);
                }
                return summaryPageHiddenItemText;
            }
            set { summaryPageHiddenItemText = value; }
        }

        /// <summary>
        /// Caption of the summarypage's edit link. The edit link is the link
        /// that takes the user to the page the summarypage item describes.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("Caption of the summarypage's edit link. The edit link is the link that takes the user to the page the summarypage item describes.")]
        public string SummaryPageEditLinkText
        {
            get
            {
                if (string.IsNullOrEmpty(summaryPageEditLinkText))
                {
                    return TextProperties.ResourceManager.GetString("SummaryPage_EditLinkText", EffectiveUICulture);
                }
                return summaryPageEditLinkText;
            }
            set { summaryPageEditLinkText = value; }
        }

        /// <summary>
        /// Caption of the summarypage's help link. The help link is the link
        /// that displays the field's helptext when clicked on.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("Caption of the summarypage's help link. The help link is the link that displays the field's helptext when clicked on.")]
        public string SummaryPageHelpLinkText
        {
            get
            {
                if (string.IsNullOrEmpty(summaryPageHelpLinkText))
                {
                    return TextProperties.ResourceManager.GetString("SummaryPage_HelpLinkText", EffectiveUICulture);
                }
                return summaryPageHelpLinkText;
            }
            set { summaryPageHelpLinkText = value; }
        }

        /// <summary>
        /// The text to display in the SectionHelp (PageHelp) control when the
        /// summarypage is reached.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("The text to display in the SectionHelp (PageHelp) control when the summarypage is reached.")]
        public string SummaryPageHelp
        {
            get
            {
                // A null help text is stored as an empty string on first read, so callers receive
                // an empty string rather than null.
                if (summaryPageHelp == null)
                {
                    summaryPageHelp = "";
                }
                return summaryPageHelp;
            }
            set
            {
                summaryPageHelp = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle SummaryPageAlternatingItemStyle
        {
            get
            {
                // Created on first read, so callers, including the constructor, can set
                // sub-properties without a null check. Assigning null makes the next read create a
                // fresh default style. The other style properties below follow the same pattern.
                if (summaryPageAlternatingItemStyle == null)
                {
                    summaryPageAlternatingItemStyle = new TableItemStyle();
                }
                return summaryPageAlternatingItemStyle;
            }
            set
            {
                summaryPageAlternatingItemStyle = value;
            }

        }

        [Browsable(false)]
        public TableItemStyle SummaryPageItemStyle
        {
            get
            {
                if (summaryPageItemStyle == null)
                {
                    summaryPageItemStyle = new TableItemStyle();
                }
                return summaryPageItemStyle;
            }
            set
            {
                summaryPageItemStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle SummaryPageDataGridRowInstanceStyle
        {
            get
            {
                if (summaryPageDataGridRowInstanceStyle == null)
                {
                    summaryPageDataGridRowInstanceStyle = new TableItemStyle();
                }
                return summaryPageDataGridRowInstanceStyle;
            }
            set
            {
                summaryPageDataGridRowInstanceStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle SummaryPageTitleStyle
        {
            get
            {
                if (summaryPageTitleStyle == null)
                {
                    summaryPageTitleStyle = new TableItemStyle();
                }
                return summaryPageTitleStyle;
            }
            set
            {
                summaryPageTitleStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle SummaryPageItemErrorStyle
        {
            get
            {
                if (summaryPageItemErrorStyle == null)
                {
                    summaryPageItemErrorStyle = new TableItemStyle();
                }
                return summaryPageItemErrorStyle;
            }
            set
            {
                summaryPageItemErrorStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle SummaryPageTitleErrorStyle
        {
            get
            {
                if (summaryPageTitleErrorStyle == null)
                {
                    summaryPageTitleErrorStyle = new TableItemStyle();
                }
                return summaryPageTitleErrorStyle;
            }
            set
            {
                summaryPageTitleErrorStyle = value;
            }
        }

        [Browsable(false)]
        public TableStyle SummaryPageTableStyle
        {
            get
            {
                if (summaryPageTableStyle == null)
                {
                    summaryPageTableStyle = new TableStyle();
                }
                return summaryPageTableStyle;
            }
            set
            {
                summaryPageTableStyle = value;
            }
        }

        /// <summary>
        /// If set to true, the fields that have a helptext associated with them will have a link next 
        /// to them that will allow the user to see fieldhelp on the summarypage. The default value is true.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("If set to true, the fields that have a helptext associated with them will have a link next to them that will allow the user to see fieldhelp on the summarypage. The default value is true.")]
        public bool SummaryPageDisplayHelpLink
        {
            get { return summaryPageDisplayHelpLink; }
            set { summaryPageDisplayHelpLink = value; }
        }

        /// <summary>
        /// The title to display in the SectionTitle control and on the document map when the
        /// summary page is showing
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("The title to display in the SectionTitle control and on the document map when the summary page is showing")]
        public string SummaryPageTitle
        {
            get
            {
                if (string.IsNullOrEmpty(summaryPageTitle))
                {
                    return TextProperties.ResourceManager.GetString("SummaryPage_Title", EffectiveUICulture);
                }
                return summaryPageTitle;
            }
            set
            {
                summaryPageTitle = value;
            }
        }

        /// <summary>
        /// If set to true, the last step in the document will be a SummaryPage - that will display
        /// all values inserted by the user earlier.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        public bool ShowSummaryPage
        {
            get
            {
                // Defaults to true through the constructor. It adds one step to
                // TotalNumberOfSteps, makes NextButtonClick show the summary page after the last
                // section, and changes how CanSubmit treats the last section.
                return showSummaryPage;
            }
            set
            {
                showSummaryPage = value;
            }
        }

        /// <summary>
        /// If set to true and there are errors in the document, the summarypage will only show the errors 
        /// (not the valid fields). If set to false and there are both errors and valid items in
        /// the document, there will be a mixture of valid and unvalid items.
        /// </summary>
        [Bindable(true)]
        [Category("eDocument summarypage")]
        [Description("If set to true and there are errors in the document, the summarypage will only show the errors (not the valid fields). If set to false and there are both errors and valid items in the document, there will be a mixture of valid and unvalid items.")]
        public bool SummaryPageShowErrorsOnlyIfPresent
        {
            get { return summaryPageShowErrorsOnlyIfPresent; }
            set { summaryPageShowErrorsOnlyIfPresent = value; }
        }

        [Browsable(false)]
        public TableStyle DataGridTableStyle
        {
            get
            {
                if (dataGridTableStyle == null)
                {
                    dataGridTableStyle = new TableStyle();
                }
                return dataGridTableStyle;
            }
            set
            {
                dataGridTableStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle DataGridItemStyle
        {
            get
            {
                if (dataGridItemStyle == null)
                {
                    dataGridItemStyle = new TableItemStyle();
                }
                return dataGridItemStyle;
            }
            set
            {
                dataGridItemStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle DataGridSubHeadingItemStyle
        {
            get
            {
                if (dataGridSubHeadingItemStyle == null)
                {
                    dataGridSubHeadingItemStyle = new TableItemStyle();
                }
                return dataGridSubHeadingItemStyle;
            }
            set
            {
                dataGridSubHeadingItemStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle DataGridAlternatingItemStyle
        {
            get
            {
                if (dataGridAlternatingItemStyle == null)
                {
                    dataGridAlternatingItemStyle = new TableItemStyle();
                }
                return dataGridAlternatingItemStyle;
            }
            set
            {
                dataGridAlternatingItemStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle DataGridHeaderItemStyle
        {
            get
            {
                if (dataGridHeaderItemStyle == null)
                {
                    dataGridHeaderItemStyle = new TableItemStyle();
                }
                return dataGridHeaderItemStyle;
            }
            set
            {
                dataGridHeaderItemStyle = value;
            }
        }

        [Browsable(false)]
        public TableItemStyle DataGridFooterItemStyle
        {
            get
            {
                if (dataGridFooterItemStyle == null)
                {
                    dataGridFooterItemStyle = new TableItemStyle();
                }
                return dataGridFooterItemStyle;
            }
            set
            {
                dataGridFooterItemStyle = value;
            }
        }

        /// <summary>
        /// Get or set the BaseNavigatorButtonCollection of the two instances of a BaseNavigatorButtonCollection:
        /// 1) In Section
        /// 2) In ViewerModel
        /// 
        /// Why are there two instances managed by Viewer? Because if the navigatorButtonCollection is extended (e.g. first button in collection moves to some other place than first in Document),
        /// the buttons in the collections differ
        /// </summary>
        [Browsable(false)]
        private BaseNavigatorButtonCollection ViewerNavigatorButtons
        {
            // Private access to the model's own button list. AddNavigatorButton fills it, and
            // UpdateNavigatorButtons and GetNavigatorButton iterate it.
            get { return navigatorButtonCollection; }
            set { navigatorButtonCollection = value; }
        }

        /// <summary>
        /// Get or set the DocumentTitle object.
        /// </summary>
        [Browsable(false)]
        public DocumentTitle ViewerDocumentTitle
        {
            get { return documentTitle; }
            // Swaps the attached control: the old one loses its back-reference and the new one
            // gets this model. The new control's ClientID is kept in session, so later requests
            // can use it before the control is attached again; null also clears the stored ID.
            // Most companion setters below follow this pattern.
            set
            {
                if (documentTitle != null)
                {
                    documentTitle.ViewerModel = null;
                }

                documentTitle = value;

                if (documentTitle != null)
                {
                    documentTitle.ViewerModel = this;
                    ViewerDocumentTitleClientID = documentTitle.ClientID;
                }
                else
                {
                    ViewerDocumentTitleClientID = null;
                }
            }
        }

        /// <summary>
        /// Get or set the DocumentShortName object.
        /// </summary>
        [Browsable(false)]
        public DocumentShortName ViewerDocumentShortName
        {
            get { return documentShortName; }
            // Same attach and detach as ViewerDocumentTitle, but no client ID is recorded for this
            // control.
            set
            {
                if (documentShortName != null)
                {
                    documentShortName.ViewerModel = null;
                }

                documentShortName = value;

                if (documentShortName != null)
                {
                    documentShortName.ViewerModel = this;
                }
            }
        }

        internal string ViewerDocumentTitleClientID
        {
            // Client ID of the document title, stored by its setter. It reads as null when no
            // title has been attached in this session.
            get
            {
                object clientID = Session["____edocumentviewerdocumenttitleclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewerdocumenttitleclientid"] = value; }
        }

        /// <summary>
        /// Get or set the SectionTitle object.
        /// </summary>
        [Browsable(false)]
        public SectionTitle ViewerSectionTitle
        {
            get { return sectionTitle; }
            set
            {
                if (sectionTitle != null)
                {
                    sectionTitle.ViewerModel = null;
                }

                sectionTitle = value;

                if (sectionTitle != null)
                {
                    sectionTitle.ViewerModel = this;
                    ViewerSectionTitleClientID = sectionTitle.ClientID;
                }
                else
                {
                    ViewerSectionTitleClientID = null;
                }
            }
        }

        /// <summary>
        /// Get or set the CurrentStep object.
        /// </summary>
        [Obsolete("Use ViewerModel.CurrentStepNumber to get the index of the current step.", true)]
        [Browsable(false)]
        public CurrentStep ViewerCurrentStep
        {
            get { return currentStep; }
            set
            {
                if (currentStep != null)
                {
                    currentStep.ViewerModel = null;
                }

                currentStep = value;

                if (currentStep != null)
                {
                    currentStep.ViewerModel = this;
                }
            }
        }

        internal string ViewerSectionTitleClientID
        {
            get
            {
                object clientID = Session["____edocumentviewersectiontitleclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewersectiontitleclientid"] = value; }
        }

        /// <summary>
        /// Get or set the SectionHelp object.
        /// </summary>
        [Browsable(false)]
        public SectionHelp ViewerSectionHelp
        {
            get { return sectionHelp; }
            set
            {
                if (sectionHelp != null)
                {
                    sectionHelp.ViewerModel = null;
                }

                sectionHelp = value;

                if (sectionHelp != null)
                {
                    ViewerSectionHelpClientID = sectionHelp.ClientID;
                    sectionHelp.ViewerModel = this;
                }
                else
                {
                    ViewerSectionHelpClientID = null;
                }
            }
        }

        internal string ViewerSectionHelpClientID
        {
            get
            {
                object clientID = Session["____edocumentviewersectionhelpclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewersectionhelpclientid"] = value; }
        }

        /// <summary>
        /// Get or set the ReadMore object.
        /// </summary>
        [Browsable(false)]
        public ReadMore ViewerReadMore
        {
            get { return readMore; }
            set
            {
                if (readMore != null)
                {
                    readMore.ViewerModel = null;
                }

                readMore = value;

                if (readMore != null)
                {
                    ViewerReadMoreClientID = readMore.ClientID;
                    readMore.ViewerModel = this;
                }
                else
                {
                    ViewerReadMoreClientID = null;
                }
            }
        }

        internal string ViewerReadMoreClientID
        {
            get
            {
                object clientID = Session["____edocumentviewerreadmoreclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewerreadmoreclientid"] = value; }
        }

        /// <summary>
        /// Get or set the Explanation object.
        /// </summary>
        [Browsable(false)]
        public Explanation ViewerExplanation
        {
            get { return explanation; }
            set
            {
                if (explanation != null)
                {
                    explanation.ViewerModel = null;
                }

                explanation = value;

                if (explanation != null)
                {
                    ViewerExplanationClientID = explanation.ClientID;
                    explanation.ViewerModel = this;
                }
                else
                {
                    ViewerExplanationClientID = null;
                }
            }
        }

        internal string ViewerExplanationClientID
        {
            get
            {
                object clientID = Session["____edocumentviewerexplanationclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewerexplanationclientid"] = value; }
        }

        /// <summary>
        /// Get or set the FieldHelp object.
        /// </summary>
        [Browsable(false)]
        public FieldHelp ViewerFieldHelp
        {
            get { return fieldHelp; }
            set
            {
                if (fieldHelp != null)
                {
                    fieldHelp.ViewerModel = null;
                }

                fieldHelp = value;

                if (fieldHelp != null)
                {
                    fieldHelp.ViewerModel = this;
                    ViewerFieldHelpClientID = fieldHelp.ClientID;
                }
                else
                {
                    ViewerFieldHelpClientID = null;
                }
            }
        }

        internal string ViewerFieldHelpClientID
        {
            get
            {
                object clientID = Session["____edocumentviewerfieldhelpclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewerfieldhelpclientid"] = value; }
        }

        /// <summary>
        /// Get or set the GuidanceBox object.
        /// </summary>
        [Browsable(false)]
        public GuidanceBox ViewerGuidanceBox
        {
            get { return guidanceBox; }
            // Besides attaching the box, takes over its section help, field help and section
            // errors controls through their own setters. It then overwrites the client IDs those
            // setters stored with the box's ClientID, an underscore and the child's ID; for
            // example, box "ctl00_Guide" with help child "Help" stores "ctl00_Guide_Help". The
            // box's three children must be non-null, because their IDs are read. Setting null
            // detaches all three children along with the box.
            set
            {
                if (guidanceBox != null)
                {
                    guidanceBox.ViewerModel = null;
                }

                guidanceBox = value;

                if (guidanceBox != null)
                {
                    guidanceBox.ViewerModel = this;
                    ViewerGuidanceBoxClientID = guidanceBox.ClientID;
                    ViewerSectionHelp = guidanceBox.SectionHelp;
                    ViewerFieldHelp = guidanceBox.FieldHelp;
                    ViewerSectionErrors = guidanceBox.SectionErrors;
                    ViewerSectionHelpClientID = guidanceBox.ClientID + "_" + ViewerSectionHelp.ID;
                    ViewerFieldHelpClientID = guidanceBox.ClientID + "_" + ViewerFieldHelp.ID;
                    ViewerSectionErrorsClientID = guidanceBox.ClientID + "_" + ViewerSectionErrors.ID;
                    // The box's two background colors are copied into session as strings, next to
                    // the client IDs.
                    ViewerGuidanceBoxActiveBackgroundColor = guidanceBox.ActiveBackgroundColor;
                    ViewerGuidanceBoxInactiveBackgroundColor = guidanceBox.InactiveBackgroundColor;
                }
                else
                {
                    ViewerGuidanceBoxClientID = null;
                    ViewerSectionHelp = null;
                    ViewerFieldHelp = null;
                    ViewerSectionErrors = null;
                }
            }
        }

        /// <summary>
        /// Read by ShouldCreateFieldHelpJavaScript. A guidance box attached on an earlier request
        /// keeps that answer true until the setter stores null.
        /// </summary>
        [Browsable(false)]
        internal string ViewerGuidanceBoxClientID
        {
            get
            {
                object clientID = Session["____edocumentviewerguidanceboxclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewerguidanceboxclientid"] = value; }
        }

        internal string ViewerGuidanceBoxInactiveBackgroundColor
        {
            get
            {
                object value = Session["____edocumentViewerGuidanceBoxInactiveBackgroundColor"];
                if (value == null)
                {
                    return null;
                }
                return value.ToString();
            }
            set { Session["____edocumentViewerGuidanceBoxInactiveBackgroundColor"] = value; }
        }

        internal string ViewerGuidanceBoxActiveBackgroundColor
        {
            get
            {
                object value = Session["____edocumentViewerGuidanceBoxActiveBackgroundColor"];
                if (value == null)
                {
                    return null;
                }
                return value.ToString();
            }
            set { Session["____edocumentViewerGuidanceBoxActiveBackgroundColor"] = value; }
        }

        static ControlType FindControlRecursive<ControlType>(Control parentControl) where ControlType : Control
        {
            // Depth-first search in control-tree order. It returns the parent itself when the
            // parent matches, otherwise the first match among its descendants, and null when the
            // parent is null or nothing matches. ViewerModelWireUp uses it to find the page's
            // first Section.
            ControlType foundControl = null;
            if (parentControl != null)
            {
                var controlType = parentControl as ControlType;
                if (controlType != null)
                    return controlType;
                foreach (Control childControl in parentControl.Controls)
                {
                    foundControl = FindControlRecursive<ControlType>(childControl);
                    if (foundControl != null)
                    {
                        break;
                    }
                }
            }
            return foundControl;
        }

        internal int TabsToAdd
        {
            // Offset added to each field's own tab index in GetAndUpdateTabIndex.
            get { return _tabsToAdd; }
            set { _tabsToAdd = value; }
        }

        internal int HighestTabIndex
        {
            // Number of tab indexes handed out by GetAndUpdateTabIndex, which also uses it as the
            // cap for the next index.
            get { return _highestTabIndex; }
            set { _highestTabIndex = value; }
        }

        [Browsable(false)]
        public Section ViewerSection
        {
            // Plain field access. Assigning here neither sets the back-reference nor wires events;
            // ViewerModelWireUp does both during CreateChildControls.
            get { return section; }
            set { section = value; }
        }

        internal string ViewerSectionClientID
        {
            get
            {
                object clientID = Session["____edocumentviewersectionclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewersectionclientid"] = value; }
        }

        internal SummaryPage ViewerSummaryPage
        {
            // The summary page belongs to the section control, so this is null until a section is
            // attached.
            get
            {
                if (this.ViewerSection != null)
                {
                    return this.ViewerSection.SummaryPage;
                }
                return null;

            }
        }

        /// <summary>
        /// Get or set the SectionErrors object.
        /// </summary>
        [Browsable(false)]
        public SectionErrors ViewerSectionErrors
        {
            get { return sectionErrors; }
            // Attaching a section errors control also subscribes the model to its
            // SummaryLinkClick, which runs SectionErrors_SummaryLinkClick. The GuidanceBox setter
            // attaches its errors control through this setter too.
            set
            {
                if (sectionErrors != null)
                {
                    sectionErrors.ViewerModel = null;
                }

                sectionErrors = value;

                if (sectionErrors != null)
                {
                    sectionErrors.ViewerModel = this;
                    ViewerSectionErrorsClientID = sectionErrors.ClientID;
                    this.PerformSectionErrorsEventWireup();
                }
                else
                {
                    ViewerSectionErrorsClientID = null;
                }
            }
        }

        internal string ViewerSectionErrorsClientID
        {
            get
            {
                object clientID = Session["____edocumentviewersectionerrorsclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewersectionerrorsclientid"] = value; }
        }

        /// <summary>
        /// Get or set the DocumentMap object.
        /// </summary>
        [Browsable(false)]
        public DocumentMap ViewerDocumentMap
        {
            get { return documentMap; }
            // Attaching a map wires its summary-item click and, when the section is already known,
            // the path-change events. Otherwise ViewerModelWireUp does the path-change wiring once
            // it finds the section.
            set
            {
                if (documentMap != null)
                {
                    documentMap.ViewerModel = null;
                }
                documentMap = value;

                if (documentMap != null)
                {
                    documentMap.ViewerModel = this;
                    ViewerDocumentMapClientID = documentMap.ClientID;
                    this.PerformDocumentMapSectionEventWireup();
                    this.PerformDocumentMapEventWireup();
                }
                else
                {
                    ViewerDocumentMapClientID = null;
                }
            }
        }

        internal string ViewerDocumentMapClientID
        {
            get
            {
                object clientID = Session["____edocumentviewerdocumentmapclientid"];
                if (clientID == null)
                {
                    return null;
                }
                return clientID.ToString();
            }
            set { Session["____edocumentviewerdocumentmapclientid"] = value; }
        }

        public string PayDialogTitle
        {
            // Falls back to the PayDialog_Title resource for EffectiveUICulture when nothing is
            // set.
            get
            {
                if (string.IsNullOrEmpty(payDialogTitle))
                {
                    return TextProperties.ResourceManager.GetString("PayDialog_Title", EffectiveUICulture);
                }
                return payDialogTitle;
            }
            set { payDialogTitle = value; }
        }

        /// <summary>
        /// The message that is displayed to the end-user when the end-user tries to abort the viewer.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("The message that is displayed to the end-user when the end-user tries to abort the viewer.")]
        public string AbortPromptMessage
        {
            get
            {
                // Falls back to the AbortPromptMessage resource for EffectiveUICulture when
                // nothing is set.
                if (string.IsNullOrEmpty(abortPromptMessage))
                {
                    return TextProperties.ResourceManager.GetString("AbortPromptMessage", EffectiveUICulture);
                }
                return abortPromptMessage;
            }
            set { abortPromptMessage = value; }
        }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the explanataion image to show when the explanation is selected.")]
        public string ExplanationImageUrlSelected
        {
            get { return _explanationImageUrlSelected; }
            set { _explanationImageUrlSelected = value; }
        }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the explanataion image to show when the explanation is deselected.")]
        public string ExplanationImageUrlDeselected
        {
            get { return _explanationImageUrlDeselected; }
            set { _explanationImageUrlDeselected = value; }
        }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the move row up image to show in datagrids.")]
        public string MoveUpImageUrl { get; set; }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the disabled move row up image to show in datagrids.")]
        public string MoveUpDisabledImageUrl { get; set; }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the move row down image to show in datagrids.")]
        public string MoveDownImageUrl { get; set; }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the disabled move row down image to show in datagrids.")]
        public string MoveDownDisabledImageUrl { get; set; }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the delete row image to show in datagrids.")]
        public string DeleteRowImageUrl { get; set; }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The URL of the disabled delete row image to show in datagrids.")]
        public string DeleteRowDisabledImageUrl { get; set; }

        [Browsable(true)]
        [Category("eDocument")]
        [Description("Gets or sets a value to mark a field as required. The default value is '*'.")]
        public string RequiredFieldSuffix
        {
            get { return _requiredFieldSuffix; }
            set { _requiredFieldSuffix = value; }
        }

        /// <summary>
        /// Gets or sets a boolean value that indicates if delayed saving is enabled (i.e. the user should be allowed to save even if a submit user is not logged into the viewermodel).
        /// Default is false.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("Gets or sets a boolean value that indicates if delayed saving is enabled (i.e. the user should be allowed to save even if a submit user is not logged into the viewermodel). Default is false.")]
        public bool EnableDelayedSave
        {
            // When true and no user is logged in, the Save and SaveAndExit buttons raise
            // DelayedSave instead of saving, and SaveAndContinue throws. With a user logged in,
            // the flag has no effect.
            get
            {
                return enableDelayedSave;
            }
            set
            {
                enableDelayedSave = value;
            }
        }

        /// <summary>
        /// Defines what data are shared between consumers using this viewer. The default is NoShare.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        [Description("Defines what data are shared between consumers using this viewer. The default is NoShare.")]
        public ConsumerShareMode ConsumerShareMode
        {
            get { return _consumerShareMode; }
            set { _consumerShareMode = value; }
        }

        internal bool IsValidating
        {
            // Set to true only for the duration of ValidateDocument's walk over all sections.
            get { return isValidating; }
            set { isValidating = value; }
        }

        internal bool IsUsingConstructedViewerSectionForValidation
        {
            // Read-only view of the section registered through
            // SetUsingConstructedViewerSectionForValidation.
            get { return isUsingConstructedViewerSectionForValidation; }
        }

        internal Section UsingConstructedViewerSectionForValidation
        {
            get { return usingConstructedViewerSectionForValidation; }
        }

        public string KeyboardShortcutPrevious { get; set; }

        public string KeyboardShortcutAbort { get; set; }

        public string KeyboardShortcutSave { get; set; }

        public string KeyboardShortcutNext { get; set; }

        public string KeyboardShortcutCommand { get; set; }

        public string ConfigurationSectionName
        {
            // Session-backed. An unset value, including the null written by ResetFromEventMethod,
            // reads as "eDocument".
            get
            {
                var value = Session["_configurationSectionName"] as string;
                if (value == null) return DefaultSectionName;
                return value;
            }
            set { Session["_configurationSectionName"] = value; }
        }

        internal Configuration ConfigurationSettings
        {
            // Read once per control instance and then cached in a field, so changing
            // ConfigurationSectionName afterwards does not affect this instance. PerformSave and
            // PerformSubmit pass the cached field to CreateRequest, so it must already be filled;
            // EnsureViewerContext fills it when it builds a context.
            get
            {
                if(_configuration == null)
                    _configuration = ReadSettings(ConfigurationSectionName);

                return _configuration;
            }
        }

        /// <summary>
        /// Plain settings holder produced by ReadSettings, either from a configuration section or
        /// from the older application settings. OldStyleConfig marks the second source and is what
        /// makes Validate check anything.
        /// </summary>
        public class Configuration
        {
            public string Username;
            public string Password;
            public string Url;
            public string ConfigurationSectionName;
            public string NamingContainer;
            public int TimeoutMilliseconds;

            public int CacheConsumer;
            public int CacheTemplate;
            public int CacheSubscription;
            public int CacheZipcode;

            public bool InsertThousandSeparator;
            public bool OldStyleConfig;
            public bool MatchVersion;

            public ViewerService GetService()
            {
                // Builds a new service proxy on every call. ServiceLocator turns the configured
                // base URL, the MatchVersion flag and the service file name into the endpoint, and
                // the timeout is in milliseconds.
                var service = new ViewerService()
                {
                    Url = ServiceLocator.GetServiceUrl(Url, MatchVersion, "ViewerService.asmx"), 
                    Timeout = TimeoutMilliseconds
                };
                return service;
            }

            public CoreService GetCoreService()
            {
                // Passes only the section name to the core service, not the values held in this
                // object.
                return new CoreService(ConfigurationSectionName);
            }

            public void Validate()
            {
                // Only old-style settings are checked, one value at a time; settings read from a
                // section are taken as given. An empty user name, password or URL throws
                // ConfigurationErrorsException naming the setting, with the URL reported as
                // eDocumentServerUrl.
                if (OldStyleConfig)
                {
                    var missing = "Configuration setting '{0}' missing (using old style config, ViewerModel.ConfigurationSectionName pointing to a section that doesn't exist -> '" + ConfigurationSectionName + "')";
                    if (string.IsNullOrEmpty(Username))
                        throw new ConfigurationErrorsException(string.Format(missing, "Username"));

                    if (string.IsNullOrEmpty(Password))
                        throw new ConfigurationErrorsException(string.Format(missing, "Password"));

                    if (string.IsNullOrEmpty(Url))
                        throw new ConfigurationErrorsException(string.Format(missing, "eDocumentServerUrl"));
                }
            }
        }

        public static Configuration ReadSettings(string sectionName = DefaultSectionName)
        {
            // When the named section exists, its server, cache and viewer parts fill the settings,
            // except the zipcode cache value, which is set in code. Without the section, it falls
            // back to application settings and marks the result old-style, so Validate then
            // requires user name, password and URL. The result is validated before it is returned.
            var section = ConfigurationManager.GetSection(sectionName) as Core.Services.Config;
            Configuration configuration;
            if(section != null)
            {
                configuration = new Configuration()
                {
                    Url = section.Server.Url,
                    Username = section.Server.Username,
                    Password = section.Server.Password,
                    MatchVersion = section.Server.MatchVersion,
                    TimeoutMilliseconds = section.Server.TimeoutMilliseconds,
                    CacheConsumer = section.Cache.Consumer,
                    CacheSubscription = section.Cache.Subscription,
                    CacheTemplate = section.Cache.Template,
                    CacheZipcode = 1740,
                    NamingContainer = section.Viewer.NamingContainer,
                    InsertThousandSeparator = section.Viewer.InsertThousandSeparator,
                    ConfigurationSectionName = sectionName
                };
            }
            else
            {
                configuration = new Configuration()
                {
                    Url = eDocument.Core.Services.Properties.Settings.Default.eDocumentServerUrl,
                    Username = eDocument.Core.Services.Properties.Settings.Default.ConsumerUsername,
                    Password = eDocument.Core.Services.Properties.Settings.Default.ConsumerPassword,
                    TimeoutMilliseconds = eDocument.Core.Services.Properties.Settings.Default.eDocumentServerTimeoutMilliseconds,
                    CacheConsumer = eDocument.Viewer.Properties.Settings.Default.CacheConsumerContextMinutes,
                    CacheSubscription = eDocument.Viewer.Properties.Settings.Default.CacheSubscriptionContextMinutes,
                    CacheTemplate = eDocument.Viewer.Properties.Settings.Default.CachevlaRenTemplateMinutes,
                    CacheZipcode = eDocument.Viewer.Properties.Settings.Default.CacheZipCodesMinutes,
                    NamingContainer = eDocument.Viewer.Properties.Settings.Default.NamingContainer,
                    InsertThousandSeparator = eDocument.Viewer.Properties.Settings.Default.NumberBoxInsertThousandSeparator,
                    OldStyleConfig = true,
                    ConfigurationSectionName = sectionName
                };
            }

            configuration.Validate();

            return configuration;
        }

        /// <summary>
        /// Section name used when ConfigurationSectionName was never set or has been reset.
        /// </summary>
        private const string DefaultSectionName = "eDocument";
        private Configuration _configuration;

        private eDocument.Viewer.Model.Context.ViewerContext _viewerContext;
        private SessionWrapper _session;
        private JavaScriptRepository javaScriptRepository;
        private ValidatorCollection validators;
        private bool restrictSubmitToLastPage;
        private bool isError;
        private bool isUsingConstructedViewerSectionForValidation;
        private Section usingConstructedViewerSectionForValidation;
        private BaseNavigatorButtonCollection navigatorButtonCollection;

        private FieldHelp fieldHelp;
        private Section section;
        private DocumentMap documentMap;
        private SectionTitle sectionTitle;
        private ReadMore readMore;
        private DocumentTitle documentTitle;
        private SectionErrors sectionErrors;
        [Obsolete("Use ViewerModel.CurrentStepNumber to get the index of the current step.", true)]
        private CurrentStep currentStep;
        private SectionHelp sectionHelp;
        private Explanation explanation;
        private GuidanceBox guidanceBox;
        private DocumentShortName documentShortName;
        private bool showSummaryPage;
        private string summaryPageTitle;
        private string summaryPageHelp;
        private bool summaryPageShowErrorsOnlyIfPresent;
        private bool summaryPageDisplayHelpLink;
        private bool summaryPageDisplayHiddenFields;

        private TableStyle summaryPageTableStyle;
        private TableItemStyle summaryPageAlternatingItemStyle;
        private TableItemStyle summaryPageItemStyle;
        private TableItemStyle summaryPageTitleStyle;
        private TableItemStyle summaryPageItemErrorStyle;
        private TableItemStyle summaryPageTitleErrorStyle;
        private TableItemStyle summaryPageDataGridRowInstanceStyle;

        private string summaryPageEditLinkText;
        private string summaryPageHelpLinkText;
        private string summaryPageMultipleChoiceCaptionSeparator;
        private bool summaryPageHideItemsWithoutValues;
        private string summaryPageItemWihtoutValueText;
        private string summaryPageHiddenItemText;
        private Unit summaryPageItemColumnAWidthPercent;
        private Unit summaryPageItemColumnBWidthPercent;
        private Unit summaryPageItemColumnCWidthPercent;
        private Unit summaryPageItemColumnDWidthPercent;
        private Unit summaryPageSeparatorHeightPixels;
        private string summaryPageHeaderText;
        private string _summaryPageHeaderTextCanSubmit;
        private string _summaryPageHeaderTextCannotSubmit;
        private string summaryPageFooterText;
        private TableStyle dataGridTableStyle;
        private TableItemStyle dataGridItemStyle;
        private TableItemStyle dataGridSubHeadingItemStyle;
        private TableItemStyle dataGridAlternatingItemStyle;
        private TableItemStyle dataGridHeaderItemStyle;
        private TableItemStyle dataGridFooterItemStyle;

        private string signDialogTitle;
        private string signDialogHelp;
        private string installJavaVirtualMachineText;
        private string payDialogTitle;

        private bool performSaveWhenAborting;
        private bool performSaveWhenMoving;
        private bool _isNewViewerModel;
        private string abortPromptMessage;
        private bool isValidating;
        /// <summary>
        /// Set by ResetFromEventMethod. Once it is true, CreateChildControls returns at once for
        /// the rest of this control's life, so a control that has just finished with the document
        /// does not build it again.
        /// </summary>
        private bool isLeaving;
        private bool enableDelayedSave;

        private ConsumerShareMode _consumerShareMode;
        private string _explanationImageUrlSelected;
        private string _explanationImageUrlDeselected;
        private string _cssClassError;
        private string _requiredFieldSuffix;
        private string _submitUserUsername;
        private string _submitUserNamespace;

        [Obsolete("No longer in use.", true)]
        private string _resourceBasename;
        private System.Globalization.CultureInfo _preferredUICulture;
        /// <summary>
        /// One logger shared by all instances, including the static Save and Clear helpers.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(ViewerModel).FullName);
        private int _tabsToAdd;
        private int _highestTabIndex;
        #endregion

        public bool DisableInlineStyles { get; set; }

        public int CurrentStepNumber
        {
            // Returns -1 without a context or iterator. On the summary page it reports the last
            // step, which TotalNumberOfSteps counts when ShowSummaryPage is on; otherwise the
            // iterator supplies the number.
            get
            {
                if (this.ViewerContext == null || this.ViewerContext.Iterator == null) return -1;

                // IsShowingSummaryPage is read through the type name here, so it is a static
                // member of ViewerContext rather than a per-instance value.
                if (eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) return this.TotalNumberOfSteps;
                else return this.ViewerContext.Iterator.GetCurrentStepNumber(this.ViewerContext.CoreModel);
            }
        }

        public int TotalNumberOfSteps
        {
            // The summary page counts as one extra step: four sections with ShowSummaryPage on
            // give 5, and CurrentStepNumber reports 5 while the summary page is shown. Without a
            // context or iterator the result is -1.
            get
            {
                if (ViewerContext == null || ViewerContext.Iterator == null) return -1;
                int steps = ViewerContext.Iterator.GetTotalNumberOfSteps(ViewerContext.CoreModel);

                if (ShowSummaryPage) steps++;

                return steps;
            }
        }

        #region Constructor

        /// <summary>
        /// Contructor for ViewerModel.
        /// </summary>
        public ViewerModel()
        {
            // Zero width and height, so the control itself takes no room in the layout; it still
            // hosts children such as the hidden input and a ScriptManager.
            Visible = true;
            Width = new Unit(0);
            Height = new Unit(0);
            this.validators = new ValidatorCollection();
            this.navigatorButtonCollection = new BaseNavigatorButtonCollection();
            this.javaScriptRepository = new JavaScriptRepository(this);
            this.ShowSummaryPage = true;
            this.SummaryPageDisplayHelpLink = true;
            // These defaults go through the lazy style getters, which create the style objects on
            // first access.
            this.SummaryPageTitleStyle.Font.Bold = true;
            this.SummaryPageAlternatingItemStyle.BackColor = Color.LightGray;
            this.SummaryPageTitleErrorStyle.ForeColor = Color.Red;
            this.SummaryPageItemErrorStyle.ForeColor = Color.Red;
            // View state is off for this control; the state it keeps between requests lives in
            // session.
            EnableViewState = false;
            RestrictSubmitToLastPage = true;
            RequiredFieldSuffix = " *";
            CssClassError = "error";
        }

        #endregion

        #region Constructor

        static ViewerModel()
        {
            // Installs the property-layer manager for the whole application domain the first time
            // ViewerModel is used, so property-layer lookups resolve through the manager below.
            PropertyLayerAttribute.PropertyLayerManager = new ViewerPropertyLayerManager();
        }

        public class ViewerPropertyLayerManager : IPropertyLayerManager
        {
            public string CurrentLayer
            {
                get
                {
                    // A layer set for this request (see CreateScope) wins over the model's endpoint.
                    if (HttpContext.Current.Items.Contains(CurrentLayerKey)) return (string)HttpContext.Current.Items[CurrentLayerKey];
                    // Falls back to the current workflow endpoint recorded in the core model held
                    // in session, the same entry that ResetFromEventMethod clears.
                    // UpdateModelReferenceNumberAndFlowStatus writes that endpoint meta after a
                    // save or submit. With no core model the layer is null.
                    var model = HttpContext.Current.Session["____coremodel"] as ICoreModel;
                    if (model == null) return null;
                    else return model.GetMeta("priroro:Workflow.CurrentEndpoint");
                }
                // Stored in HttpContext.Items, so it lasts for the current request only. Once it
                // has been set, even to null, the key exists and the getter returns the stored
                // value instead of falling back to the model.
                set { HttpContext.Current.Items[CurrentLayerKey] = value; }
            }

            private const string CurrentLayerKey = "____propertylayer";

            public bool CheckLayerOnly { get; set; }

            /// <summary>
            /// Sets the layer for the rest of the request until the scope is disposed, which puts the
            /// layer seen at creation back.
            /// </summary>
            public IDisposable CreateScope(string endpointName)
            {
                // The preserved value is whatever CurrentLayer returned at creation, which may
                // have come from the model. Example: with no request value and model endpoint
                // "Review", CreateScope("Approve") sets "Approve", and disposing writes "Review"
                // into Items, so later reads in the same request return "Review" even if the
                // model's endpoint changes.
                string preserved = CurrentLayer;
                CurrentLayer = endpointName;
                return new LayerScope(() => CurrentLayer = preserved);
            }

            /// <summary>
            /// Runs the restore action on each Dispose call, so disposing twice restores twice.
            /// </summary>
            private sealed class LayerScope : IDisposable
            {
                private readonly Action _restore;
                public LayerScope(Action restore) { _restore = restore; }
                public void Dispose() { _restore(); }
            }
        }

        #endregion

        #region Overriding of events

        protected override void CreateChildControls()
        {
            // Per-request entry point, and the order matters. The control's ID goes to session,
            // the one-shot submit and save flags are consumed, and the context is ensured. Then a
            // hidden input and, if the page has none, a ScriptManager are added, companion
            // controls are wired, and version and culture comments are emitted. Any exception
            // registers the error, which saves for a logged-in user and resets state, and is then
            // rethrown.
            try
            {
                // Once ResetFromEventMethod has run on this control, nothing is built.
                if (isLeaving)
                {
                    log.Debug("IsLeaving = true. Exiting");
                    return;
                }

                if (IsError)
                {
                    log.Debug("IsError = true. Exiting");
                    return;
                }

                ViewerModelID = ID;
                // A request that follows a submit or save clears both flags and skips URL-change
                // detection, so that request keeps the current model instead of possibly starting
                // over.
                if (IsSubmitting || IsSaving)
                {
                    IsSubmitting = false;
                    IsSaving = false;
                }
                else
                {
                    // May restart the document through InitializeModel when the stored mode, URL
                    // or query string call for it.
                    DiscoverUrlChange();
                }

                if (!IsError)
                {
                    // Passes false, so an ordinary request builds a context only when none exists
                    // or the session says the model is not initialized. InitializeModel is the
                    // caller that passes true.
                    EnsureViewerContext(false);
                    // Adds an empty hidden input, with view state off, to this control's children
                    // on every request that gets this far.
                    ForcePostBack();
                }
                //This will make sure that if there is no asp:scriptmanager on the page, one will be added dynamically.
                if (ScriptManager.GetCurrent(this.Page) == null)
                {
                    ScriptManager manager = new ScriptManager();
                    this.Controls.Add(manager);
                }

                // Runs on every request, because the section and its event subscriptions belong to
                // this request's control tree.
                this.ViewerModelWireUp();

                WriteViewerVersion();
                WriteServerVersion();
                WriteCultureInfo();
            }
            catch
            {
                this.RegisterException();
                throw;
            }
        }
        private void ViewerModelWireUp()
        {
            // A section assigned by the page wins; otherwise the first Section anywhere in the
            // page is used. Without a section, nothing is wired.
            if (this.section == null)
            {
                this.section = ViewerModel.FindControlRecursive<Section>(this.Page);
            }
            if (this.section != null)
            {
                this.section.ViewerModel = this;
                this.ViewerSectionClientID = this.section.ClientID;
                this.PerformDocumentMapSectionEventWireup();
                this.PerformSectionEventWireup();
            }
        }
        
        public void EnsureViewerContext(bool initializeCoreModel)
        {
            // Builds a context only when none exists or the session model is not initialized. The
            // id given to the factory depends on ViewerMode: the preview ID, the template Guid or
            // short name plus an optional version, the instance Guid or reference number, or the
            // copy ID. In Undefined mode the id stays null. initializeCoreModel is true only when
            // InitializeModel is the caller.
            if (ViewerContext == null || !IsInitialized)
            {
                object id = null;
                int? version = null;

                if (ViewerMode == ViewerMode.Preview)
                {
                    id = GetDocumentPreviewID();
                }
                else if (ViewerMode == ViewerMode.NewInstance)
                {
                    id = GetDocumentTemplateIDOrShortName();
                    version = GetVersion();
                }
                else if (ViewerMode == ViewerMode.Resume)
                {
                    id = GetDocumentInstanceIDOrReferenceNumber();
                }
                else if (ViewerMode == ViewerMode.CopyInstance)
                {
                    id = GetCopyInstanceID();
                }

                // A malformed subscriber ID raises an error here, and the isError check below then
                // skips building the context.
                Guid subscriberConsumerID = GetSubscriberConsumerIDFromQueryString();

                if (!isError)
                {
                    // The factory gets this model's callbacks for higher security level,
                    // authorization, resume login, errors, culture change and device change, so
                    // any of those handlers may run during Create. The copy settings held at the
                    // end of this class are passed too.
                    this.ViewerContext = new ViewerContextFactory(this.ConfigurationSettings, OnHigherSecurityLevelRequired, OnAuthorizationRequired, OnResumeAuthenticationRequired)
                        .Create(ViewerMode, initializeCoreModel, SubmitUserUsername, SubmitUserNamespace, ConsumerShareMode, PreferredUICulture, RaiseError, id, version, subscriberConsumerID, OnEffectiveUICultureChanged, HttpContext.Current.Request.Url, this._copySettings, IgnoreSubmitUser, SecurityLevel, PreferredDevice, OnEffectiveDeviceChanged);
                }
            }

        }

        /// <summary>
        /// Requested device. If the chosen template does not support it, EffectiveDeviceChanged is
        /// raised through the factory callback.
        /// </summary>
        public eDocument.Core.Services.Service.Device PreferredDevice { get; set; }

        private void ForcePostBack()
        {
            HtmlInputHidden viewerModelHidden = new HtmlInputHidden();
            viewerModelHidden.EnableViewState = false;
            this.Controls.Add(viewerModelHidden);
        }

        private void DiscoverUrlChange()
        {
            // Decides whether this request starts the document over. It does when no mode is
            // stored, when no URL is stored (as after ResetFromEventMethod), or when the query
            // string differs from the stored snapshot. Example: a stored ShortName=Tax against a
            // request with ShortName=Tax&lang=da differs in count, so the model restarts; the same
            // pairs in a different order do not.
            log.Debug("DiscoverUrlChange() start");
            bool shouldInitializeModel = false;
            if (ViewerMode == ViewerMode.Undefined)
            {
                log.Debug("ViewerModel.ViewerMode is Undefined. Initializing model");
                shouldInitializeModel = true;
            }
            else if (string.IsNullOrEmpty(CurrentUrl))
            {
                log.Debug("ViewerModel.CurrentUrl is null or empty string. Initializing model");
                shouldInitializeModel = true;
            }
            else if (QueryHasChanged())
            {
                log.Debug("ViewerModel.CurrentUrl is different from Request.Url.AbsoluteUri. ViewerModel.CurrentUrl = " + CurrentUrl + " Request.Url.AbsoluteUri = " + HttpContext.Current.Request.Url.AbsoluteUri + "Initializing model.");
                shouldInitializeModel = true;
            }

            if (shouldInitializeModel)
            {
                IsNewViewerModel = true;

                // The URL and query snapshot are stored only after InitializeModel returns, so an
                // exception there skips storing them.
                InitializeModel();
                CurrentUrl = HttpContext.Current.Request.Url.AbsoluteUri;
                CurrentQuery = GetNewCurrentQuery();
            }

            log.Debug("DiscoverUrlChange() end");
        }

        private static Dictionary<string, string> GetNewCurrentQuery()
        {
            // Copies every named query parameter and skips parameters without a name. For a
            // repeated name the collection returns the values joined by commas, so "a=1&a=2" is
            // stored as a = "1,2".
            Dictionary<string, string> query = new Dictionary<string, string>();
            if (HttpContext.Current.Request.QueryString != null)
            {
                foreach (String key in HttpContext.Current.Request.QueryString.AllKeys)
                    if(key != null)
                        query.Add(key, HttpContext.Current.Request.QueryString[key]);
            }
            return query;
        }

        private bool QueryHasChanged()
        {
            // Any difference in count, name or value counts as a change; order does not. Both
            // comparisons are case-sensitive, because the dictionary uses the default string
            // comparer and values are compared with ==. Example: stored {lang: da} against {lang:
            // DA} is a change.
            Dictionary<string, string> currentQuery = CurrentQuery;
            Dictionary<string, string> newQuery = GetNewCurrentQuery();
            if (newQuery.Count != currentQuery.Count)
                return true;

            foreach (KeyValuePair<string, string> newKeyValue in newQuery)
            {
                if (!currentQuery.ContainsKey(newKeyValue.Key))
                    return true;
                if (currentQuery[newKeyValue.Key] != newQuery[newKeyValue.Key])
                    return true;
            }
            return false;
        }

        private bool ValidateDocument()
        {
            // Checks the whole document without moving the user: a second iterator walks the same
            // document, and each section is built into a throwaway Section and validated. The walk
            // stops at the first invalid section and clears the validators that section
            // registered. IsValidating is true during the walk and is reset on both return paths.
            IsValidating = true;
            eDocumentIterator iterator = new eDocumentIterator(ViewerContext.Iterator.Document);

            while (iterator.MoveNext(ViewerContext.CoreModel))
            {
                eDocument.DOM.Section section = iterator.CurrentSection;
                eDocument.Viewer.Controls.Section viewerSection = new Section(this);
                viewerSection.ConstructSection(section, false);
                if (!viewerSection.Validate())
                {
                    this.ClearValidators();
                    IsValidating = false;
                    return false;
                }
            }
            IsValidating = false;
            return true;
        }
        
        private void InitializeModel()
        {
            // Starts the document over. If a model was initialized earlier, its summary flags are
            // cleared first. Then the mode is taken from the query string, the context is built
            // with core model initialization, and the session is marked initialized only when no
            // error was raised. Companion controls are refreshed and Initialized is raised; any
            // exception registers the error and is rethrown.
            try
            {
                log.Debug("InitializeModel() start");

                if (IsInitialized)
                {
                    ViewerContext.IsShowingSummaryPage = false;
                    ViewerContext.HasVisitedSummaryPage = false;
                }
                DetermineViewerMode();
                EnsureViewerContext(true);

                if (!IsError)
                {
                    IsInitialized = true;
                }             
                UpdateViewerControls();
                OnInitialized(new EventArgs());
                log.Debug("InitializeModel() end");
            }
            catch
            {
                RegisterException();
                throw;
            }
        }

        internal void UpdateViewerControls()
        {
            // Refreshes each attached companion control, swallowing an exception from any one so
            // the others still update. Validators registered while the section rebuilds are
            // cleared before the errors control and the remaining controls update.
            if (ViewerSection != null)
            {
                try
                {
                    ViewerSection.UpdateChildControls();
                }
                catch { }
            }
            ClearValidators();

            if (ViewerSectionErrors != null)
            {
                try
                {
                    ViewerSectionErrors.UpdateChildControls();
                }
                catch { }
            }
            if (ViewerDocumentTitle != null)
            {
                try
                {
                    ViewerDocumentTitle.UpdateChildControls();
                }
                catch { }
            }
            if (ViewerDocumentMap != null)
            {
                try
                {
                    ViewerDocumentMap.UpdateChildControls();
                }
                catch { }
            }
            if (ViewerSectionTitle != null)
            {
                try
                {
                    ViewerSectionTitle.UpdateChildControls();
                }
                catch { }
            }
            if (ViewerSectionHelp != null)
            {
                try
                {
                    ViewerSectionHelp.UpdateChildControls();
                }
                catch { }
            }
            if (this.navigatorButtonCollection != null)
            {
                this.UpdateNavigatorButtons();
            }
        }

        /// <summary>
        /// Offsets the field's own tab index by TabsToAdd, caps it at one past HighestTabIndex, and
        /// turns 0 into 1. HighestTabIndex grows by one on every call, whatever index is returned.
        /// Example: TabIndex 3, TabsToAdd 2 and HighestTabIndex 4 give 5, which is not above the
        /// cap of 5, so 5 is returned and HighestTabIndex becomes 5. With TabIndex 9 the sum is 11,
        /// and the cap gives 5.
        /// </summary>
        internal short GetAndUpdateTabIndex(eDocument.Controls.InputField coreInputField)
        {
            // The InputField has its TabIndex set - we have to take into account the value the user has chosen
            // as the starting value and any offset that's used to create some space for fields that are invisible on the client:
            short proposedTabIndex;
            if ((coreInputField.TabIndex + TabsToAdd) > (HighestTabIndex + 1))
            {
                proposedTabIndex = (short)(HighestTabIndex + 1);
            }
            else
            {
                proposedTabIndex = (short)(coreInputField.TabIndex + TabsToAdd);
            }
            if (proposedTabIndex == 0)
            {
                proposedTabIndex = 1;
            }

            HighestTabIndex++;
            return proposedTabIndex;
        }

        /// <summary>
        /// Logs in a user.
        /// </summary>
        /// <param name="username"></param>
        public void LoginUser(string username)
        {
            // Logs in with an empty namespace.
            LoginUser(username, String.Empty);
        }

        /// <summary>
        /// Logs in a user.
        /// </summary>
        /// <param name="username"></param>
        public void LoginUser(string username, string _namespace)
        {
            // Both values go through the property setters, which copy them into the context's
            // submit user when a context exists. SecurityLevel is left as it was.
            log.DebugFormat("LoginUser({0}, {1}) start", username, _namespace);
            this.SubmitUserUsername = username;
            this.SubmitUserNamespace = _namespace;
        }

        /// <summary>
        /// Gets the current eDocument as a PDF-document.
        /// </summary>
        /// <returns>The eDocument as a byte array - a PDF document.</returns>
        public byte[] GetPdf()
        {
            // The core's PdfGenerator is no longer in use: the document's PDF is its friendly PDF.
            return GetFriendlyPdf();
        }

        public byte[] GetFriendlyPdf()
        {
            // Builds a context if none exists, without initializing the core model. It then
            // renders the current document, model, consumer, subscription and template in the
            // model's own culture name. It needs a context with an iterator, a core model and a
            // consumer.
            EnsureViewerContext(false);
            eDocument.Core.ResponseGen.FriendlyPdf.FriendlyPdfGenerator generator = new eDocument.Core.ResponseGen.FriendlyPdf.FriendlyPdfGenerator();
            byte[] pdf = generator.GeneratePdf(new eDocument.Core.ResponseGen.FriendlyPdf.GeneratePdfRequest(ViewerContext.Iterator.Document, ViewerContext.CoreModel,
                ViewerContext.ConsumerContext.Consumer, ViewerContext.SubscriptionContext, ViewerContext.Template, ViewerContext.CoreModel.EffectiveUICulture));
            return pdf;
        }

        public SummaryPage GetSummaryPageControl(bool isPrinterFriendly)
        {
            // Returns a new summary page control bound to this model. It is not added to any page,
            // so the caller places and renders it.
            SummaryPage sumPageCtrl = new SummaryPage(this);
            sumPageCtrl.IsPrinterFriendly = isPrinterFriendly;
            return sumPageCtrl;
        }

        private bool PerformSubmit(string workflowFlowruleName)
        {
            // Submits the instance and returns whether the service accepted it. The request is
            // built first, Submitting handlers may then add security info, auth info is recorded
            // in the model, and the model XML is sent only when the model is dirty. IsSubmitting
            // is set just before the call, so the next request keeps the model. On success, the
            // submitted time, reference number and workflow status come back into the model; on
            // failure, RaiseError runs and false is returned.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("PerformSubmit() start");
            }
            SubmitEDocumentInstanceRequest request = CreateRequest<SubmitEDocumentInstanceRequest>(_configuration, null);
            request.ConsumerShareMode = ConsumerShareMode;
            SubmittingEventArgs submittingEventArgs = new SubmittingEventArgs(IsUserLoggedIn);
            // Submitting is raised before the model XML is taken, so AdditionalSecurityInfo added
            // by a handler can be written into priroro:AuthInfo first.
            OnSubmitting(submittingEventArgs);

            // Either source sets priroro:AuthInfo to "true" and adds one meta entry per item.
            if (SecurityLevel.HasValue || submittingEventArgs.AdditionalSecurityInfo.Count != 0)
            {
                this.ViewerContext.CoreModel.SetField("priroro:AuthInfo", "true");

                // The security level is written with the invariant culture, so level 3 is stored
                // as "3" whatever the request culture is.
                if (SecurityLevel.HasValue)
                    this.ViewerContext.CoreModel.SetMeta(new FieldIdentificator("priroro:AuthInfo"), "SecurityLevel", SecurityLevel.Value.ToString(CultureInfo.InvariantCulture));

                if (submittingEventArgs.AdditionalSecurityInfo.Count != 0)
                {
                    foreach (var securityInfo in submittingEventArgs.AdditionalSecurityInfo)
                        this.ViewerContext.CoreModel.SetMeta(new FieldIdentificator("priroro:AuthInfo"), securityInfo.Key, securityInfo.Value);
                }
            }
            else
            {
                this.ViewerContext.CoreModel.SetField("priroro:AuthInfo", null); //cleanup
            }

            // A clean model sends no XML; the request then carries only identifiers, the user and
            // the location.
            if (ViewerContext.CoreModel.IsDirty)
            {
                request.ModelXml = ViewerContext.CoreModel.ExtractXml(true, true, true).InnerXml; 
            }
            request.eDocumentInstanceID = ViewerContext.CoreModel.eDocumentInstanceID;
            if (IsUserLoggedIn)
            {
                request.SubmitUser = new eDocument.Viewer.Services.SubmitUser();
                request.SubmitUser.Username = ViewerContext.SubmitUser.Username;
                // A null namespace is sent as an empty string.
                request.SubmitUser.Namespace = ViewerContext.SubmitUser.Namespace == null ? string.Empty : ViewerContext.SubmitUser.Namespace;
            }
            request.eDocumentTemplateVersionID = ViewerContext.CoreModel.eDocumentTemplateVersionID;
            request.PathIndex = ViewerContext.Iterator.SectionLocation.PathIndex;
            request.SectionIndex = ViewerContext.Iterator.SectionLocation.SectionIndex;
            request.ReferenceNumber = ViewerContext.CoreModel.ReferenceNumber;
            request.CreatedOn = ViewerContext.CoreModel.InitializedOn;
            request.IgnoreSubmitUser = IgnoreSubmitUser;
            request.WorkflowFlowruleName = workflowFlowruleName;
            // With a subscription context, the current consumer's ID goes out as the subscriber
            // ID; otherwise the field stays unset.
            if (ViewerContext.SubscriptionContext != null)
            {
                request.SubscriberConsumerID = ViewerContext.ConsumerContext.Consumer.ConsumerID;
            }
            var performanceEvent = new PerformanceEvent();
            IsSubmitting = true;
            SubmitEDocumentInstanceResponse response = ConfigurationSettings.GetService().SubmitInstance(request);
            performanceEvent.Log(response.IsSuccess ? "03" : "04", log);

            if (log.IsDebugEnabled)
            {
                // Credentials are removed while the request is serialized for the debug log and
                // put back afterwards. The configured password therefore does not appear in the
                // log, and the request object ends up unchanged.
                var credentials = request.Credentials;
                request.Credentials = null;
                log.DebugFormat("Submit:\nrequest:\n{0}\nresponse:\n{1}", request.ToJson(), response.ToJson());
                request.Credentials = credentials;
            }

            if (response.IsSuccess)
            {
                log.Debug(string.Format("Submit performed. CoreModel.IsDirty = {0}", ViewerContext.CoreModel.IsDirty));
                ViewerContext.CoreModel.SubmittedOn = response.SubmittedOn;

                UpdateModelReferenceNumberAndFlowStatus(response);
            }
            else
            {
                DefaultErrorInformation errorInformation = new DefaultErrorInformation(log, response);
                RaiseError(errorInformation);
            }
            log.Debug("PerformSubmit() end");

            return response.IsSuccess;
        }

        /// <summary>
        /// Clears the eDocument in memory, without saving it. Do not use unless during exceptions.
        /// </summary>
        public static void Clear()
        {
            // A throwaway instance is enough, because the state it resets is kept in session
            // rather than in a live control.
            var viewerModel = new ViewerModel();
            viewerModel.ResetFromEventMethod();
        }

        /// <summary>
        /// Static save of instance on template. Neccesary to call EnsureViewerContext and set user
        /// </summary>
        public static void Save(string username, string _namespace)
        {
            // Saves for a given user outside the page flow. A throwaway model logs the user in,
            // builds a context from session and the current request, and writes the full model,
            // not only the changes, when a context results. State is reset afterwards whether the
            // save succeeded or threw.
            log.DebugFormat("static Save({0}, {1}) start", username, _namespace);
            var viewerModel = new ViewerModel();
            try
            {
                viewerModel.SubmitUserUsername = username;
                viewerModel.SubmitUserNamespace = _namespace;
                viewerModel.EnsureViewerContext(false);
                if (viewerModel.ViewerContext != null)
                {
                    viewerModel.PerformSave(false);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                viewerModel.ResetFromEventMethod();
            }
        }

        public bool PerformSave()
        {
            // Requires a logged-in user and otherwise throws InvalidOperationException. The
            // visible section's values are copied into the model and only the changes are sent.
            // Session state is reset afterwards in every case, so the next request starts the
            // document over.
            try
            {
                if (!IsUserLoggedIn)
                {
                    throw new InvalidOperationException("Cannot PerformSave() when no user is logged in.");
                }
                if (ViewerSection != null)
                {
                    ViewerSection.SaveValues();
                }
                return PerformSave(true);
            }
            catch
            {
                throw;
            }
            finally
            {
                ResetFromEventMethod();
            }
        }

        private bool PerformSave(bool onlyChanges)
        {
            // Returns true without calling the service when no user is logged in. With onlyChanges
            // true, a clean model is skipped as well; with false, the service is called anyway,
            // with ModelXml null when nothing changed. A failure raises an error and returns
            // false, and IsSaving then stays true, so RaiseError and RegisterException do not
            // attempt their automatic save again.
            bool isSuccess = true;
            if (log.IsDebugEnabled)
            {
                log.Debug(string.Format("PerformSave({0}) start", onlyChanges));
            }
            if (IsUserLoggedIn)
            {
                // Example: onlyChanges false with a clean model gives true, so a full save request
                // still goes out; onlyChanges true with a clean model gives false.
                bool mustPerformSave = !onlyChanges || (onlyChanges && ViewerContext.CoreModel.IsDirty);
                if (mustPerformSave)
                {
                    SavevlaRenInstanceRequest request = CreateRequest<SavevlaRenInstanceRequest>(_configuration, null);
                    request.ModelXml = ViewerContext.CoreModel.IsDirty ? ViewerContext.CoreModel.ExtractXml(onlyChanges, true, true).InnerXml : null;
                    request.eDocumentInstanceID = ViewerContext.CoreModel.eDocumentInstanceID;
                    request.ConsumerShareMode = ConsumerShareMode;
                    if (IsUserLoggedIn)
                    {
                        request.SubmitUser = new Services.SubmitUser();
                        request.SubmitUser.Username = ViewerContext.SubmitUser.Username;
                        request.SubmitUser.Namespace = ViewerContext.SubmitUser.Namespace == null ? string.Empty : ViewerContext.SubmitUser.Namespace;
                    }
                    request.eDocumentTemplateVersionID = ViewerContext.CoreModel.eDocumentTemplateVersionID;
                    request.PathIndex = ViewerContext.Iterator.SectionLocation.PathIndex;
                    request.SectionIndex = ViewerContext.Iterator.SectionLocation.SectionIndex;
                    request.ReferenceNumber = ViewerContext.CoreModel.ReferenceNumber;
                    request.CreatedOn = ViewerContext.CoreModel.InitializedOn;
                    // The current query string, minus the viewer's own parameters, is sent with
                    // the request; GetQueryString shows what is stripped.
                    request.QueryString = GetQueryString();
                    request.IgnoreSubmitUser = IgnoreSubmitUser;
                    if (ViewerContext.SubscriptionContext != null)
                    {
                        request.SubscriberConsumerID = ViewerContext.ConsumerContext.Consumer.ConsumerID;
                    }
                    ViewerService viewerService = ConfigurationSettings.GetService();
                    var performanceEvent = new PerformanceEvent();
                    this.IsSaving = true;

                    // Unlike PerformSubmit, only SecurityLevel is recorded here. Without it, any
                    // auth info field left from earlier is cleared.
                    if (SecurityLevel.HasValue)
                    {
                        this.ViewerContext.CoreModel.SetField("priroro:AuthInfo", "true");
                        this.ViewerContext.CoreModel.SetMeta(new FieldIdentificator("priroro:AuthInfo"), "SecurityLevel", SecurityLevel.Value.ToString(CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        this.ViewerContext.CoreModel.SetField("priroro:AuthInfo", null); //cleanup
                    }

                    SavevlaRenInstanceResponse response = viewerService.SaveInstance(request);
                    performanceEvent.Log(response.IsSuccess ? "01" : "02", log);

                    if (log.IsDebugEnabled)
                    {
                        var credentials = request.Credentials;
                        request.Credentials = null;
                        log.DebugFormat("Save:\nrequest:\n{0}\nresponse:\n{1}", request.ToJson(), response.ToJson());
                        request.Credentials = credentials;
                    }

                    if (response.IsSuccess)
                    {
                        IsSaving = false;

                        UpdateModelReferenceNumberAndFlowStatus(response);

                        log.Debug(string.Format("Save performed. OnlyChanges = {0}, CoreModel.IsDirty = {1}", onlyChanges, this.ViewerContext.CoreModel.IsDirty));
                    }
                    else
                    {
                        isSuccess = false;
                        DefaultErrorInformation errorInformation = new DefaultErrorInformation(log, response);
                        RaiseError(errorInformation);
                    }
                }
                else
                {
                    log.Debug(string.Format("Save not performed. OnlyChanges = {0}, CoreModel.IsDirty = {1}", onlyChanges, this.ViewerContext.CoreModel.IsDirty));
                }
            }
            log.Debug("PerformSave() end");

            return isSuccess;
        }

        /// <summary>
        /// PerformSubmit passes a SubmitEDocumentInstanceResponse here, so that type must derive
        /// from SavevlaRenInstanceResponse. Empty fields in the response leave the model's
        /// values unchanged.
        /// </summary>
        private void UpdateModelReferenceNumberAndFlowStatus(eDocument.Viewer.Services.SavevlaRenInstanceResponse response)
        {
            if (!string.IsNullOrEmpty(response.UpdatedReferenceNumber)) this.ViewerContext.CoreModel.ReferenceNumber = response.UpdatedReferenceNumber;
            if (!string.IsNullOrEmpty(response.UpdatedFlowStatusName)) this.ViewerContext.CoreModel.SetMeta("priroro:Workflow.CurrentStatus", response.UpdatedFlowStatusName);
            // The endpoint written here is what ViewerPropertyLayerManager.CurrentLayer falls back
            // to, so a save or submit that moves the workflow also changes the property layer for
            // later reads.
            if (!string.IsNullOrEmpty(response.UpdatedFlowEndpointName)) this.ViewerContext.CoreModel.SetMeta("priroro:Workflow.CurrentEndpoint", response.UpdatedFlowEndpointName);
        }

        /// <summary>
        /// Fills in what every service request carries: the configured consumer credentials, the
        /// ASP.NET session ID, the client IP, the full request URL, a new random request ID and the
        /// thread's UI culture name. The optional callback adjusts the request last. It needs a
        /// non-null configuration and a current HttpContext with a session.
        /// </summary>
        internal static TRequest CreateRequest<TRequest>(Configuration configuration, System.Action<ViewerRequest> updateRequest) where TRequest : ViewerRequest, new()
        {
            TRequest request = new TRequest();

            request.Credentials = new eDocument.Viewer.Services.Credentials();
            request.Credentials.Username = configuration.Username;
            request.Credentials.Password = configuration.Password;
            request.SessionId = HttpContext.Current.Session.SessionID;
            request.ClientIp = HttpContext.Current.Request.UserHostAddress;
            request.ViewerUrl = HttpContext.Current.Request.Url.AbsoluteUri;
            request.RequestID = Guid.NewGuid().ToString();
            request.UiCultureString = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            if(updateRequest != null) updateRequest(request);
            return request;
        }

        private string GetQueryString()
        {
            // Removes the viewer's own name=value pairs, built from the context's values, then
            // tidies the separators and drops the leading question mark. Example:
            // "?ShortName=Tax&lang=da&Version=3" with short name Tax and version 3 becomes
            // "?&lang=da&", then "lang=da&", then "lang=da". Removal is a plain text replace, so a
            // pair is removed only when it is written exactly as formatted here.
            string queryString = HttpContext.Current.Request.Url.Query;
            queryString = queryString.Replace(string.Format("{0}={1}", "eDocumentInstanceID", ViewerContext.CoreModel.eDocumentInstanceID), string.Empty);
            queryString = queryString.Replace(string.Format("{0}={1}", "eDocumentTemplateID", ViewerContext.Template.TemplateID), string.Empty);
            queryString = queryString.Replace(string.Format("{0}={1}", "SubscriberConsumerID", ViewerContext.ConsumerContext.Consumer.ConsumerID), string.Empty);
            queryString = queryString.Replace(string.Format("{0}={1}", "ReferenceID", ViewerContext.CoreModel.ReferenceNumber), string.Empty);
            queryString = queryString.Replace(string.Format("{0}={1}", "ShortName", HttpUtility.UrlEncode(ViewerContext.Template.ShortName)), string.Empty);
            queryString = queryString.Replace(string.Format("{0}={1}", "Version", ViewerContext.CoreModel.eDocumentTemplateVersionNumber), string.Empty);
            if (!string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["CopyInstanceID"]))
                queryString = queryString.Replace(string.Format("{0}={1}", "CopyInstanceID", HttpContext.Current.Request.QueryString["CopyInstanceID"]), string.Empty);
            queryString = queryString.Replace("?&", string.Empty);
            queryString = queryString.Replace("?", string.Empty);
            queryString = queryString.Replace("&&", "&");
            if (queryString.EndsWith("&"))
                queryString = queryString.Remove(queryString.Length - 1, 1);
            return queryString;
        }

        public bool ContainsIterator()
        {
            // True when a context with an iterator exists. The navigation handlers check this
            // before moving.
            return ViewerContext != null && ViewerContext.Iterator != null;
        }

        private static void IgnoreThreadAbortException(System.Threading.ThreadAbortException ex)
        {
            //Specifically, Do nothing, due to how .NET works, Response.Redirect always throws this - and it's no use for us, however.
        }

        /// <summary>
        /// Registers a script in the parent page of the ViewerModel
        /// </summary>
        /// <param name="key">A unique, case-sensitive string key used to identify the script. This parameter can't be null.</param>
        /// <param name="script">The content of the script, e.g. "alert('Script registered successfully.');".</param>
        internal void RegisterClientScriptBlock(string key, string script)
        {
            // Does nothing without a page or for a blank script. Registration is keyed by this
            // control's type and the key, so the page emits a given key once however often it is
            // registered.
            if (this.Page != null)
            {
                if (script != null && script.Trim().Length > 0)
                {
                    this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), key, script);
                }
            }
        }
        		
        /// <summary>
        /// Returns true if 
        ///  - ViewerFieldHelp is != null OR
        ///  - ViewerGuidanceBox is != null
        /// </summary>
        /// <returns></returns>
        internal bool ShouldCreateFieldHelpJavaScript()
        {
            // Reads client IDs from session, so the answer reflects controls attached on earlier
            // requests until a setter stores null.
            bool result = ViewerFieldHelpClientID != null || ViewerGuidanceBoxClientID != null;
            return result;
        }

        private void PerformSectionEventWireup()
        {
            // Subscribes to the section's summary link click. ViewerModelWireUp calls it for each
            // request's section.
            section.SummaryLinkClick += new EventHandler<ViewerMoveEventArgs>(SummaryPage_SummaryLinkClick);
        }

        private void PerformSectionErrorsEventWireup()
        {
            ViewerSectionErrors.SummaryLinkClick += new EventHandler<ViewerMoveEventArgs>(SectionErrors_SummaryLinkClick);
        }

        private void PerformDocumentMapSectionEventWireup()
        {
            // Needs both the map and the section, which can be attached in either order. The map's
            // setter calls it, and ViewerModelWireUp calls it again once the section is known.
            if (ViewerDocumentMap == null || ViewerSection == null)
            {
                //do nothing
                return;
            }
            section.SelectedPathChanged += new EventHandler<ViewerEventArgs>(Section_SelectedPathChanged);
            SelectedPathChanged += new EventHandler<ViewerEventArgs>(ViewerDocumentMap.SelectedPathChanged);
        }

        private void PerformDocumentMapEventWireup()
        {
            // The map's summary-page item opens the summary page through SummaryButtonClick.
            ViewerDocumentMap.SummaryPageItemClick += new EventHandler<DocumentMapEventArgs>(DocumentMap_SummaryPageItemClick);
        }

        public void AddNavigatorButton(BaseNavigatorButton navigatorButton)
        {
            // A null button is ignored; an added button gets a back-reference to this model.
            if (navigatorButton != null)
            {
                ViewerNavigatorButtons.Add(navigatorButton);
                navigatorButton.ViewerModel = this;
            }
        }

        public void ClearNavigatorButtons()
        {
            ViewerNavigatorButtons.Clear();
        }

        internal void AddValidator(BaseValidator validator)
        {
            // Adding a validator that is already in the collection does nothing.
            if (!validators.Contains(validator))
            {
                validators.Add(validator);
            }
        }

        internal static object GetDocumentTemplateIDOrShortName()
        {
            // The template ID wins over the short name. Request[...] searches the query string,
            // form, cookies and server variables in that order, and a template ID that is not a
            // valid Guid makes the Guid constructor throw FormatException.
            if (!string.IsNullOrEmpty(HttpContext.Current.Request["eDocumentTemplateID"])) return new Guid(HttpContext.Current.Request["eDocumentTemplateID"]);
            else if (!string.IsNullOrEmpty(HttpContext.Current.Request["ShortName"])) return HttpContext.Current.Request["ShortName"];
            else return null;
        }

        /// <overloads>
        /// Gets the version of the eDocument.
        /// </overloads> 
        /// <summary>
        /// Gets the version of the eDocument from the query string.
        /// </summary>
        internal static int? GetVersion()
        {
            // Example: "3" gives 3, an empty or absent value gives null, and "v3" throws
            // ArgumentException.
            if (string.IsNullOrEmpty(HttpContext.Current.Request["Version"])) return null;
            int version;
            bool isValid = int.TryParse(HttpContext.Current.Request["Version"], out version);
            if (!isValid) throw new ArgumentException("Parameter Version must be a valid integer value.");
            return version;
        }

        internal static object GetDocumentInstanceIDOrReferenceNumber()
        {
            // Same lookup as for the template: the instance ID wins over the reference number, and
            // a non-Guid instance ID throws FormatException.
            if (!string.IsNullOrEmpty(HttpContext.Current.Request["eDocumentInstanceID"])) return new Guid(HttpContext.Current.Request["eDocumentInstanceID"]);
            else if (!string.IsNullOrEmpty(HttpContext.Current.Request["ReferenceID"])) return HttpContext.Current.Request["ReferenceID"];
            else return null;
        }

        internal static string GetDocumentPreviewID()
        {
            // Returns the raw value, or null when it is absent.
            return HttpContext.Current.Request["eDocumentPreviewID"];
        }

        internal static string GetCopyInstanceID()
        {
            return HttpContext.Current.Request["CopyInstanceID"];
        }

        private Guid GetSubscriberConsumerIDFromQueryString()
        {
            // Reads SubscriberConsumerID, or scid when that is empty. An empty value gives
            // Guid.Empty. A malformed one raises error code 34 and also returns Guid.Empty, and
            // the raised error stops EnsureViewerContext from building a context.
            Guid subscriberConsumerID = Guid.Empty;
            String subscriberConsumerIDString = HttpContext.Current.Request["SubscriberConsumerID"];
            if (String.IsNullOrEmpty(subscriberConsumerIDString))
            {
                subscriberConsumerIDString = HttpContext.Current.Request["scid"];
            }
            if (!String.IsNullOrEmpty(subscriberConsumerIDString))
            {
                try
                {
                    subscriberConsumerID = new Guid(subscriberConsumerIDString);
                }
                catch (FormatException)
                {
                    var error = new DefaultErrorInformation(log) { ErrorCode = "34", Message = "SubscriberConsumerID has an invalid format." };
                    RaiseError(error);
                }
            }
            return subscriberConsumerID;
        }

        private void DetermineViewerMode()
        {
            // Chooses the mode from the query string. A template plus an instance raises error 35,
            // and none of the four parameters raises 36; in both cases ViewerMode keeps its
            // previous value. Otherwise new instance wins over resume, preview and copy, in that
            // order, so a template ID with a preview ID starts a new instance. The preview ID is
            // kept in session only for Preview.
            log.Debug("DetermineViewerMode() start");
            object documentTemplateIDOrShortName = ViewerModel.GetDocumentTemplateIDOrShortName();
            object documentInstanceIDOrReferenceNumber = ViewerModel.GetDocumentInstanceIDOrReferenceNumber();
            string documentPreviewID = ViewerModel.GetDocumentPreviewID();
            string copyInstanceID = ViewerModel.GetCopyInstanceID();
            bool isNewInstance = documentTemplateIDOrShortName != null;
            bool isResume = documentInstanceIDOrReferenceNumber != null;
            bool isPreview = ValueUtil.HasValue(documentPreviewID);
            bool isCopyInstance = !String.IsNullOrEmpty(copyInstanceID);

            if (isNewInstance && isResume)
            {
                var error = new DefaultErrorInformation(log) { ErrorCode = "35", Message = "Unable to determine viewermode because both templateID and instanceID was supplied. Supply either templateID or instanceID." };
                RaiseError(error);
            }
            else if (!isNewInstance && !isResume && !isPreview && !isCopyInstance)
            {
                var error = new DefaultErrorInformation(log) { ErrorCode = "36", Message = "Unable to determine viewermode because neithter templateID nor instanceID was supplied. Supply either templateID or instanceID." };
                RaiseError(error);
            }
            else if (isNewInstance)
            {
                log.Debug("URL contains eDocumentTemplateID");
                ViewerMode = ViewerMode.NewInstance;
                eDocumentPreviewID = null;
            }
            else if (isResume)
            {
                log.Debug("URL contains eDocumentInstanceID");
                ViewerMode = ViewerMode.Resume;
                eDocumentPreviewID = null;
            }
            else if (isPreview)
            {
                log.Debug("URL contains eDocumentPreviewID");
                eDocumentPreviewID = documentPreviewID;
                ViewerMode = ViewerMode.Preview;
            }
            else if (isCopyInstance)
            {
                log.Debug("URL contains CopyInstanceID");
                eDocumentPreviewID = null;
                ViewerMode = ViewerMode.CopyInstance;
            }
            log.Debug("ViewerModel.ViewerMode = " + ViewerMode.ToString());
            log.Debug("DetermineViewerMode() end");
        }

        internal void ClearValidators()
        {
            // Empties both the validator list and its recorded field IDs.
            validators.Clear();
            validators.ClearFieldIDs();
        }

        private void UpdateNavigatorButtons()
        {
            // An exception from one button is swallowed, and it also skips the buttons after it,
            // because the try encloses the whole loop.
            try
            {
                if (navigatorButtonCollection != null)
                {
                    if (navigatorButtonCollection.Count > 0)
                    {
                        foreach (BaseNavigatorButton navigatorButton in navigatorButtonCollection)
                        {
                            navigatorButton.UpdateChildControls();
                        }
                    }
                }
            }
            catch { }
        }

        internal BaseNavigatorButton GetNavigatorButton(NavigatorButtonAction buttonAction)
        {
            // Returns the first button with the given action, or null.
            foreach (BaseNavigatorButton navigatorButton in navigatorButtonCollection)
            {
                if (navigatorButton.ButtonAction == buttonAction)
                {
                    return navigatorButton;
                }
            }
            return null;
        }

        internal bool ContainsNavigatorButtons()
        {
            return navigatorButtonCollection != null && navigatorButtonCollection.Count > 0;
        }

        internal void ClearEventHandlersOnNavigatorButton(NavigatorButtonAction buttonAction)
        {
            // Removes the model's NavigatorButton_Click handler from the first button with that
            // action. Nothing happens when no button matches.
            BaseNavigatorButton navigatorButton = GetNavigatorButton(buttonAction);
            if (navigatorButton != null)
            {
                // Drops the button's one handler, the model's own.
                navigatorButton.NavigatorButtonClick -= this.NavigatorButton_Click;
            }
        }

        internal void RegisterException()
        {
            // Marks the error and attempts a change-only save for a logged-in user when no save is
            // under way, ignoring any failure of that attempt. It then resets session state. Its
            // callers throw or rethrow afterwards.
            isError = true;
            try
            {
                if (IsUserLoggedIn && !IsSaving) PerformSave(true);
            }
            catch { }

            ResetFromEventMethod(); 
        }

        internal void RaiseError(IErrorInformation errorInformation)
        {
            // Handles only the first error per control instance; later calls return at once, which
            // also ends the recursion when the save attempted here fails and calls RaiseError
            // again. It logs, attaches the instance ID and reference number when a model exists,
            // tries a change-only save and records whether it worked, then calls OnError. In
            // Preview mode there is no Error event: state is reset and the message is written
            // straight into the response.
            if (!IsError)
            {
                isError = true;
                errorInformation.Log();
                
                ViewerErrorEventArgs eventArgs = new ViewerErrorEventArgs(errorInformation);
                if (ViewerContext != null && ViewerContext.CoreModel != null)
                {
                    eventArgs.eDocumentInstanceID = ViewerContext.CoreModel.eDocumentInstanceID;
                    eventArgs.ReferenceNumber = ViewerContext.CoreModel.ReferenceNumber;
                }
                if (IsUserLoggedIn && !IsSaving)
                {
                    eventArgs.IsSaved = PerformSave(true);
                }

                if (!(ViewerMode == ViewerMode.Preview))
                {
                    OnError(eventArgs);
                }
                else
                {
                    ResetFromEventMethod();
                    HttpContext.Current.Response.Write(errorInformation.Message);
                }
            }
        }

        internal void SetUsingConstructedViewerSectionForValidation(Section viewerSection)
        {
            // A null section throws ArgumentNullException. The section stays registered until
            // RemoveUsingConstructedViewerSectionForValidation clears it.
            if (viewerSection == null)
            {
                throw new ArgumentNullException("Argument viewerSection cannot be null.");
            }
            isUsingConstructedViewerSectionForValidation = true;
            usingConstructedViewerSectionForValidation = viewerSection;
        }

        internal void RemoveUsingConstructedViewerSectionForValidation()
        {
            isUsingConstructedViewerSectionForValidation = false;
            usingConstructedViewerSectionForValidation = null;
        }
        
        private void WriteViewerVersion()
        {
            // The viewer version is read once per application from this assembly's informational
            // version attribute, cached in application state, and written into the page as an HTML
            // comment.
            if (this.Page != null)
            {
                string version = HttpContext.Current.Application["___priroro_viewerversion"] as string;
                if (version == null)
                {
                    version = Assembly.GetExecutingAssembly().GetCustomAttribute(() => new AssemblyInformationalVersionAttribute("0.0.0.0")).InformationalVersion;
                    HttpContext.Current.Application["___priroro_viewerversion"] = version;
                }
                this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "viewerversion", "<!-- eDocument.Viewer version " + version + " -->\n", false);
            }
        }

        private void WriteServerVersion()
        {
            if (this.Page != null)
            {
                string version = HttpContext.Current.Application["___priroro_serverversion"] as string ?? "0.0.0.0";
                this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "serverversion", "<!-- eDocument.Server version " + version + " -->\n", false);
            }
        }

        private void WriteCultureInfo()
        {
            // Writes the thread's UI and formatting cultures and PreferredUICulture into the page
            // as an HTML comment.
            if (this.Page == null) return;

            this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "cultureinfo",
              "<!-- \n\tCurrentThread.CurrentUICulture: {0} \n\tCurrentThread.CurrentCulture: {1} \n\tViewerModel.PreferredUICulture={2}\n-->\n".FormatWith(
                  System.Threading.Thread.CurrentThread.CurrentUICulture.Name, 
                  System.Threading.Thread.CurrentThread.CurrentCulture.Name, 
                  this.PreferredUICulture), false);
        }

        /// <summary>
        /// Set the server version. Don't use this, except for testing.
        /// </summary>
        /// <param name="version"></param>
        internal static void SetServerVersion(string version)
        {
             // Application-wide: every later request and page sees this value.
             HttpContext.Current.Application["___priroro_serverversion"] = version;
        }

        #endregion

        #region Event-handlers

        private void Section_SelectedPathChanged(object sender, ViewerEventArgs e)
        {
            OnSelectedPathChanged(e);
        }

        private void DocumentMap_SummaryPageItemClick(object sender, DocumentMapEventArgs e)
        {
            // Opens the summary page only when a section is attached, because the move saves that
            // section's values.
            if (ViewerSection != null)
            {
                SummaryButtonClick();
            }
        }

        internal void DocumentMapItemClick(object sender, ViewerMoveEventArgs e)
        {
            MoveToLocation(e);
        }

        internal void MoveToLocation(ViewerMoveEventArgs e)
        {
            // Shared move sequence. It raises Moving, copies the visible section's values into the
            // model while the iterator still points at that section, and leaves the summary page.
            // Then it moves, rebuilds the section and buttons, and raises Moved, which may
            // auto-save.
            OnMoving(null);
            section.SaveValues();
            ViewerContext.IsShowingSummaryPage = false;
            ViewerContext.Iterator.MoveTo(e.SectionLocation);
            section.UpdateChildControls();
            UpdateNavigatorButtons();
            OnMoved(null);
        }


        private void FirstButtonClick(object sender, ViewerEventArgs e)
        {
            OnMoving(null);
            // Without an iterator no move happens, but Moving and Moved still fire.
            if (this.ContainsIterator())
            {
                section.SaveValues();
                ViewerContext.IsShowingSummaryPage = false;
                ViewerContext.Iterator.MoveFirst(ViewerContext.CoreModel);
                section.UpdateChildControls();
                UpdateNavigatorButtons();
            }
            OnMoved(null);
        }

        private void PreviousButtonClick(object sender, ViewerEventArgs e)
        {
            OnMoving(null);
            section.SaveValues();
            // From the summary page, Previous returns to the section the iterator still points at,
            // without moving.
            if (ViewerContext.IsShowingSummaryPage)
            {
                ViewerContext.IsShowingSummaryPage = false;
            }
            else
            {
                ViewerContext.Iterator.MovePrevious(ViewerContext.CoreModel);
            }
            section.UpdateChildControls();
            UpdateNavigatorButtons();
            OnMoved(null);
        }

        private void NextButtonClick(object sender, ViewerEventArgs e)
        {
            OnMoving(null);
            section.SaveValues();
            ViewerContext.IsShowingSummaryPage = false;
            // On the last section with the summary page on, Next shows the summary page and leaves
            // the iterator where it is; otherwise the iterator moves. Example: with four sections,
            // Next on section 4 gives the summary page, and on section 3 it gives section 4.
            if (showSummaryPage && !ViewerContext.Iterator.CanMoveNext(ViewerContext.CoreModel))
            {
                ViewerContext.IsShowingSummaryPage = true;
            }
            else
            {
                ViewerContext.Iterator.MoveNext(ViewerContext.CoreModel);
            }
            section.UpdateChildControls();
            UpdateNavigatorButtons();
            OnMoved(null);
        }

        private void SaveAndExitButtonClick(object sender, ViewerEventArgs e)
        {
            // Performs a full save, not only the changes. The exit event fires only when the save
            // worked, because a failed save has already gone through RaiseError. The subscription
            // and consumer return URLs go into the arguments for the handler.
            if (e == null)
            {
                e = new ViewerEventArgs();
            }
            if (ViewerContext.SubscriptionContext != null)
            {
                e.ReturnUrlOnSubscription = ViewerContext.SubscriptionContext.ReturnUrlOnSubscription;
            }
            e.ReturnUrlOnConsumer = ViewerContext.ConsumerContext.ReturnUrlOnConsumer;
            section.SaveValues();
            bool hasSaved = PerformSave(false);
            ClearValidators();
            if (hasSaved)
            {
                OnAfterSaveAndExit(e);
            }
        }
        private void SaveAndContinueButtonClick(object sender, ViewerEventArgs e)
        {
            // Performs a full save without leaving; the user stays on the current section.
            section.SaveValues();
            PerformSave(false);
            ClearValidators();
        }

        private void DelayedSaveButtonClick()
        {
            // Only copies the section's values into the model; nothing is sent to the service
            // before DelayedSave is raised.
            section.SaveValues();
            
            DelayedSaveEventArgs eventArgs = new DelayedSaveEventArgs(CurrentUrl);
            OnDelayedSave(eventArgs);
        }
        
        internal void SubmitButtonClick(string workflowFlowruleName)
        {
            // Values are copied into the model before PerformSubmit takes its XML. On success, the
            // receipt text, reference number, instance ID, template name, full model XML and
            // return URLs go into the Submitted arguments; a failure has already been handled by
            // RaiseError.
            section.SaveValues();
            bool success = PerformSubmit(workflowFlowruleName);
            if (success)
            {
                SubmittedEventArgs eventArgs = new SubmittedEventArgs();
                eventArgs.ReceiptText = ViewerContext.Iterator.Document.GetReceiptText(ViewerContext.CoreModel, ViewerContext.ConsumerContext.Consumer, ViewerContext.Template);
                eventArgs.ReferenceNumber = ViewerContext.CoreModel.ReferenceNumber;
                eventArgs.eDocumentInstanceID = ViewerContext.CoreModel.eDocumentInstanceID;
                eventArgs.TemplateName = ViewerContext.Template.Name;
                eventArgs.CoreModel = ViewerContext.CoreModel.ExtractXml(false, false, false).OuterXml;
                if (ViewerContext.SubscriptionContext != null)
                {
                    eventArgs.ReturnUrlOnSubscription = ViewerContext.SubscriptionContext.ReturnUrlOnSubscription;
                }
                eventArgs.ReturnUrlOnConsumer = ViewerContext.ConsumerContext.ReturnUrlOnConsumer;
                OnSubmitted(eventArgs);
            }
        }

        private void AbortButtonClick(object sender, ViewerEventArgs e)
        {
            // The section's values are copied into the model so OnAborted can save them when
            // PerformSaveWhenAborting is on.
            if (e == null)
            {
                e = new ViewerEventArgs();
            }
            if (ViewerContext.SubscriptionContext != null)
            {
                e.ReturnUrlOnSubscription = ViewerContext.SubscriptionContext.ReturnUrlOnSubscription;
            }
            e.ReturnUrlOnConsumer = ViewerContext.ConsumerContext.ReturnUrlOnConsumer;
            section.SaveValues();
            OnAborted(e);
        }

        internal void SummaryButtonClick()
        {
            // Shows the summary page without moving the iterator and marks it as visited.
            // Direction Still makes ValidationMode strict there, and validators are cleared before
            // Moved fires.
            OnMoving(null);
            section.SaveValues();
            ViewerContext.IsShowingSummaryPage = true;
            ViewerContext.HasVisitedSummaryPage = true;
            MoveDirection = MoveDirection.Still;
            section.UpdateChildControls();
            UpdateNavigatorButtons();
            ClearValidators();
            OnMoved(null);
        }

        private void SignButtonClick()
        {
            // Leaves the summary page without moving, so the current section is shown again with
            // direction Still.
            ViewerContext.IsShowingSummaryPage = false;
            MoveDirection = MoveDirection.Still;
            section.UpdateChildControls();
            UpdateNavigatorButtons();
            ClearValidators();
        }

        private void SummaryPage_SummaryLinkClick(object sender, ViewerMoveEventArgs e)
        {
            // Jumps to the section of the clicked summary item and asks the section to focus that
            // item's field and row. It then validates the section as if moving forward, so its
            // errors appear, and restores the stored direction afterwards. The section is rebuilt
            // once before validation and once after it.
            ClearValidators();
            ViewerContext.IsShowingSummaryPage = false;
            ViewerContext.Iterator.MoveTo(e.SectionLocation);
            section.GiveFocusToFieldWithID = e.FieldGuid;
            section.GiveFocusToRowWithID = e.ContainerIdentificator;
            section.UpdateChildControls();
            MoveDirection prevDir = MoveDirection;
            MoveDirection = MoveDirection.Forward;
            section.Validate();
            MoveDirection = prevDir;
            section.UpdateChildControls();
            UpdateNavigatorButtons();
            if (ViewerSectionErrors != null)
            {
                ViewerSectionErrors.UpdateChildControls();
            }
        }

        private void SectionErrors_SummaryLinkClick(object sender, ViewerMoveEventArgs e)
        {
            // Jumps to the section of the clicked error and focuses its field, clearing validators
            // around each rebuild. Unlike the summary-page link, it does not validate the section.
            ClearValidators();
            ViewerContext.IsShowingSummaryPage = false;
            ViewerContext.Iterator.MoveTo(e.SectionLocation);
            section.GiveFocusToFieldWithID = e.FieldGuid;
            section.UpdateChildControls();
            ClearValidators();
            if (this.ViewerSectionErrors != null)
            {
                this.ViewerSectionErrors.UpdateChildControls();
                ClearValidators();
            }
            if (ViewerSectionErrors != null)
            {
                ViewerSectionErrors.UpdateChildControls();
            }
        }

        internal void NavigatorButton_Click(object sender, EventArgs e)
        {
            // Dispatches a button click by its action; without an iterator nothing happens. The
            // sender is expected to be a BaseNavigatorButton, since its ButtonAction is read.
            BaseNavigatorButton button = sender as BaseNavigatorButton;
            if (this.ContainsIterator())
            {
                if (button.ButtonAction == NavigatorButtonAction.MoveFirst)
                {
                    this.FirstButtonClick(button, null);
                }
                else if (button.ButtonAction == NavigatorButtonAction.MoveNext)
                {
                    this.NextButtonClick(button, null);
                }
                else if (button.ButtonAction == NavigatorButtonAction.MovePrevious)
                {
                    this.PreviousButtonClick(button, null);
                }
                else if (button.ButtonAction == NavigatorButtonAction.Save || button.ButtonAction == NavigatorButtonAction.SaveAndExit)
                {
                    // With delayed saving on and nobody logged in, Save and SaveAndExit hand over
                    // to the consumer instead of calling the service.
                    if (this.EnableDelayedSave && !this.IsUserLoggedIn)
                    {
                        this.DelayedSaveButtonClick();
                    }
                    else
                    {
                        this.SaveAndExitButtonClick(button, null);
                    }
                }
                else if (button.ButtonAction == NavigatorButtonAction.SaveAndContinue)
                {
                    if (this.EnableDelayedSave && !this.IsUserLoggedIn)
                    {
                        throw new Exception("ButtonAction is SaveAndContinue. EnableDelayedSave is true. User is not logged in. This state is currently not supported by the Viewer.");
                    }
                    else
                    {
                        this.SaveAndContinueButtonClick(button, null);
                    }
                }
                else if (button.ButtonAction == NavigatorButtonAction.ShowSummaryPage)
                {
                    this.SummaryButtonClick();
                }
                else if (button.ButtonAction == NavigatorButtonAction.Sign)
                {
                    // Sign acts only when submitting is allowed and the context says the document
                    // is to be signed. When submitting is not allowed, only a warning is logged.
                    if (this.CanSubmit)
                    {
                        if (ViewerContext.IsToBeSigned)
                        {
                            this.SignButtonClick();                            
                        }
                    }
                    else
                    {
                        log.Warn("Unable to sign, even if sign button was active. Possibly due to duplicate browser windows or session timeout.");
                    }
                }
                else if (button.ButtonAction == NavigatorButtonAction.Submit)
                {
                    // Locking the core model object makes requests that share it submit one at a
                    // time, and CanSubmit is evaluated inside the lock.
                    lock (ViewerContext.CoreModel)
                    {
                        log.Debug("Lock set on ViewerContext.CoreModel");

                        if (this.CanSubmit)
                        {
                            var navigatorButton = sender as BaseNavigatorButton;
                            SubmitButtonClick(navigatorButton != null ? navigatorButton.WorkflowRuleName : null);
                        }
                        else
                        {
                            log.Warn("Unable to submit, even if submit button was active. Possibly due to duplicate browser windows or session timeout.");
                        }
                    }
                    log.Debug("Lock released on ViewerContext.CoreModel");
                }
                else if (button.ButtonAction == NavigatorButtonAction.Abort)
                {
                    this.AbortButtonClick(button, null);
                }
            }
        }

        #endregion

        #region Copy instance settings
        /// <summary>
        /// Filled from the four properties below and passed to the context factory on every
        /// EnsureViewerContext call that builds a context.
        /// </summary>
        private CopySettings _copySettings = new CopySettings();

        public Authorization CopyAuthorization
        {
            get { return _copySettings.Authorization; }
            set { _copySettings.Authorization = value; }
        }

        public bool CopyToSameVersion
        {
            get { return _copySettings.CopyToSameVersion;}
            set {_copySettings.CopyToSameVersion=value;}
        }

        public bool CopyFromDeletedInstancePermitted
        {
            get{return _copySettings.EnableCopyFromDeletedInstance;}
            set{ _copySettings.EnableCopyFromDeletedInstance = value;}
        
        }

        public bool CopyFromSavedInstancePermitted
        {
            get { return _copySettings.EnableCopyFromSavedInstance; }
            set { _copySettings.EnableCopyFromSavedInstance = value; } 
        }

        #endregion
    }
}
