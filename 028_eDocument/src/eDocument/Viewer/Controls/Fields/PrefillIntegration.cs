#region

using System;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Integration.Dsf;
using eDocument.Viewer.Common;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Model.Integration;
using Autofac.Builder;
using Autofac;
using Common.Logging;
#endregion

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Non-visual field that runs a prefill integration on construction and again whenever a field
    /// it listens to changes.
    /// </summary>
    internal sealed class PrefillIntegration : eDocument.Viewer.Controls.Fields.Field, IEventListener, IValidationable, IFocusable
    {
        #region Properties

        public string[] FieldToListenToInnerGuid
        {
            get
            {
                return GetFieldIDToListenTo((IPrefillIntegration)CoreField);
            }
        }

        /// <summary>
        /// Has no value of its own; the getter always returns an empty string and assignments are
        /// ignored.
        /// </summary>
        public override string StringValue
        {
            get
            {
                return "";
            }
            set
            {

            }
        }
        /// <summary>
        /// The inner guids of the integration's input fields, the fields it listens to.
        /// </summary>
        internal static string[] GetFieldIDToListenTo(IPrefillIntegration coreComponent)
        {
            var input = ((IExecutable)coreComponent).Input;
            return input == null ? null : System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(input, f => f.InnerGuid));
        }
        #endregion 
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrefillIntegration"/> class.
        /// </summary>
        public PrefillIntegration(ViewerModel viewerModel)
            : base(viewerModel)
        {

        }

        #endregion

        #region Construct methods

        /// <summary>
        /// Constructs the specified core prefill integration.
        /// </summary>
        /// <param name="coreField">The core field.</param>
        public override void Construct(eDocument.Controls.Field coreField)
        {
            base.Construct(coreField);

            try
            {
                // Take the values from the core
                IPrefillIntegration coreComponent = (IPrefillIntegration)CoreField;
                // The integration steps are members of the core's generic PrefillIntegrationBase.
                dynamic prefill = CoreField;

                // Marks each output field with its producing integration before any rendering.
                foreach (eDocument.Controls.Field field in ((IExecutable)coreComponent).Output)
                {
                    field.OutputFieldForPrefillIntegration = coreComponent;
                }

                // With a null RequiredSecurityLevel the integration always runs; otherwise only
                // when the current level reaches it.
                if (coreComponent.RequiredSecurityLevel == null || ViewerModel.ViewerContext.SecurityLevel >= coreComponent.RequiredSecurityLevel)
                {
                    bool renderIntegration = true;

                    PrefillIntegrationContext context = CreatePrefillIntegrationContext();

                    if (coreComponent.ValidateInput)
                    {
                        renderIntegration = prefill.IsInputValid(context);
                    }

                    if (renderIntegration)
                    {
                        // Runs once per context; the initialized flag is set first, so a Trigger
                        // that throws is not retried. The core triggers an integration when it is
                        // first rendered (it has no Init or Render of its own any more).
                        if (!prefill.IsInitialized(context))
                        {
                            prefill.SetInititalized(context);
                            RunTrigger(() => (System.Threading.Tasks.Task)prefill.Trigger(context));
                        }
                    }
                    else
                    {
                        // Failed input validation clears earlier output so stale prefilled values
                        // are not shown.
                        prefill.ClearOutputValues(context);
                        log.Debug("Not rendering integration. PrefillIntegration.ValidateInput is true and all input did not pass validation.");
                    }
                }
                else
                {
                    log.Debug(string.Format("Not rendering prefillIntegration {0}. RequiredSecurityLevel {1} not met. Current securityLevel is {2}", coreComponent.GetType().Name, coreComponent.RequiredSecurityLevel, ViewerModel.ViewerContext.SecurityLevel));
                }
            }
            catch
            {
                RegisterException();
                throw;
            }
        }

        public void RegisterEventListener(eDocument.Viewer.Controls.Fields.Field viewerField)
        {
            IPrefillIntegration coreComponent = (IPrefillIntegration)CoreField;

            if (coreComponent.RequiredSecurityLevel == null || ViewerModel.ViewerContext.SecurityLevel >= coreComponent.RequiredSecurityLevel)
            {
                if (viewerField != null)
                {
                    InputField viewerInputField = viewerField as InputField;

                    if (viewerInputField != null)
                    {
                        viewerInputField.ValueChanged += new EventHandler<EventArgs>(InputField_ValueChanged);
                        // Listened-to inputs post back on change so the integration can run on the
                        // server.
                        viewerInputField.AutoPostBack = true;
                    }
                }
            }
            else
            {
                log.Debug(string.Format("Not registering eventlistener for prefillIntegration {0}. RequiredSecurityLevel {1} not met. Current securityLevel is {2}", coreComponent.GetType().Name, coreComponent.RequiredSecurityLevel, ViewerModel.ViewerContext.SecurityLevel));
            }
        }

        /// <summary>
        /// Runs a prefill's trigger to its end in this request. The continuations of its awaits run on pool threads:
        /// they get the request's HttpContext, whose session the viewer's property layer reads (a validation error's
        /// field visibility, for one). Mono keeps HttpContext.Current in the thread's call context, which a flowed
        /// execution context would clear in a continuation, so the flow is suppressed.
        /// </summary>
        private static void RunTrigger(Func<System.Threading.Tasks.Task> trigger)
        {
            var previous = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new RequestContext(System.Web.HttpContext.Current));
            var flow = System.Threading.ExecutionContext.SuppressFlow();
            System.Threading.Tasks.Task task;
            try
            {
                task = trigger();
            }
            finally
            {
                flow.Undo();
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
            task.GetAwaiter().GetResult();
        }

        private sealed class RequestContext : System.Threading.SynchronizationContext
        {
            private readonly System.Web.HttpContext _context;

            public RequestContext(System.Web.HttpContext context)
            {
                _context = context;
            }

            public override void Post(System.Threading.SendOrPostCallback callback, object state)
            {
                System.Threading.ThreadPool.UnsafeQueueUserWorkItem(_ =>
                {
                    System.Web.HttpContext.Current = _context;
                    SetSynchronizationContext(this);
                    var flow = System.Threading.ExecutionContext.SuppressFlow();
                    try { callback(state); }
                    finally
                    {
                        flow.Undo();
                        SetSynchronizationContext(null);
                        System.Web.HttpContext.Current = null;
                    }
                }, null);
            }
        }

        /// <summary>
        /// Creates the prefill integration context.
        /// </summary>
        private PrefillIntegrationContext CreatePrefillIntegrationContext()
        {
            PrefillIntegrationContext context = new PrefillIntegrationContext();
            context.Model = ViewerModel.ViewerContext.CoreModel;
            context.ContainerIdentificator = ContainerIdentificator;
            context.SecurityLevel = ViewerModel.ViewerContext.SecurityLevel;
            context.Consumer = ViewerModel.ViewerContext.ConsumerContext.Consumer;
            // The viewer context's execution context carries the DSF account, the cities and the
            // shared per-context data for the integration.
            context.ExecutionContext = ViewerModel.ViewerContext.ExecutionContext;
            context.DependencyContainer = ViewerModel.ViewerContext.ExecutionContext.DependencyContainer;

            return context;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Handles the value changed event of an input field.
        /// </summary>
        /// <param name="sender">The input field sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void InputField_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dynamic coreComponent = CoreField;

                PrefillIntegrationContext context = CreatePrefillIntegrationContext();

                InputField viewerInputField = sender as InputField;
                if (viewerInputField != null)
                {
                    // Order matters: clear the old error, save input, validate, clear old output,
                    // then trigger only for non-empty input.
                    coreComponent.ClearValidationError(context);

                    this.ViewerModel.ViewerSection.SaveValues();

                    bool renderIntegration = true;

                    if (coreComponent.ValidateInput)
                    {
                        renderIntegration = coreComponent.IsInputValid(context);
                    }

                    coreComponent.ClearOutputValues(context);

                    IFieldIdentificator cid = context.ContainerIdentificator;

                    if (renderIntegration && !viewerInputField.CoreInputField.IsEmpty(context.Model, cid))
                    {
                        RunTrigger(() => (System.Threading.Tasks.Task)coreComponent.Trigger(context));
                        coreComponent.RegisterTriggered(context);
                    }

                    this.ViewerModel.ViewerSection.CurrentFocusedFieldTabIndex = viewerInputField.CoreInputField.TabIndex.ToString();

                    this.ViewerModel.ViewerSection.UpdateChildControls();
                }
            }
            catch
            {
                RegisterException();
                throw;
            }
        }

        #endregion
        #region IValidationable Members
        private static readonly ILog log = LogManager.GetLogger(typeof(PrefillIntegration));
        public eDocument.Controls.ValidateResult Validate()
        {
            return new eDocument.Controls.ValidateResult(true);
        }

        /// <summary>
        /// On error, focus goes to the first listened-to field, or nowhere if none is listed.
        /// </summary>
        public string GiveFocusToFieldWithInnerGuidOnError
        {
            get
            {
                string[] guids = FieldToListenToInnerGuid;

                if (guids != null && guids.Length > 0)
                {
                   return guids[0];
                }

                return null;
            }
        }

        #endregion
        #region IFocusable Members

        public bool CanHaveFocus
        {
            get { return false; }
        }

        #endregion
    }
}
