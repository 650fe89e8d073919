namespace eDocument.Server.ServerServiceProxy {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SynchronizeTemplateRepositoryCompletedEventHandler(object sender, SynchronizeTemplateRepositoryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void RegisterSynchronizeTemplateRepositoryErrorCompletedEventHandler(object sender, RegisterSynchronizeTemplateRepositoryErrorCompletedEventArgs e);
}
