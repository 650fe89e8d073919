namespace eDocument.Server.Administrator.eDocument.Server.Services {
    
    /// <summary>
    /// The web reference's typed DataSet. The service sends its own eDocumentDataSet
    /// (eDocument.Server.Model), generated from the same schema, so this one is that DataSet:
    /// its tables and rows are the service's.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("eDocumentDataSet")]
    public partial class eDocumentDataSet : global::eDocument.Server.Model.eDocumentDataSet {
    }
}
