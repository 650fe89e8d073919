namespace eDocument.Server.Model
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class eDocumentDataSet : global::System.Data.DataSet
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected eDocumentDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false)
        {
            if ((this.IsBinarySerialized(info, context) == true))
            {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema))
            {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["XmlIntegrationDataApdater"] != null))
                {
                    base.Tables.Add(new XmlIntegrationDataApdaterDataTable(ds.Tables["XmlIntegrationDataApdater"]));
                }
                if ((ds.Tables["InstanceWithNoExecutedProcessListItem"] != null))
                {
                    base.Tables.Add(new InstanceWithNoExecutedProcessListItemDataTable(ds.Tables["InstanceWithNoExecutedProcessListItem"]));
                }
                if ((ds.Tables["ProcessListItem"] != null))
                {
                    base.Tables.Add(new ProcessListItemDataTable(ds.Tables["ProcessListItem"]));
                }
                if ((ds.Tables["Device"] != null))
                {
                    base.Tables.Add(new DeviceDataTable(ds.Tables["Device"]));
                }
                if ((ds.Tables["ProcessOnFlowRuleView"] != null))
                {
                    base.Tables.Add(new ProcessOnFlowRuleViewDataTable(ds.Tables["ProcessOnFlowRuleView"]));
                }
                if ((ds.Tables["FlowProcessOnEDocumentTemplateView"] != null))
                {
                    base.Tables.Add(new FlowProcessOnEDocumentTemplateViewDataTable(ds.Tables["FlowProcessOnEDocumentTemplateView"]));
                }
                if ((ds.Tables["InstanceView"] != null))
                {
                    base.Tables.Add(new InstanceViewDataTable(ds.Tables["InstanceView"]));
                }
                if ((ds.Tables["FlowRuleView"] != null))
                {
                    base.Tables.Add(new FlowRuleViewDataTable(ds.Tables["FlowRuleView"]));
                }
                if ((ds.Tables["FlowStatusView"] != null))
                {
                    base.Tables.Add(new FlowStatusViewDataTable(ds.Tables["FlowStatusView"]));
                }
                if ((ds.Tables["FlowHistoryView"] != null))
                {
                    base.Tables.Add(new FlowHistoryViewDataTable(ds.Tables["FlowHistoryView"]));
                }
                if ((ds.Tables["eDocumentTemplateVersionMeta"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateVersionMetaDataTable(ds.Tables["eDocumentTemplateVersionMeta"]));
                }
                if ((ds.Tables["eDocumentTemplateVersion"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateVersionDataTable(ds.Tables["eDocumentTemplateVersion"]));
                }
                if ((ds.Tables["CodeField"] != null))
                {
                    base.Tables.Add(new CodeFieldDataTable(ds.Tables["CodeField"]));
                }
                if ((ds.Tables["SubmitUser"] != null))
                {
                    base.Tables.Add(new SubmitUserDataTable(ds.Tables["SubmitUser"]));
                }
                if ((ds.Tables["eDocumentInstanceAttachment"] != null))
                {
                    base.Tables.Add(new eDocumentInstanceAttachmentDataTable(ds.Tables["eDocumentInstanceAttachment"]));
                }
                if ((ds.Tables["eDocumentViewer"] != null))
                {
                    base.Tables.Add(new eDocumentViewerDataTable(ds.Tables["eDocumentViewer"]));
                }
                if ((ds.Tables["ActionType"] != null))
                {
                    base.Tables.Add(new ActionTypeDataTable(ds.Tables["ActionType"]));
                }
                if ((ds.Tables["Parameter"] != null))
                {
                    base.Tables.Add(new ParameterDataTable(ds.Tables["Parameter"]));
                }
                if ((ds.Tables["ProcessAction"] != null))
                {
                    base.Tables.Add(new ProcessActionDataTable(ds.Tables["ProcessAction"]));
                }
                if ((ds.Tables["Xsl"] != null))
                {
                    base.Tables.Add(new XslDataTable(ds.Tables["Xsl"]));
                }
                if ((ds.Tables["ResponseItemTypeOnAction"] != null))
                {
                    base.Tables.Add(new ResponseItemTypeOnActionDataTable(ds.Tables["ResponseItemTypeOnAction"]));
                }
                if ((ds.Tables["ResponseItemType"] != null))
                {
                    base.Tables.Add(new ResponseItemTypeDataTable(ds.Tables["ResponseItemType"]));
                }
                if ((ds.Tables["Process"] != null))
                {
                    base.Tables.Add(new ProcessDataTable(ds.Tables["Process"]));
                }
                if ((ds.Tables["FileSystemDirectory"] != null))
                {
                    base.Tables.Add(new FileSystemDirectoryDataTable(ds.Tables["FileSystemDirectory"]));
                }
                if ((ds.Tables["Action"] != null))
                {
                    base.Tables.Add(new ActionDataTable(ds.Tables["Action"]));
                }
                if ((ds.Tables["ParameterOnAction"] != null))
                {
                    base.Tables.Add(new ParameterOnActionDataTable(ds.Tables["ParameterOnAction"]));
                }
                if ((ds.Tables["ProcessOnEDocumentTemplate"] != null))
                {
                    base.Tables.Add(new ProcessOnEDocumentTemplateDataTable(ds.Tables["ProcessOnEDocumentTemplate"]));
                }
                if ((ds.Tables["SubmitUserOnCodeField"] != null))
                {
                    base.Tables.Add(new SubmitUserOnCodeFieldDataTable(ds.Tables["SubmitUserOnCodeField"]));
                }
                if ((ds.Tables["MailAddress"] != null))
                {
                    base.Tables.Add(new MailAddressDataTable(ds.Tables["MailAddress"]));
                }
                if ((ds.Tables["MailAddressOnMailDistributionList"] != null))
                {
                    base.Tables.Add(new MailAddressOnMailDistributionListDataTable(ds.Tables["MailAddressOnMailDistributionList"]));
                }
                if ((ds.Tables["MailDistributionList"] != null))
                {
                    base.Tables.Add(new MailDistributionListDataTable(ds.Tables["MailDistributionList"]));
                }
                if ((ds.Tables["PublishedEDocumentTemplate"] != null))
                {
                    base.Tables.Add(new PublishedEDocumentTemplateDataTable(ds.Tables["PublishedEDocumentTemplate"]));
                }
                if ((ds.Tables["Consumer"] != null))
                {
                    base.Tables.Add(new ConsumerDataTable(ds.Tables["Consumer"]));
                }
                if ((ds.Tables["MimelioBlankett"] != null))
                {
                    base.Tables.Add(new MimelioBlankettDataTable(ds.Tables["MimelioBlankett"]));
                }
                if ((ds.Tables["ProcessOnSubscription"] != null))
                {
                    base.Tables.Add(new ProcessOnSubscriptionDataTable(ds.Tables["ProcessOnSubscription"]));
                }
                if ((ds.Tables["AbortedProcess"] != null))
                {
                    base.Tables.Add(new AbortedProcessDataTable(ds.Tables["AbortedProcess"]));
                }
                if ((ds.Tables["AbortedProcesses"] != null))
                {
                    base.Tables.Add(new AbortedProcessesDataTable(ds.Tables["AbortedProcesses"]));
                }
                if ((ds.Tables["PkiMethod"] != null))
                {
                    base.Tables.Add(new PkiMethodDataTable(ds.Tables["PkiMethod"]));
                }
                if ((ds.Tables["PkiMethodOnEDocumentTemplate"] != null))
                {
                    base.Tables.Add(new PkiMethodOnEDocumentTemplateDataTable(ds.Tables["PkiMethodOnEDocumentTemplate"]));
                }
                if ((ds.Tables["PkiMethodOnSubscription"] != null))
                {
                    base.Tables.Add(new PkiMethodOnSubscriptionDataTable(ds.Tables["PkiMethodOnSubscription"]));
                }
                if ((ds.Tables["eDocumentTemplateOnEDocumentTemplateCategory"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateOnEDocumentTemplateCategoryDataTable(ds.Tables["eDocumentTemplateOnEDocumentTemplateCategory"]));
                }
                if ((ds.Tables["eDocumentTemplateSubmittedInstanceCountListItem"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateSubmittedInstanceCountListItemDataTable(ds.Tables["eDocumentTemplateSubmittedInstanceCountListItem"]));
                }
                if ((ds.Tables["SubmittedEDocumentInstanceListItem"] != null))
                {
                    base.Tables.Add(new SubmittedEDocumentInstanceListItemDataTable(ds.Tables["SubmittedEDocumentInstanceListItem"]));
                }
                if ((ds.Tables["ExecutedProcess"] != null))
                {
                    base.Tables.Add(new ExecutedProcessDataTable(ds.Tables["ExecutedProcess"]));
                }
                if ((ds.Tables["SubmittedEDocumentTemplateVersionListItem"] != null))
                {
                    base.Tables.Add(new SubmittedEDocumentTemplateVersionListItemDataTable(ds.Tables["SubmittedEDocumentTemplateVersionListItem"]));
                }
                if ((ds.Tables["ZipCode"] != null))
                {
                    base.Tables.Add(new ZipCodeDataTable(ds.Tables["ZipCode"]));
                }
                if ((ds.Tables["eDocumentPreview"] != null))
                {
                    base.Tables.Add(new eDocumentPreviewDataTable(ds.Tables["eDocumentPreview"]));
                }
                if ((ds.Tables["EnhetsregisteretConsumer"] != null))
                {
                    base.Tables.Add(new EnhetsregisteretConsumerDataTable(ds.Tables["EnhetsregisteretConsumer"]));
                }
                if ((ds.Tables["ImportedEtat"] != null))
                {
                    base.Tables.Add(new ImportedEtatDataTable(ds.Tables["ImportedEtat"]));
                }
                if ((ds.Tables["ImportedKommune"] != null))
                {
                    base.Tables.Add(new ImportedKommuneDataTable(ds.Tables["ImportedKommune"]));
                }
                if ((ds.Tables["ImportedBlankett"] != null))
                {
                    base.Tables.Add(new ImportedBlankettDataTable(ds.Tables["ImportedBlankett"]));
                }
                if ((ds.Tables["eDocumentTemplateCategory"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateCategoryDataTable(ds.Tables["eDocumentTemplateCategory"]));
                }
                if ((ds.Tables["ConsumerOnEDocumentTemplateCategory"] != null))
                {
                    base.Tables.Add(new ConsumerOnEDocumentTemplateCategoryDataTable(ds.Tables["ConsumerOnEDocumentTemplateCategory"]));
                }
                if ((ds.Tables["ConsumerOnEDocumentTemplateCategoryListItem"] != null))
                {
                    base.Tables.Add(new ConsumerOnEDocumentTemplateCategoryListItemDataTable(ds.Tables["ConsumerOnEDocumentTemplateCategoryListItem"]));
                }
                if ((ds.Tables["eDocumentInstance"] != null))
                {
                    base.Tables.Add(new eDocumentInstanceDataTable(ds.Tables["eDocumentInstance"]));
                }
                if ((ds.Tables["SubscriptionListItem"] != null))
                {
                    base.Tables.Add(new SubscriptionListItemDataTable(ds.Tables["SubscriptionListItem"]));
                }
                if ((ds.Tables["eDocumentTemplateCategoryListItem"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateCategoryListItemDataTable(ds.Tables["eDocumentTemplateCategoryListItem"]));
                }
                if ((ds.Tables["SystemdefinedMailAddress"] != null))
                {
                    base.Tables.Add(new SystemdefinedMailAddressDataTable(ds.Tables["SystemdefinedMailAddress"]));
                }
                if ((ds.Tables["ResponseItemTypeOnActionListItem"] != null))
                {
                    base.Tables.Add(new ResponseItemTypeOnActionListItemDataTable(ds.Tables["ResponseItemTypeOnActionListItem"]));
                }
                if ((ds.Tables["eDocumentTemplateListItem"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateListItemDataTable(ds.Tables["eDocumentTemplateListItem"]));
                }
                if ((ds.Tables["ReadMore"] != null))
                {
                    base.Tables.Add(new ReadMoreDataTable(ds.Tables["ReadMore"]));
                }
                if ((ds.Tables["ReadMoreOnEDocumentTemplateListItem"] != null))
                {
                    base.Tables.Add(new ReadMoreOnEDocumentTemplateListItemDataTable(ds.Tables["ReadMoreOnEDocumentTemplateListItem"]));
                }
                if ((ds.Tables["ReadMoreOnSubscriptionListItem"] != null))
                {
                    base.Tables.Add(new ReadMoreOnSubscriptionListItemDataTable(ds.Tables["ReadMoreOnSubscriptionListItem"]));
                }
                if ((ds.Tables["ReadMoreOnEDocumentTemplate"] != null))
                {
                    base.Tables.Add(new ReadMoreOnEDocumentTemplateDataTable(ds.Tables["ReadMoreOnEDocumentTemplate"]));
                }
                if ((ds.Tables["ReadMoreOnSusbscription"] != null))
                {
                    base.Tables.Add(new ReadMoreOnSusbscriptionDataTable(ds.Tables["ReadMoreOnSusbscription"]));
                }
                if ((ds.Tables["Administrator"] != null))
                {
                    base.Tables.Add(new AdministratorDataTable(ds.Tables["Administrator"]));
                }
                if ((ds.Tables["DsfConsumer"] != null))
                {
                    base.Tables.Add(new DsfConsumerDataTable(ds.Tables["DsfConsumer"]));
                }
                if ((ds.Tables["SubmitUserOnCodeFieldColumn"] != null))
                {
                    base.Tables.Add(new SubmitUserOnCodeFieldColumnDataTable(ds.Tables["SubmitUserOnCodeFieldColumn"]));
                }
                if ((ds.Tables["CodeFieldColumn"] != null))
                {
                    base.Tables.Add(new CodeFieldColumnDataTable(ds.Tables["CodeFieldColumn"]));
                }
                if ((ds.Tables["ExecutedProcessListItem"] != null))
                {
                    base.Tables.Add(new ExecutedProcessListItemDataTable(ds.Tables["ExecutedProcessListItem"]));
                }
                if ((ds.Tables["AbortedProcessListItem"] != null))
                {
                    base.Tables.Add(new AbortedProcessListItemDataTable(ds.Tables["AbortedProcessListItem"]));
                }
                if ((ds.Tables["FieldRelation"] != null))
                {
                    base.Tables.Add(new FieldRelationDataTable(ds.Tables["FieldRelation"]));
                }
                if ((ds.Tables["KeyValue"] != null))
                {
                    base.Tables.Add(new KeyValueDataTable(ds.Tables["KeyValue"]));
                }
                if ((ds.Tables["DependentValue"] != null))
                {
                    base.Tables.Add(new DependentValueDataTable(ds.Tables["DependentValue"]));
                }
                if ((ds.Tables["XmlIntegrationDependentFieldValue"] != null))
                {
                    base.Tables.Add(new XmlIntegrationDependentFieldValueDataTable(ds.Tables["XmlIntegrationDependentFieldValue"]));
                }
                if ((ds.Tables["FlowStatus"] != null))
                {
                    base.Tables.Add(new FlowStatusDataTable(ds.Tables["FlowStatus"]));
                }
                if ((ds.Tables["FlowObject"] != null))
                {
                    base.Tables.Add(new FlowObjectDataTable(ds.Tables["FlowObject"]));
                }
                if ((ds.Tables["FlowProcess"] != null))
                {
                    base.Tables.Add(new FlowProcessDataTable(ds.Tables["FlowProcess"]));
                }
                if ((ds.Tables["FlowProcessOnEDocumentTemplate"] != null))
                {
                    base.Tables.Add(new FlowProcessOnEDocumentTemplateDataTable(ds.Tables["FlowProcessOnEDocumentTemplate"]));
                }
                if ((ds.Tables["FlowRule"] != null))
                {
                    base.Tables.Add(new FlowRuleDataTable(ds.Tables["FlowRule"]));
                }
                if ((ds.Tables["ProcessOnFlowRule"] != null))
                {
                    base.Tables.Add(new ProcessOnFlowRuleDataTable(ds.Tables["ProcessOnFlowRule"]));
                }
                if ((ds.Tables["FlowEndpoint"] != null))
                {
                    base.Tables.Add(new FlowEndpointDataTable(ds.Tables["FlowEndpoint"]));
                }
                if ((ds.Tables["SubscribedEDocumentTemplate"] != null))
                {
                    base.Tables.Add(new SubscribedEDocumentTemplateDataTable(ds.Tables["SubscribedEDocumentTemplate"]));
                }
                if ((ds.Tables["FlowObjectMeta"] != null))
                {
                    base.Tables.Add(new FlowObjectMetaDataTable(ds.Tables["FlowObjectMeta"]));
                }
                if ((ds.Tables["ProcessOnFlowRule_GetWithNamesByFlowProcessID"] != null))
                {
                    base.Tables.Add(new ProcessOnFlowRule_GetWithNamesByFlowProcessIDDataTable(ds.Tables["ProcessOnFlowRule_GetWithNamesByFlowProcessID"]));
                }
                if ((ds.Tables["AuthenticationMethodOnConsumerListItem"] != null))
                {
                    base.Tables.Add(new AuthenticationMethodOnConsumerListItemDataTable(ds.Tables["AuthenticationMethodOnConsumerListItem"]));
                }
                if ((ds.Tables["KommuneSkjema"] != null))
                {
                    base.Tables.Add(new KommuneSkjemaDataTable(ds.Tables["KommuneSkjema"]));
                }
                if ((ds.Tables["IsiConsumer"] != null))
                {
                    base.Tables.Add(new IsiConsumerDataTable(ds.Tables["IsiConsumer"]));
                }
                if ((ds.Tables["SavedEDocumentInstance"] != null))
                {
                    base.Tables.Add(new SavedEDocumentInstanceDataTable(ds.Tables["SavedEDocumentInstance"]));
                }
                if ((ds.Tables["SubmittedEDocumentInstance"] != null))
                {
                    base.Tables.Add(new SubmittedEDocumentInstanceDataTable(ds.Tables["SubmittedEDocumentInstance"]));
                }
                if ((ds.Tables["DeletedProfileEvent"] != null))
                {
                    base.Tables.Add(new DeletedProfileEventDataTable(ds.Tables["DeletedProfileEvent"]));
                }
                if ((ds.Tables["DeletedInstance"] != null))
                {
                    base.Tables.Add(new DeletedInstanceDataTable(ds.Tables["DeletedInstance"]));
                }
                if ((ds.Tables["SynchronizedTemplate"] != null))
                {
                    base.Tables.Add(new SynchronizedTemplateDataTable(ds.Tables["SynchronizedTemplate"]));
                }
                if ((ds.Tables["TemplateRepository"] != null))
                {
                    base.Tables.Add(new TemplateRepositoryDataTable(ds.Tables["TemplateRepository"]));
                }
                if ((ds.Tables["ConsumerDeleteProfile"] != null))
                {
                    base.Tables.Add(new ConsumerDeleteProfileDataTable(ds.Tables["ConsumerDeleteProfile"]));
                }
                if ((ds.Tables["ConsumerDeleteProfileListItem"] != null))
                {
                    base.Tables.Add(new ConsumerDeleteProfileListItemDataTable(ds.Tables["ConsumerDeleteProfileListItem"]));
                }
                if ((ds.Tables["OppadConsumer"] != null))
                {
                    base.Tables.Add(new OppadConsumerDataTable(ds.Tables["OppadConsumer"]));
                }
                if ((ds.Tables["ReturnUrlOnSubscription"] != null))
                {
                    base.Tables.Add(new ReturnUrlOnSubscriptionDataTable(ds.Tables["ReturnUrlOnSubscription"]));
                }
                if ((ds.Tables["ReturnUrlOnConsumer"] != null))
                {
                    base.Tables.Add(new ReturnUrlOnConsumerDataTable(ds.Tables["ReturnUrlOnConsumer"]));
                }
                if ((ds.Tables["XslOnDestinationSystem"] != null))
                {
                    base.Tables.Add(new XslOnDestinationSystemDataTable(ds.Tables["XslOnDestinationSystem"]));
                }
                if ((ds.Tables["XslOnTemplate"] != null))
                {
                    base.Tables.Add(new XslOnTemplateDataTable(ds.Tables["XslOnTemplate"]));
                }
                if ((ds.Tables["DestinationSystem"] != null))
                {
                    base.Tables.Add(new DestinationSystemDataTable(ds.Tables["DestinationSystem"]));
                }
                if ((ds.Tables["ProcessOnDestinationSystem"] != null))
                {
                    base.Tables.Add(new ProcessOnDestinationSystemDataTable(ds.Tables["ProcessOnDestinationSystem"]));
                }
                if ((ds.Tables["AbortedInstance"] != null))
                {
                    base.Tables.Add(new AbortedInstanceDataTable(ds.Tables["AbortedInstance"]));
                }
                if ((ds.Tables["AbortedInstanceGroup"] != null))
                {
                    base.Tables.Add(new AbortedInstanceGroupDataTable(ds.Tables["AbortedInstanceGroup"]));
                }
                if ((ds.Tables["AbortedInstanceListItem"] != null))
                {
                    base.Tables.Add(new AbortedInstanceListItemDataTable(ds.Tables["AbortedInstanceListItem"]));
                }
                if ((ds.Tables["FlowHistory"] != null))
                {
                    base.Tables.Add(new FlowHistoryDataTable(ds.Tables["FlowHistory"]));
                }
                if ((ds.Tables["eDocumentTemplate"] != null))
                {
                    base.Tables.Add(new eDocumentTemplateDataTable(ds.Tables["eDocumentTemplate"]));
                }
                if ((ds.Tables["EncryptionKey"] != null))
                {
                    base.Tables.Add(new EncryptionKeyDataTable(ds.Tables["EncryptionKey"]));
                }
                if ((ds.Tables["Subscription"] != null))
                {
                    base.Tables.Add(new SubscriptionDataTable(ds.Tables["Subscription"]));
                }
                if ((ds.Tables["SubscribedCategories"] != null))
                {
                    base.Tables.Add(new SubscribedCategoriesDataTable(ds.Tables["SubscribedCategories"]));
                }
                if ((ds.Tables["SubTemplate"] != null))
                {
                    base.Tables.Add(new SubTemplateDataTable(ds.Tables["SubTemplate"]));
                }
                if ((ds.Tables["TemplatesWithDevice"] != null))
                {
                    base.Tables.Add(new TemplatesWithDeviceDataTable(ds.Tables["TemplatesWithDevice"]));
                }
                if ((ds.Tables["FtpConsumer"] != null))
                {
                    base.Tables.Add(new FtpConsumerDataTable(ds.Tables["FtpConsumer"]));
                }
                if ((ds.Tables["PeriodOnSubscription"] != null))
                {
                    base.Tables.Add(new PeriodOnSubscriptionDataTable(ds.Tables["PeriodOnSubscription"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public XmlIntegrationDataApdaterDataTable XmlIntegrationDataApdater
        {
            get
            {
                return this.tableXmlIntegrationDataApdater;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InstanceWithNoExecutedProcessListItemDataTable InstanceWithNoExecutedProcessListItem
        {
            get
            {
                return this.tableInstanceWithNoExecutedProcessListItem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProcessListItemDataTable ProcessListItem
        {
            get
            {
                return this.tableProcessListItem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DeviceDataTable Device
        {
            get
            {
                return this.tableDevice;
            }
        }
    }
}
