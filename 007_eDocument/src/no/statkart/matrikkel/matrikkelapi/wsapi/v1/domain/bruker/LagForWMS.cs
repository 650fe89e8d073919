namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="LagForWMS", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class LagForWMS : MatrikkelComponentWithHistory 
    {
        
        private long idField;
        
        private string navnField;
        
        private string styleField;
        
        private bool visesField;
        
        [DataMember()]
        public long id 
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string navn 
        {
            get
            {
                return this.navnField;
            }
            set
            {
                this.navnField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string style 
        {
            get
            {
                return this.styleField;
            }
            set
            {
                this.styleField = value;
            }
        }
        
        [DataMember()]
        public bool vises 
        {
            get
            {
                return this.visesField;
            }
            set
            {
                this.visesField = value;
            }
        }
    }
}
