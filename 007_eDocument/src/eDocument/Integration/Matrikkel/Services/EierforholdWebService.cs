using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "EierforholdWebServiceSoapBinding", Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/eierforhold")]
    public class EierforholdWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private System.Threading.SendOrPostCallback findEierforholdForMatrikkelenhetOperationCompleted;

        private System.Threading.SendOrPostCallback findEierforholdForPersonOperationCompleted;

        private System.Threading.SendOrPostCallback findMatrikkelenheterForPersonOperationCompleted;

        private System.Threading.SendOrPostCallback findEierforholdOperationCompleted;

        private System.Threading.SendOrPostCallback findEierforholdForNrOperationCompleted;

        public EierforholdWebService()
        {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/eierforhold/EierforholdWebService";
        }

        public event findEierforholdForMatrikkelenhetCompletedEventHandler findEierforholdForMatrikkelenhetCompleted;

        public event findEierforholdForPersonCompletedEventHandler findEierforholdForPersonCompleted;

        public event findMatrikkelenheterForPersonCompletedEventHandler findMatrikkelenheterForPersonCompleted;

        public event findEierforholdCompletedEventHandler findEierforholdCompleted;

        public event findEierforholdForNrCompletedEventHandler findEierforholdForNrCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findEierforholdForMatrikkelenhet", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindEierforholdForMatrikkelenhetResponse", Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("eierforhold", IsNullable = false)]
        public Eierforhold[] findEierforholdForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")] FindEierforholdForMatrikkelenhetRequest FindEierforholdForMatrikkelenhetRequest)
        {
            object[] results = this.Invoke("findEierforholdForMatrikkelenhet", new object[] {
                        FindEierforholdForMatrikkelenhetRequest});
            return ((Eierforhold[])(results[0]));
        }

        public System.IAsyncResult BeginfindEierforholdForMatrikkelenhet(FindEierforholdForMatrikkelenhetRequest FindEierforholdForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("findEierforholdForMatrikkelenhet", new object[] {
                        FindEierforholdForMatrikkelenhetRequest}, callback, asyncState);
        }

        public Eierforhold[] EndfindEierforholdForMatrikkelenhet(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Eierforhold[])(results[0]));
        }

        public void findEierforholdForMatrikkelenhetAsync(FindEierforholdForMatrikkelenhetRequest FindEierforholdForMatrikkelenhetRequest)
        {
            this.findEierforholdForMatrikkelenhetAsync(FindEierforholdForMatrikkelenhetRequest, null);
        }

        public void findEierforholdForMatrikkelenhetAsync(FindEierforholdForMatrikkelenhetRequest FindEierforholdForMatrikkelenhetRequest, object userState)
        {
            if ((this.findEierforholdForMatrikkelenhetOperationCompleted == null))
            {
                this.findEierforholdForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindEierforholdForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findEierforholdForMatrikkelenhet", new object[] {
                        FindEierforholdForMatrikkelenhetRequest}, this.findEierforholdForMatrikkelenhetOperationCompleted, userState);
        }

        private void OnfindEierforholdForMatrikkelenhetOperationCompleted(object arg)
        {
            if ((this.findEierforholdForMatrikkelenhetCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findEierforholdForMatrikkelenhetCompleted(this, new findEierforholdForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findEierforholdForPerson", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindEierforholdForPersonResponse", Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("eierforhold", IsNullable = false)]
        public Eierforhold[] findEierforholdForPerson([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")] FindEierforholdForPersonRequest FindEierforholdForPersonRequest)
        {
            object[] results = this.Invoke("findEierforholdForPerson", new object[] {
                        FindEierforholdForPersonRequest});
            return ((Eierforhold[])(results[0]));
        }

        public System.IAsyncResult BeginfindEierforholdForPerson(FindEierforholdForPersonRequest FindEierforholdForPersonRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("findEierforholdForPerson", new object[] {
                        FindEierforholdForPersonRequest}, callback, asyncState);
        }

        public Eierforhold[] EndfindEierforholdForPerson(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Eierforhold[])(results[0]));
        }

        public void findEierforholdForPersonAsync(FindEierforholdForPersonRequest FindEierforholdForPersonRequest)
        {
            this.findEierforholdForPersonAsync(FindEierforholdForPersonRequest, null);
        }

        public void findEierforholdForPersonAsync(FindEierforholdForPersonRequest FindEierforholdForPersonRequest, object userState)
        {
            if ((this.findEierforholdForPersonOperationCompleted == null))
            {
                this.findEierforholdForPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindEierforholdForPersonOperationCompleted);
            }
            this.InvokeAsync("findEierforholdForPerson", new object[] {
                        FindEierforholdForPersonRequest}, this.findEierforholdForPersonOperationCompleted, userState);
        }

        private void OnfindEierforholdForPersonOperationCompleted(object arg)
        {
            if ((this.findEierforholdForPersonCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findEierforholdForPersonCompleted(this, new findEierforholdForPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForPerson", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForPersonResponse", Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable = false)]
        public Matrikkelenhet[] findMatrikkelenheterForPerson([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")] FindMatrikkelenheterForPersonRequest FindMatrikkelenheterForPersonRequest)
        {
            object[] results = this.Invoke("findMatrikkelenheterForPerson", new object[] {
                        FindMatrikkelenheterForPersonRequest});
            return ((Matrikkelenhet[])(results[0]));
        }

        public System.IAsyncResult BeginfindMatrikkelenheterForPerson(FindMatrikkelenheterForPersonRequest FindMatrikkelenheterForPersonRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("findMatrikkelenheterForPerson", new object[] {
                        FindMatrikkelenheterForPersonRequest}, callback, asyncState);
        }

        public Matrikkelenhet[] EndfindMatrikkelenheterForPerson(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }

        public void findMatrikkelenheterForPersonAsync(FindMatrikkelenheterForPersonRequest FindMatrikkelenheterForPersonRequest)
        {
            this.findMatrikkelenheterForPersonAsync(FindMatrikkelenheterForPersonRequest, null);
        }

        public void findMatrikkelenheterForPersonAsync(FindMatrikkelenheterForPersonRequest FindMatrikkelenheterForPersonRequest, object userState)
        {
            if ((this.findMatrikkelenheterForPersonOperationCompleted == null))
            {
                this.findMatrikkelenheterForPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForPersonOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForPerson", new object[] {
                        FindMatrikkelenheterForPersonRequest}, this.findMatrikkelenheterForPersonOperationCompleted, userState);
        }

        private void OnfindMatrikkelenheterForPersonOperationCompleted(object arg)
        {
            if ((this.findMatrikkelenheterForPersonCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForPersonCompleted(this, new findMatrikkelenheterForPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findEierforhold", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindEierforholdResponse", Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("eierforhold", IsNullable = false)]
        public Eierforhold[] findEierforhold([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")] FindEierforholdRequest FindEierforholdRequest)
        {
            object[] results = this.Invoke("findEierforhold", new object[] {
                        FindEierforholdRequest});
            return ((Eierforhold[])(results[0]));
        }

        public System.IAsyncResult BeginfindEierforhold(FindEierforholdRequest FindEierforholdRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("findEierforhold", new object[] {
                        FindEierforholdRequest}, callback, asyncState);
        }

        public Eierforhold[] EndfindEierforhold(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Eierforhold[])(results[0]));
        }

        public void findEierforholdAsync(FindEierforholdRequest FindEierforholdRequest)
        {
            this.findEierforholdAsync(FindEierforholdRequest, null);
        }

        public void findEierforholdAsync(FindEierforholdRequest FindEierforholdRequest, object userState)
        {
            if ((this.findEierforholdOperationCompleted == null))
            {
                this.findEierforholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindEierforholdOperationCompleted);
            }
            this.InvokeAsync("findEierforhold", new object[] {
                        FindEierforholdRequest}, this.findEierforholdOperationCompleted, userState);
        }

        private void OnfindEierforholdOperationCompleted(object arg)
        {
            if ((this.findEierforholdCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findEierforholdCompleted(this, new findEierforholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findEierforholdForNr", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindEierforholdForNrResponse", Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("eierforhold", IsNullable = false)]
        public Eierforhold[] findEierforholdForNr([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")] FindEierforholdForNrRequest FindEierforholdForNrRequest)
        {
            object[] results = this.Invoke("findEierforholdForNr", new object[] {
                        FindEierforholdForNrRequest});
            return ((Eierforhold[])(results[0]));
        }

        public System.IAsyncResult BeginfindEierforholdForNr(FindEierforholdForNrRequest FindEierforholdForNrRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("findEierforholdForNr", new object[] {
                        FindEierforholdForNrRequest}, callback, asyncState);
        }

        public Eierforhold[] EndfindEierforholdForNr(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Eierforhold[])(results[0]));
        }

        public void findEierforholdForNrAsync(FindEierforholdForNrRequest FindEierforholdForNrRequest)
        {
            this.findEierforholdForNrAsync(FindEierforholdForNrRequest, null);
        }

        public void findEierforholdForNrAsync(FindEierforholdForNrRequest FindEierforholdForNrRequest, object userState)
        {
            if ((this.findEierforholdForNrOperationCompleted == null))
            {
                this.findEierforholdForNrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindEierforholdForNrOperationCompleted);
            }
            this.InvokeAsync("findEierforholdForNr", new object[] {
                        FindEierforholdForNrRequest}, this.findEierforholdForNrOperationCompleted, userState);
        }

        private void OnfindEierforholdForNrOperationCompleted(object arg)
        {
            if ((this.findEierforholdForNrCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findEierforholdForNrCompleted(this, new findEierforholdForNrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
    public class FindEierforholdForMatrikkelenhetRequest
    {

        private MatrikkelenhetIdent matrikkelenhetIdentField;

        private MatrikkelContext matrikkelContextField;

        public MatrikkelenhetIdent matrikkelenhetIdent
        {
            get
            {
                return this.matrikkelenhetIdentField;
            }
            set
            {
                this.matrikkelenhetIdentField = value;
            }
        }

        public MatrikkelContext matrikkelContext
        {
            get
            {
                return this.matrikkelContextField;
            }
            set
            {
                this.matrikkelContextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
    public class FindEierforholdForPersonRequest
    {

        private string delAvNavnField;

        private string kommunenrField;

        private MatrikkelContext matrikkelContextField;

        public string delAvNavn
        {
            get
            {
                return this.delAvNavnField;
            }
            set
            {
                this.delAvNavnField = value;
            }
        }

        public string kommunenr
        {
            get
            {
                return this.kommunenrField;
            }
            set
            {
                this.kommunenrField = value;
            }
        }

        public MatrikkelContext matrikkelContext
        {
            get
            {
                return this.matrikkelContextField;
            }
            set
            {
                this.matrikkelContextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
    public class FindMatrikkelenheterForPersonRequest
    {

        private Person[] personIdentField;

        private string kommunenrField;

        private MatrikkelContext matrikkelContextField;

        [System.Xml.Serialization.XmlElementAttribute("personIdent")]
        public Person[] personIdent
        {
            get
            {
                return this.personIdentField;
            }
            set
            {
                this.personIdentField = value;
            }
        }

        public string kommunenr
        {
            get
            {
                return this.kommunenrField;
            }
            set
            {
                this.kommunenrField = value;
            }
        }

        public MatrikkelContext matrikkelContext
        {
            get
            {
                return this.matrikkelContextField;
            }
            set
            {
                this.matrikkelContextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
    public class FindEierforholdRequest
    {

        private PersonsokModel personsokModelField;

        private MatrikkelContext matrikkelContextField;

        public PersonsokModel personsokModel
        {
            get
            {
                return this.personsokModelField;
            }
            set
            {
                this.personsokModelField = value;
            }
        }

        public MatrikkelContext matrikkelContext
        {
            get
            {
                return this.matrikkelContextField;
            }
            set
            {
                this.matrikkelContextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/eierforhold")]
    public class FindEierforholdForNrRequest
    {

        private string nrField;

        private string kommunenrField;

        private MatrikkelContext matrikkelContextField;

        public string nr
        {
            get
            {
                return this.nrField;
            }
            set
            {
                this.nrField = value;
            }
        }

        public string kommunenr
        {
            get
            {
                return this.kommunenrField;
            }
            set
            {
                this.kommunenrField = value;
            }
        }

        public MatrikkelContext matrikkelContext
        {
            get
            {
                return this.matrikkelContextField;
            }
            set
            {
                this.matrikkelContextField = value;
            }
        }
    }
}

#pragma warning restore 1591
