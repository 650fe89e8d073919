namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {
        using System.Diagnostics;
        using System.Xml.Serialization;
        using System.Xml.Schema;
        using System.Runtime.Serialization;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="BygningTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class BygningTillegg : MatrikkelComponent {
            
            private double alternativtArealBygningField;
            
            private int antallEtasjerField;
            
            private int antallRoklopField;
            
            private int brenseltankNedgravdField;
            
            private bool septiktankField;
            
            private string kartbladField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KildePrivatVannforsyningKodeId kildePrivatVannforsyningKodeIdField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.PrivatKloakkRensingsKodeId privatKloakkRensingsKodeIdField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.RenovasjonsKodeId renovasjonsKodeIdField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.FundamenteringsKodeId fundamenteringsKodeIdField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.MaterialeIYtterveggKodeIdList materialeIYtterveggKoderField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.HorisontalBarekonstrKodeIdList horisontalBarekonstrKoderField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.VertikalBarekonstrKodeIdList vertikalBarekonstrKoderField;
            
            private KommentarList kommentarerField;
            
            private BygningsReferanseList bygningsReferanserField;
        
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double alternativtArealBygning {
                get {
                    return this.alternativtArealBygningField;
                }
                set {
                    this.alternativtArealBygningField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int antallEtasjer {
                get {
                    return this.antallEtasjerField;
                }
                set {
                    this.antallEtasjerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int antallRoklop {
                get {
                    return this.antallRoklopField;
                }
                set {
                    this.antallRoklopField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int brenseltankNedgravd {
                get {
                    return this.brenseltankNedgravdField;
                }
                set {
                    this.brenseltankNedgravdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool septiktank {
                get {
                    return this.septiktankField;
                }
                set {
                    this.septiktankField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
            public string kartblad {
                get {
                    return this.kartbladField;
                }
                set {
                    this.kartbladField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KildePrivatVannforsyningKodeId kildePrivatVannforsyningKodeId {
                get {
                    return this.kildePrivatVannforsyningKodeIdField;
                }
                set {
                    this.kildePrivatVannforsyningKodeIdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.PrivatKloakkRensingsKodeId privatKloakkRensingsKodeId {
                get {
                    return this.privatKloakkRensingsKodeIdField;
                }
                set {
                    this.privatKloakkRensingsKodeIdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.RenovasjonsKodeId renovasjonsKodeId {
                get {
                    return this.renovasjonsKodeIdField;
                }
                set {
                    this.renovasjonsKodeIdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.FundamenteringsKodeId fundamenteringsKodeId {
                get {
                    return this.fundamenteringsKodeIdField;
                }
                set {
                    this.fundamenteringsKodeIdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.MaterialeIYtterveggKodeIdList materialeIYtterveggKoder {
                get {
                    return this.materialeIYtterveggKoderField;
                }
                set {
                    this.materialeIYtterveggKoderField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.HorisontalBarekonstrKodeIdList horisontalBarekonstrKoder {
                get {
                    return this.horisontalBarekonstrKoderField;
                }
                set {
                    this.horisontalBarekonstrKoderField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.VertikalBarekonstrKodeIdList vertikalBarekonstrKoder {
                get {
                    return this.vertikalBarekonstrKoderField;
                }
                set {
                    this.vertikalBarekonstrKoderField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
            public KommentarList kommentarer {
                get {
                    return this.kommentarerField;
                }
                set {
                    this.kommentarerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
            public BygningsReferanseList bygningsReferanser {
                get {
                    return this.bygningsReferanserField;
                }
                set {
                    this.bygningsReferanserField = value;
                }
            }
        }
}
