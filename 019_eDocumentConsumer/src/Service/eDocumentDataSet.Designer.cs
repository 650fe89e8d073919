namespace eDocument.Consumer.Service {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("eDocumentDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public partial class eDocumentDataSet : global::System.Data.DataSet {
        
        private XmlIntegrationDataApdaterDataTable tableXmlIntegrationDataApdater;
        
        private InstanceWithNoExecutedProcessListItemDataTable tableInstanceWithNoExecutedProcessListItem;
        
        private ProcessListItemDataTable tableProcessListItem;
        
        private DeviceDataTable tableDevice;
        
        private ProcessOnFlowRuleViewDataTable tableProcessOnFlowRuleView;
        
        private FlowProcessOnEDocumentTemplateViewDataTable tableFlowProcessOnEDocumentTemplateView;
        
        private InstanceViewDataTable tableInstanceView;
        
        private FlowRuleViewDataTable tableFlowRuleView;
        
        private FlowStatusViewDataTable tableFlowStatusView;
        
        private FlowHistoryViewDataTable tableFlowHistoryView;
        
        private eDocumentTemplateVersionMetaDataTable tablevlaRenTemplateVersionMeta;
        
        private eDocumentTemplateVersionDataTable tablevlaRenTemplateVersion;
        
        private CodeFieldDataTable tableCodeField;
        
        private SubmitUserDataTable tableSubmitUser;
        
        private eDocumentInstanceAttachmentDataTable tablevlaRenInstanceAttachment;
        
        private eDocumentViewerDataTable tablevlaRenViewer;
        
        private ActionTypeDataTable tableActionType;
        
        private ParameterDataTable tableParameter;
        
        private ProcessActionDataTable tableProcessAction;
        
        private XslDataTable tableXsl;
        
        private ResponseItemTypeOnActionDataTable tableResponseItemTypeOnAction;
        
        private ResponseItemTypeDataTable tableResponseItemType;
        
        private ProcessDataTable tableProcess;
        
        private FileSystemDirectoryDataTable tableFileSystemDirectory;
        
        private ActionDataTable tableAction;
        
        private ParameterOnActionDataTable tableParameterOnAction;
        
        private ProcessOnEDocumentTemplateDataTable tableProcessOnEDocumentTemplate;
        
        private SubmitUserOnCodeFieldDataTable tableSubmitUserOnCodeField;
        
        private MailAddressDataTable tableMailAddress;
        
        private MailAddressOnMailDistributionListDataTable tableMailAddressOnMailDistributionList;
        
        private MailDistributionListDataTable tableMailDistributionList;
        
        private PublishedEDocumentTemplateDataTable tablePublishedEDocumentTemplate;
        
        private ConsumerDataTable tableConsumer;
        
        private MimelioBlankettDataTable tableMimelioBlankett;
        
        private ProcessOnSubscriptionDataTable tableProcessOnSubscription;
        
        private AbortedProcessDataTable tableAbortedProcess;
        
        private AbortedProcessesDataTable tableAbortedProcesses;
        
        private PkiMethodDataTable tablePkiMethod;
        
        private PkiMethodOnEDocumentTemplateDataTable tablePkiMethodOnEDocumentTemplate;
        
        private PkiMethodOnSubscriptionDataTable tablePkiMethodOnSubscription;
        
        private eDocumentTemplateOnEDocumentTemplateCategoryDataTable tablevlaRenTemplateOnEDocumentTemplateCategory;
        
        private eDocumentTemplateSubmittedInstanceCountListItemDataTable tablevlaRenTemplateSubmittedInstanceCountListItem;
        
        private SubmittedEDocumentInstanceListItemDataTable tableSubmittedEDocumentInstanceListItem;
        
        private ExecutedProcessDataTable tableExecutedProcess;
        
        private SubmittedEDocumentTemplateVersionListItemDataTable tableSubmittedEDocumentTemplateVersionListItem;
        
        private ZipCodeDataTable tableZipCode;
        
        private eDocumentPreviewDataTable tablevlaRenPreview;
        
        private EnhetsregisteretConsumerDataTable tableEnhetsregisteretConsumer;
        
        private ImportedEtatDataTable tableImportedEtat;
        
        private ImportedKommuneDataTable tableImportedKommune;
        
        private ImportedBlankettDataTable tableImportedBlankett;
        
        private eDocumentTemplateCategoryDataTable tablevlaRenTemplateCategory;
        
        private ConsumerOnEDocumentTemplateCategoryDataTable tableConsumerOnEDocumentTemplateCategory;
        
        private ConsumerOnEDocumentTemplateCategoryListItemDataTable tableConsumerOnEDocumentTemplateCategoryListItem;
        
        private eDocumentInstanceDataTable tablevlaRenInstance;
        
        private SubscriptionListItemDataTable tableSubscriptionListItem;
        
        private eDocumentTemplateCategoryListItemDataTable tablevlaRenTemplateCategoryListItem;
        
        private SystemdefinedMailAddressDataTable tableSystemdefinedMailAddress;
        
        private ResponseItemTypeOnActionListItemDataTable tableResponseItemTypeOnActionListItem;
        
        private eDocumentTemplateListItemDataTable tablevlaRenTemplateListItem;
        
        private ReadMoreDataTable tableReadMore;
        
        private ReadMoreOnEDocumentTemplateListItemDataTable tableReadMoreOnEDocumentTemplateListItem;
        
        private ReadMoreOnSubscriptionListItemDataTable tableReadMoreOnSubscriptionListItem;
        
        private ReadMoreOnEDocumentTemplateDataTable tableReadMoreOnEDocumentTemplate;
        
        private ReadMoreOnSusbscriptionDataTable tableReadMoreOnSusbscription;
        
        private AdministratorDataTable tableAdministrator;
        
        private DsfConsumerDataTable tableDsfConsumer;
        
        private SubmitUserOnCodeFieldColumnDataTable tableSubmitUserOnCodeFieldColumn;
        
        private CodeFieldColumnDataTable tableCodeFieldColumn;
        
        private ExecutedProcessListItemDataTable tableExecutedProcessListItem;
        
        private AbortedProcessListItemDataTable tableAbortedProcessListItem;
        
        private FieldRelationDataTable tableFieldRelation;
        
        private KeyValueDataTable tableKeyValue;
        
        private DependentValueDataTable tableDependentValue;
        
        private XmlIntegrationDependentFieldValueDataTable tableXmlIntegrationDependentFieldValue;
        
        private FlowStatusDataTable tableFlowStatus;
        
        private FlowObjectDataTable tableFlowObject;
        
        private FlowProcessDataTable tableFlowProcess;
        
        private FlowProcessOnEDocumentTemplateDataTable tableFlowProcessOnEDocumentTemplate;
        
        private FlowRuleDataTable tableFlowRule;
        
        private ProcessOnFlowRuleDataTable tableProcessOnFlowRule;
        
        private FlowEndpointDataTable tableFlowEndpoint;
        
        private SubscribedEDocumentTemplateDataTable tableSubscribedEDocumentTemplate;
        
        private FlowObjectMetaDataTable tableFlowObjectMeta;
        
        private ProcessOnFlowRule_GetWithNamesByFlowProcessIDDataTable tableProcessOnFlowRule_GetWithNamesByFlowProcessID;
        
        private AuthenticationMethodOnConsumerListItemDataTable tableAuthenticationMethodOnConsumerListItem;
        
        private KommuneSkjemaDataTable tableKommuneSkjema;
        
        private IsiConsumerDataTable tableIsiConsumer;
        
        private SavedEDocumentInstanceDataTable tableSavedEDocumentInstance;
        
        private SubmittedEDocumentInstanceDataTable tableSubmittedEDocumentInstance;
        
        private DeletedProfileEventDataTable tableDeletedProfileEvent;
        
        private DeletedInstanceDataTable tableDeletedInstance;
        
        private SynchronizedTemplateDataTable tableSynchronizedTemplate;
        
        private TemplateRepositoryDataTable tableTemplateRepository;
        
        private ConsumerDeleteProfileDataTable tableConsumerDeleteProfile;
        
        private ConsumerDeleteProfileListItemDataTable tableConsumerDeleteProfileListItem;
        
        private OppadConsumerDataTable tableOppadConsumer;
        
        private ReturnUrlOnSubscriptionDataTable tableReturnUrlOnSubscription;
        
        private ReturnUrlOnConsumerDataTable tableReturnUrlOnConsumer;
        
        private XslOnDestinationSystemDataTable tableXslOnDestinationSystem;
        
        private XslOnTemplateDataTable tableXslOnTemplate;
        
        private DestinationSystemDataTable tableDestinationSystem;
        
        private ProcessOnDestinationSystemDataTable tableProcessOnDestinationSystem;
        
        private AbortedInstanceDataTable tableAbortedInstance;
        
        private AbortedInstanceGroupDataTable tableAbortedInstanceGroup;
        
        private AbortedInstanceListItemDataTable tableAbortedInstanceListItem;
        
        private FlowHistoryDataTable tableFlowHistory;
        
        private eDocumentTemplateDataTable tablevlaRenTemplate;
        
        private EncryptionKeyDataTable tableEncryptionKey;
        
        private SubscriptionDataTable tableSubscription;
        
        private SubscribedCategoriesDataTable tableSubscribedCategories;
        
        private SubTemplateDataTable tableSubTemplate;
        
        private TemplatesWithDeviceDataTable tableTemplatesWithDevice;
        
        private FtpConsumerDataTable tableFtpConsumer;
        
        private PeriodOnSubscriptionDataTable tablePeriodOnSubscription;

        private global::System.Data.DataRelation relationActionParameterOnAction;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public eDocumentDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
    }
}

#pragma warning restore 1591
