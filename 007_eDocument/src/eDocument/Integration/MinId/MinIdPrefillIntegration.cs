using Common.Logging;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using eDocument.Integration.Prefill;
using Field = eDocument.Controls.Field;

namespace eDocument.Integration.MinId
{

    [Serializable]
    [CustomField("MinID", typeof(MinIdPrefillIntegrationPropertyObject))]
    public sealed class MinIdPrefillIntegration : Field, IPrefillIntegration
    {
        private static ILog log = LogManager.GetLogger(typeof(MinIdPrefillIntegration));

        private List<PrefillIntegrationOutputField<MinIdPrefillData>> _outputFields;
        private string _httpHeaderNameSocialSecurityNumber;

        private const string DEFAULT_HTTPHEADERNAME_SOCIALSECURITYNUMBER = "UID";

        private PrefillIntegrationLockMode _lockMode;

        /// <summary>
        /// Skal denne Executable være disabled?
        /// </summary>
        public bool IsExecutableDisabled { get; set; }

        /// <summary>
        /// LockMode
        /// </summary>
        public PrefillIntegrationLockMode LockMode
        {
            get
            {
                return _lockMode;
            }
            set
            {
                _lockMode = value;
            }
        }

        public bool ValidateInput
        {
            get { return false; }
            set { }
        }

        public int? RequiredSecurityLevel
        {
            get { return null; }
            set { }
        }

        public List<PrefillIntegrationOutputField<MinIdPrefillData>> OutputFields
        {
            get { return _outputFields; }
            set { _outputFields = value; }
        }

        public string HttpHeaderNameSocialSecurityNumber
        {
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

        public void Trigger(PrefillIntegrationContext context)
        {

        }

        public void Render(PrefillIntegrationContext context)
        {
            log.Debug("Render() start");

            if (System.Web.HttpContext.Current != null)
            {
                if (System.Web.HttpContext.Current.Request != null)
                {
                    if (OutputFields != null && OutputFields.Count > 0)
                    {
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


            log.Debug("Render() end");
        }

        public void Init(PrefillIntegrationContext context)
        {
        }

        public bool IsInputValid(PrefillIntegrationContext context)
        {
            return true;

        }

        public void ClearOutputValues(PrefillIntegrationContext context)
        {

        }


        private void HandleUpdate(PrefillIntegrationOutputField<MinIdPrefillData> outputField, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            if (outputField.Field != null)
            {
                bool fieldIsSet = false;

                if (outputField.PrefillData == MinIdPrefillData.SocialSecurityNumber)
                {
                    if (!string.IsNullOrEmpty(this.HttpHeaderNameSocialSecurityNumber))
                    {
                        string ssno = System.Web.HttpContext.Current.Request.Headers[HttpHeaderNameSocialSecurityNumber];

                        if (string.IsNullOrEmpty(ssno))
                        {
                            ssno = System.Web.HttpContext.Current.Session[HttpHeaderNameSocialSecurityNumber] as string;
                        }

                        if (!string.IsNullOrEmpty(ssno))
                        {
                            outputField.Field.SetStringValue(ssno, model, containerIdentificator);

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

                Field field = outputField.Field  as Field;

                if (field != null)
                {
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

        public void ClearValidationError(PrefillIntegrationContext context)
        {

        }

        public void RegisterTriggered(PrefillIntegrationContext context)
        {

        }



        public bool IsInitialized(PrefillIntegrationContext context)
        {
            return true;
        }

        public void SetInititalized(PrefillIntegrationContext context)
        {

        }

        public List<ICoreModelField> GetCoreOutputFields()
        {
            List<ICoreModelField> coreModelFields = new List<ICoreModelField>();

            foreach (IeDocumentCoreObject coreObject in this._outputFields.ToArray())
            {
                coreModelFields.Add(((PrefillIntegrationOutputField<MinIdPrefillData>)coreObject).Field);
            }

            return coreModelFields;
        }
    }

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
                _coreObject = value as MinIdPrefillIntegration;
            }
        }

        #endregion
    }
}
