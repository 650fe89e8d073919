namespace eDocument.Integration.Dsf.Proxy
{
	using System.Xml.Serialization;
	using System;
	using System.Web.Services.Protocols;
	using System.Xml.Schema;
	
	
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void hentDetaljerCompletedEventHandler(object sender, hentDetaljerCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void hentBarnCompletedEventHandler(object sender, hentBarnCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void hentAntInnbyggereLandFylkeKommuneCompletedEventHandler(object sender, hentAntInnbyggereLandFylkeKommuneCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void hentAntallInnbyggereCompletedEventHandler(object sender, hentAntallInnbyggereCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/Admin/Brukersesjon/2006-07-07/Brukersesjon.xsd")]
    public enum distribusjonskanal
    {

        /// <remarks/>
        PTP,

        /// <remarks/>
        GUI,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/Admin/Brukersesjon/2006-07-07/Brukersesjon.xsd", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":brukernavn")]
        brukernavn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":passord")]
        passord,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetSe" +
        "ntraleFolkeregister1_4.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":fylkenr")]
        fylkenr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":kommunenr")]
        kommunenr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":land")]
        land,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/inc" +
        "lude/AntInnbyggereLandFylkeKommune.xsd", IncludeInSchema=false)]
    public enum Item1ChoiceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":FYNA")]
        FYNA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":KONA")]
        KONA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":LANA")]
        LANA,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/inc" +
        "lude/AntInnbyggereLandFylkeKommune.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":FYLK")]
        FYLK,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":KOMM")]
        KOMM,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":LAND")]
        LAND,
    }
}
