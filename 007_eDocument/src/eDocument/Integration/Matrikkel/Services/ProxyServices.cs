namespace eDocument.Integration.Matrikkel.Services
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse/koder")]
    public partial class KommunalKretstypeKode : KretstypeKode {
        
        private KommuneId kommuneIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse/koder")]
    public partial class GenerellKretstypeKode : KretstypeKode {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person/koder")]
    public partial class LandKode : MatrikkelDbKode {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    public partial class Kodeliste : MatrikkelBubbleObject {
        
        private string kodeIdClassField;
        
        private KodeId[] koderIdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kodeIdClass {
            get {
                return this.kodeIdClassField;
            }
            set {
                this.kodeIdClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KodeId[] koderIds {
            get {
                return this.koderIdsField;
            }
            set {
                this.koderIdsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class Kommunevapen : MatrikkelBubbleObject {
        
        private KommuneId kommuneIdField;
        
        private byte[] kommunevapenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] kommunevapen {
            get {
                return this.kommunevapenField;
            }
            set {
                this.kommunevapenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class TeigInfoTransfer {
        
        private TeigId teigIdField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private MatrikkelenhetForretningId[] forretningIdsField;
        
        private GrunnervervId[] grunnervervIdsField;
        
        private JordskifteKrevdId[] jordskifteKrevdIdsField;
        
        private KlageId[] klageIdsField;
        
        private SamlaFastEiendomId[] samlaFastEiendomIdsField;
        
        private GrunnforurensingId[] grunnforurensingIdsField;
        
        private KulturminneId[] kulturminneIdsField;
        
        private BygningId[] bygningForKulturminneIdsField;
        
        private MatrikkelenhetIdTilAdresseIdsMapEntry[] adresserField;
        
        private MatrikkelenhetIdTilByggIdsMapEntry[] bygningerField;
        
        private MatrikkelenhetIdTilForretningIdsMapEntry[] forretningerField;
        
        private MatrikkelenhetIdTilGrunnervervIdsMapEntry[] grunnervervField;
        
        private MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] jordskifteKrevdField;
        
        private MatrikkelenhetIdTilKlageIdsMapEntry[] klagerField;
        
        private MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] samlaFastEiendommerField;
        
        private MatrikkelenhetIdTilGrunnforurensingIdsMapEntry[] grunnforurensingerField;
        
        private MatrikkelenhetIdTilKulturminneIdsMapEntry[] kulturminnerField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TeigId teigId {
            get {
                return this.teigIdField;
            }
            set {
                this.teigIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning", IsNullable=false)]
        public MatrikkelenhetForretningId[] forretningIds {
            get {
                return this.forretningIdsField;
            }
            set {
                this.forretningIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public GrunnervervId[] grunnervervIds {
            get {
                return this.grunnervervIdsField;
            }
            set {
                this.grunnervervIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public JordskifteKrevdId[] jordskifteKrevdIds {
            get {
                return this.jordskifteKrevdIdsField;
            }
            set {
                this.jordskifteKrevdIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KlageId[] klageIds {
            get {
                return this.klageIdsField;
            }
            set {
                this.klageIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SamlaFastEiendomId[] samlaFastEiendomIds {
            get {
                return this.samlaFastEiendomIdsField;
            }
            set {
                this.samlaFastEiendomIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/grunnforurensing", IsNullable=false)]
        public GrunnforurensingId[] grunnforurensingIds {
            get {
                return this.grunnforurensingIdsField;
            }
            set {
                this.grunnforurensingIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne", IsNullable=false)]
        public KulturminneId[] kulturminneIds {
            get {
                return this.kulturminneIdsField;
            }
            set {
                this.kulturminneIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public BygningId[] bygningForKulturminneIds {
            get {
                return this.bygningForKulturminneIdsField;
            }
            set {
                this.bygningForKulturminneIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public MatrikkelenhetIdTilAdresseIdsMapEntry[] adresser {
            get {
                return this.adresserField;
            }
            set {
                this.adresserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public MatrikkelenhetIdTilByggIdsMapEntry[] bygninger {
            get {
                return this.bygningerField;
            }
            set {
                this.bygningerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning", IsNullable=false)]
        public MatrikkelenhetIdTilForretningIdsMapEntry[] forretninger {
            get {
                return this.forretningerField;
            }
            set {
                this.forretningerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilGrunnervervIdsMapEntry[] grunnerverv {
            get {
                return this.grunnervervField;
            }
            set {
                this.grunnervervField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] jordskifteKrevd {
            get {
                return this.jordskifteKrevdField;
            }
            set {
                this.jordskifteKrevdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilKlageIdsMapEntry[] klager {
            get {
                return this.klagerField;
            }
            set {
                this.klagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] samlaFastEiendommer {
            get {
                return this.samlaFastEiendommerField;
            }
            set {
                this.samlaFastEiendommerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=17)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilGrunnforurensingIdsMapEntry[] grunnforurensinger {
            get {
                return this.grunnforurensingerField;
            }
            set {
                this.grunnforurensingerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilKulturminneIdsMapEntry[] kulturminner {
            get {
                return this.kulturminnerField;
            }
            set {
                this.kulturminnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] bubbleObjects {
            get {
                return this.bubbleObjectsField;
            }
            set {
                this.bubbleObjectsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/grunnforurensing")]
    public partial class GrunnforurensingId : MatrikkelBubbleId {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne")]
    public partial class KulturminneId : MatrikkelBubbleId {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetIdTilGrunnforurensingIdsMapEntry {
        
        private MatrikkelenhetId keyField;
        
        private GrunnforurensingId[] valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public MatrikkelenhetId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/grunnforurensing", IsNullable=false)]
        public GrunnforurensingId[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetIdTilKulturminneIdsMapEntry {
        
        private MatrikkelenhetId keyField;
        
        private KulturminneId[] valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public MatrikkelenhetId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne", IsNullable=false)]
        public KulturminneId[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakMinneKartInfo {
        
        private ByggId byggIdField;
        
        private int vernevedtakField;
        
        private bool vernevedtakFieldSpecified;
        
        private int fredningField;
        
        private bool fredningFieldSpecified;
        
        private int planlagtVernField;
        
        private bool planlagtVernFieldSpecified;
        
        private int meldepliktField;
        
        private bool meldepliktFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ByggId byggId {
            get {
                return this.byggIdField;
            }
            set {
                this.byggIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int vernevedtak {
            get {
                return this.vernevedtakField;
            }
            set {
                this.vernevedtakField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vernevedtakSpecified {
            get {
                return this.vernevedtakFieldSpecified;
            }
            set {
                this.vernevedtakFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int fredning {
            get {
                return this.fredningField;
            }
            set {
                this.fredningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fredningSpecified {
            get {
                return this.fredningFieldSpecified;
            }
            set {
                this.fredningFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int planlagtVern {
            get {
                return this.planlagtVernField;
            }
            set {
                this.planlagtVernField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planlagtVernSpecified {
            get {
                return this.planlagtVernFieldSpecified;
            }
            set {
                this.planlagtVernFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int meldeplikt {
            get {
                return this.meldepliktField;
            }
            set {
                this.meldepliktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool meldepliktSpecified {
            get {
                return this.meldepliktFieldSpecified;
            }
            set {
                this.meldepliktFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class PersonsokModel {
        
        private string nummerField;
        
        private string personIdKodeField;
        
        private string navnField;
        
        private bool navnFonetiskField;
        
        private bool navnFonetiskFieldSpecified;
        
        private string adresseField;
        
        private int postnummerField;
        
        private bool postnummerFieldSpecified;
        
        private string poststedField;
        
        private string landKodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string personIdKode {
            get {
                return this.personIdKodeField;
            }
            set {
                this.personIdKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool navnFonetisk {
            get {
                return this.navnFonetiskField;
            }
            set {
                this.navnFonetiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool navnFonetiskSpecified {
            get {
                return this.navnFonetiskFieldSpecified;
            }
            set {
                this.navnFonetiskFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int postnummer {
            get {
                return this.postnummerField;
            }
            set {
                this.postnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postnummerSpecified {
            get {
                return this.postnummerFieldSpecified;
            }
            set {
                this.postnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string poststed {
            get {
                return this.poststedField;
            }
            set {
                this.poststedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string landKode {
            get {
                return this.landKodeField;
            }
            set {
                this.landKodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class ArealavgivereTilMatrikkelenhetDTO {
        
        private MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] arealavgivereField;
        
        private MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] tidligereArealavgivereField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] arealavgivere {
            get {
                return this.arealavgivereField;
            }
            set {
                this.arealavgivereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] tidligereArealavgivere {
            get {
                return this.tidligereArealavgivereField;
            }
            set {
                this.tidligereArealavgivereField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry {
        
        private MatrikkelenhetIdent keyField;
        
        private MatrikkelenhetId valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public MatrikkelenhetIdent key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public MatrikkelenhetId value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetFraGrunnbokDTO {
        
        private Timestamp oppdateringsdatoField;
        
        private string kommunenummerField;
        
        private string kommunenavnField;
        
        private int bruksnummerField;
        
        private bool bruksnummerFieldSpecified;
        
        private int festenummerField;
        
        private bool festenummerFieldSpecified;
        
        private int seksjonsnummerField;
        
        private bool seksjonsnummerFieldSpecified;
        
        private bool tinglystField;
        
        private bool tinglystFieldSpecified;
        
        private bool beregnetErSeksjonertField;
        
        private bool beregnetErSeksjonertFieldSpecified;
        
        private bool beregnetHarAktiveFestegrunnerField;
        
        private bool beregnetHarAktiveFestegrunnerFieldSpecified;
        
        private bool utgaattField;
        
        private bool utgaattFieldSpecified;
        
        private string omnummerertTilIdClassField;
        
        private string omnummerertTilIdField;
        
        private Timestamp sluttdatoField;
        
        private string oppdateringsBrukerField;
        
        private string idClassField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Timestamp oppdateringsdato {
            get {
                return this.oppdateringsdatoField;
            }
            set {
                this.oppdateringsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int bruksnummer {
            get {
                return this.bruksnummerField;
            }
            set {
                this.bruksnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksnummerSpecified {
            get {
                return this.bruksnummerFieldSpecified;
            }
            set {
                this.bruksnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int festenummer {
            get {
                return this.festenummerField;
            }
            set {
                this.festenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool festenummerSpecified {
            get {
                return this.festenummerFieldSpecified;
            }
            set {
                this.festenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int seksjonsnummer {
            get {
                return this.seksjonsnummerField;
            }
            set {
                this.seksjonsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seksjonsnummerSpecified {
            get {
                return this.seksjonsnummerFieldSpecified;
            }
            set {
                this.seksjonsnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool tinglyst {
            get {
                return this.tinglystField;
            }
            set {
                this.tinglystField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tinglystSpecified {
            get {
                return this.tinglystFieldSpecified;
            }
            set {
                this.tinglystFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool beregnetErSeksjonert {
            get {
                return this.beregnetErSeksjonertField;
            }
            set {
                this.beregnetErSeksjonertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beregnetErSeksjonertSpecified {
            get {
                return this.beregnetErSeksjonertFieldSpecified;
            }
            set {
                this.beregnetErSeksjonertFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool beregnetHarAktiveFestegrunner {
            get {
                return this.beregnetHarAktiveFestegrunnerField;
            }
            set {
                this.beregnetHarAktiveFestegrunnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beregnetHarAktiveFestegrunnerSpecified {
            get {
                return this.beregnetHarAktiveFestegrunnerFieldSpecified;
            }
            set {
                this.beregnetHarAktiveFestegrunnerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool utgaatt {
            get {
                return this.utgaattField;
            }
            set {
                this.utgaattField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utgaattSpecified {
            get {
                return this.utgaattFieldSpecified;
            }
            set {
                this.utgaattFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string omnummerertTilIdClass {
            get {
                return this.omnummerertTilIdClassField;
            }
            set {
                this.omnummerertTilIdClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string omnummerertTilId {
            get {
                return this.omnummerertTilIdField;
            }
            set {
                this.omnummerertTilIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Timestamp sluttdato {
            get {
                return this.sluttdatoField;
            }
            set {
                this.sluttdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string oppdateringsBruker {
            get {
                return this.oppdateringsBrukerField;
            }
            set {
                this.oppdateringsBrukerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string idClass {
            get {
                return this.idClassField;
            }
            set {
                this.idClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
