namespace eDocument.Server.Administrator.eDocument.Server.Services {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetEDocumentInstancePdfResponseAsBinaryCompletedEventHandler(object sender, GetEDocumentInstancePdfResponseAsBinaryCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetEDocumentInstanceFriendlyPdfResponseAsBinaryCompletedEventHandler(object sender, GetEDocumentInstanceFriendlyPdfResponseAsBinaryCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetAbortedInstanceListItemCompletedEventHandler(object sender, GetAbortedInstanceListItemCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void ExecuteAbortedInstanceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetConsumerCompletedEventHandler(object sender, GetConsumerCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetAbortedInstanceGroupCompletedEventHandler(object sender, GetAbortedInstanceGroupCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void UpdateReceiveDataCompletedEventHandler(object sender, UpdateReceiveDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetConsumerByConsumerIDCompletedEventHandler(object sender, GetConsumerByConsumerIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTemplateRepositoriesByConsumerIDCompletedEventHandler(object sender, GetTemplateRepositoriesByConsumerIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetWorkflowStatusForInstancesCompletedEventHandler(object sender, SetWorkflowStatusForInstancesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void ImportDataFromMimelioCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void DeleteFlowProcessOneDocumentTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetEDocumentTemplatesOnFlowProcessByFlowProcessIDCompletedEventHandler(object sender, GetEDocumentTemplatesOnFlowProcessByFlowProcessIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GeteDocumentTemplateOnFlowProcessByFlowProcessIDAndeDocumentTemplateIDCompletedEventHandler(object sender, GeteDocumentTemplateOnFlowProcessByFlowProcessIDAndeDocumentTemplateIDCompletedEventArgs e);
}
