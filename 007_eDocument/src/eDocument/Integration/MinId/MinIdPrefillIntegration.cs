/*
 * Prefills form fields during a web request with a social security number taken from an HTTP
 * header or, failing that, from the session. Trigger checks that an HttpContext, a Request and
 * output fields all exist, then hands each output field to HandleUpdate. HandleUpdate writes the
 * value through SetOutputValue and then locks or unlocks the field. The lock state comes from the
 * field's own LockMode or the integration's LockMode, and depends on whether a value was written.
 * MinIdPrefillIntegrationPropertyObject exposes the integration's settings to the designer
 * property grid and forwards every read and write to the wrapped integration.
 */
using Common.Logging;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using eDocument.Integration.Prefill;
using Field = eDocument.Controls.Field;

namespace eDocument.Integration.MinId
{

    [Serializable]
    [CustomField("MinID", typeof(MinIdPrefillIntegrationPropertyObject))]
    public sealed class MinIdPrefillIntegration : NoInputPrefillIntegrationBase<MinIdPrefillData>
    {
        private static ILog log = LogManager.GetLogger(typeof(MinIdPrefillIntegration));

        /// <summary>
        /// Holds the configured header name; when it is null or empty, the property below falls
        /// back to the "UID" default.
        /// </summary>
        private string _httpHeaderNameSocialSecurityNumber;

        private const string DEFAULT_HTTPHEADERNAME_SOCIALSECURITYNUMBER = "UID";

        public string HttpHeaderNameSocialSecurityNumber
        {
            // Never returns null or empty. Example: assigning "" makes the getter return "UID"
            // again.
            get
            {
                if (string.IsNullOrEmpty(_httpHeaderNameSocialSecurityNumber))
                {
                    return DEFAULT_HTTPHEADERNAME_SOCIALSECURITYNUMBER;
                }
                else return _httpHeaderNameSocialSecurityNumber;
            }
            set
            {
                _httpHeaderNameSocialSecurityNumber = value;
            }
        }

        #region IeDocumentCoreObject Members

        public override Field Clone()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public MinIdPrefillIntegration()
        {
            OutputFields = new List<PrefillIntegrationOutputField<MinIdPrefillData>>();
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. Prefill happens only inside a
        /// web request; with no HttpContext, no Request or no OutputFields it logs a warning and
        /// leaves every field untouched.
        /// </summary>
        public override Task Trigger(PrefillIntegrationContext context)
        {
            log.Debug("Trigger() start");

            if (System.Web.HttpContext.Current != null)
            {
                if (System.Web.HttpContext.Current.Request != null)
                {
                    if (OutputFields != null && OutputFields.Count > 0)
                    {
                        // Each output field is handled on its own, so a field with a null Field is
                        // logged and skipped without stopping the others.
                        foreach (PrefillIntegrationOutputField<MinIdPrefillData> field in OutputFields)
                        {
                            HandleUpdate(field, context.Model, context.ContainerIdentificator);
                        }
                    }
                    else
                    {
                        log.Warn("Prefill not performed. No OutputFields set.");
                    }
                }
                else
                {
                    log.Warn("Prefill not performed. No Request found in HttpContext");
                }
            }
            else
            {
                log.Warn("Prefill not performed. No HttpContext found");
            }


            log.Debug("Trigger() end");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Only SocialSecurityNumber prefill data gets a value. Any other kind is logged as
        /// unsupported and left unset, but it still goes through the lock step below.
        /// </summary>
        private void HandleUpdate(PrefillIntegrationOutputField<MinIdPrefillData> outputField, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            if (outputField.Field != null)
            {
                // Records whether a value was actually written; under LockPrefilled this decides
                // whether the field gets locked.
                bool fieldIsSet = false;

                if (outputField.PrefillData == MinIdPrefillData.SocialSecurityNumber)
                {
                    if (!string.IsNullOrEmpty(this.HttpHeaderNameSocialSecurityNumber))
                    {
                        string ssno = System.Web.HttpContext.Current.Request.Headers[HttpHeaderNameSocialSecurityNumber];

                        // The header takes precedence. If it is missing or empty, the session
                        // entry under the same key is tried, and a session value that is not a
                        // string counts as absent.
                        if (string.IsNullOrEmpty(ssno))
                        {
                            ssno = System.Web.HttpContext.Current.Session[HttpHeaderNameSocialSecurityNumber] as string;
                        }

                        if (!string.IsNullOrEmpty(ssno))
                        {
                            SetOutputValue(outputField.PrefillData, ssno, containerIdentificator, model);

                            fieldIsSet = true;
                        }
                        else
                        {
                            log.Debug(string.Format("Cannot set {0}. Ssno not found in HttpHeader/Session.", outputField.PrefillData));
                        }
                    }
                    else
                    {
                        log.Warn("Prefill not performed. HttpHeaderNameSocialSecurityNumber not set");
                    }

                }
                else
                {
                    log.Warn(string.Format("Unsupported prefilldata: {0}", outputField.PrefillData));
                }

                // The lock step runs only when Field is an eDocument Controls Field; any other
                // type is neither locked nor unlocked.
                Field field = outputField.Field  as Field;

                if (field != null)
                {
                    // A field-level LockMode overrides the integration's LockMode. Example: field
                    // LockMode null, integration LockPrefilled, and a header value present gives
                    // fieldIsSet true, so isLocked is true. With no header or session value, the
                    // same field stays editable. Lock always locks, whether or not a value was
                    // written.
                    PrefillIntegrationLockMode lockMode = (((outputField.LockMode == null) ? this.LockMode : outputField.LockMode).Value);
                    bool isLocked = lockMode == PrefillIntegrationLockMode.Lock || (fieldIsSet && lockMode == PrefillIntegrationLockMode.LockPrefilled);

                    field.SetLock(model, containerIdentificator, isLocked);
                }
            }
            else
            {
                log.Warn(string.Format("Cannot set {0}. OutputField.Field is null.", outputField.PrefillData));
            }
        }

        public ValidateResult GetValidationErrorResult(PrefillIntegrationContext context)
        {
            return null;
        }
    }

    /// <summary>
    /// Designer-side adapter whose browsable properties read and write straight through to the
    /// wrapped MinIdPrefillIntegration, so property grid edits change the core object at once.
    /// </summary>
    public sealed class MinIdPrefillIntegrationPropertyObject : IPropertyGridObject
    {
        private MinIdPrefillIntegration _coreObject;

        #region Properties

        [Category("MinID")]
        [Browsable(true)]
        [Description("Bestemmer hvorvidt de preutfylte feltene skal være redigerbare. Denne egenskapen kan overstyres på feltnivå.")]
        public PrefillIntegrationLockMode LockMode
        {
            get
            {
                return _coreObject.LockMode;
            }
            set
            {
                _coreObject.LockMode = value;
            }
        }

        [Category("MinID")]
        [Browsable(true)]
        [Description("Navnet på HTTP headeren som inneholder fødselsnummer fra MinID. Dette kan variere fra installasjon til installasjon.")]
        public string HttpHeaderNameSocialSecurityNumber
        {
            get
            {
                return _coreObject.HttpHeaderNameSocialSecurityNumber;
            }
            set
            {
                _coreObject.HttpHeaderNameSocialSecurityNumber = value;
            }
        }


        [Category("MinID")]
        [Browsable(true)]
        [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
        [System.ComponentModel.Editor(typeof(OutputFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<MinIdPrefillData>> OutputFields
        {
            get
            {
                return _coreObject.OutputFields;
            }
            set
            {
                _coreObject.OutputFields = value;
            }
        }



        #endregion

        #region IPropertyGridObject Members

        [Browsable(false)]
        public IeDocumentCoreObject CoreObject
        {
            get
            {
                return _coreObject;
            }
            set
            {
                // The as cast stores null for any other core object type. After that, the
                // forwarding properties above throw NullReferenceException, so CoreObject must be
                // given a MinIdPrefillIntegration before they are used.
                _coreObject = value as MinIdPrefillIntegration;
            }
        }

        #endregion
    }
}
