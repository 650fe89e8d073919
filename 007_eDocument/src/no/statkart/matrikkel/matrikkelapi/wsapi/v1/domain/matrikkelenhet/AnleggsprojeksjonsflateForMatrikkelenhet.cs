namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="AnleggsprojeksjonsflateForMatrikkelenhet", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class AnleggsprojeksjonsflateForMatrikkelenhet : MatrikkelComponentWithHistory
    {
        private long idField;
        
        private bool hovedflateField;
        
        private AnleggsprojeksjonsflateId anleggsprojeksjonsflateIdField;
        
        private UUID uuidField;
        
        [DataMemberAttribute()]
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

        [DataMemberAttribute(Order=1)]
        public bool hovedflate
        {
            get
            {
                return this.hovedflateField;
            }
            set
            {
                this.hovedflateField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public AnleggsprojeksjonsflateId anleggsprojeksjonsflateId
        {
            get
            {
                return this.anleggsprojeksjonsflateIdField;
            }
            set
            {
                this.anleggsprojeksjonsflateIdField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public UUID uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }
    }
}
