#pragma warning disable 1591

namespace eDocument.Consumer.Service {
    
    
    public partial class eDocumentDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableXmlIntegrationDataApdater = ((XmlIntegrationDataApdaterDataTable)(base.Tables["XmlIntegrationDataApdater"]));
            if ((initTable == true)) {
                if ((this.tableXmlIntegrationDataApdater != null)) {
                    this.tableXmlIntegrationDataApdater.InitVars();
                }
            }
            this.tableInstanceWithNoExecutedProcessListItem = ((InstanceWithNoExecutedProcessListItemDataTable)(base.Tables["InstanceWithNoExecutedProcessListItem"]));
            if ((initTable == true)) {
                if ((this.tableInstanceWithNoExecutedProcessListItem != null)) {
                    this.tableInstanceWithNoExecutedProcessListItem.InitVars();
                }
            }
            this.tableProcessListItem = ((ProcessListItemDataTable)(base.Tables["ProcessListItem"]));
            if ((initTable == true)) {
                if ((this.tableProcessListItem != null)) {
                    this.tableProcessListItem.InitVars();
                }
            }
            this.tableDevice = ((DeviceDataTable)(base.Tables["Device"]));
            if ((initTable == true)) {
                if ((this.tableDevice != null)) {
                    this.tableDevice.InitVars();
                }
            }
            this.tableProcessOnFlowRuleView = ((ProcessOnFlowRuleViewDataTable)(base.Tables["ProcessOnFlowRuleView"]));
            if ((initTable == true)) {
                if ((this.tableProcessOnFlowRuleView != null)) {
                    this.tableProcessOnFlowRuleView.InitVars();
                }
            }
            this.tableFlowProcessOnEDocumentTemplateView = ((FlowProcessOnEDocumentTemplateViewDataTable)(base.Tables["FlowProcessOnEDocumentTemplateView"]));
            if ((initTable == true)) {
                if ((this.tableFlowProcessOnEDocumentTemplateView != null)) {
                    this.tableFlowProcessOnEDocumentTemplateView.InitVars();
                }
            }
            this.tableInstanceView = ((InstanceViewDataTable)(base.Tables["InstanceView"]));
            if ((initTable == true)) {
                if ((this.tableInstanceView != null)) {
                    this.tableInstanceView.InitVars();
                }
            }
            this.tableFlowRuleView = ((FlowRuleViewDataTable)(base.Tables["FlowRuleView"]));
            if ((initTable == true)) {
                if ((this.tableFlowRuleView != null)) {
                    this.tableFlowRuleView.InitVars();
                }
            }
            this.tableFlowStatusView = ((FlowStatusViewDataTable)(base.Tables["FlowStatusView"]));
            if ((initTable == true)) {
                if ((this.tableFlowStatusView != null)) {
                    this.tableFlowStatusView.InitVars();
                }
            }
            this.tableFlowHistoryView = ((FlowHistoryViewDataTable)(base.Tables["FlowHistoryView"]));
            if ((initTable == true)) {
                if ((this.tableFlowHistoryView != null)) {
                    this.tableFlowHistoryView.InitVars();
                }
            }
            this.tablevlaRenTemplateVersionMeta = ((eDocumentTemplateVersionMetaDataTable)(base.Tables["eDocumentTemplateVersionMeta"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateVersionMeta != null)) {
                    this.tablevlaRenTemplateVersionMeta.InitVars();
                }
            }
            this.tablevlaRenTemplateVersion = ((eDocumentTemplateVersionDataTable)(base.Tables["eDocumentTemplateVersion"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateVersion != null)) {
                    this.tablevlaRenTemplateVersion.InitVars();
                }
            }
            this.tableCodeField = ((CodeFieldDataTable)(base.Tables["CodeField"]));
            if ((initTable == true)) {
                if ((this.tableCodeField != null)) {
                    this.tableCodeField.InitVars();
                }
            }
            this.tableSubmitUser = ((SubmitUserDataTable)(base.Tables["SubmitUser"]));
            if ((initTable == true)) {
                if ((this.tableSubmitUser != null)) {
                    this.tableSubmitUser.InitVars();
                }
            }
            this.tablevlaRenInstanceAttachment = ((eDocumentInstanceAttachmentDataTable)(base.Tables["eDocumentInstanceAttachment"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenInstanceAttachment != null)) {
                    this.tablevlaRenInstanceAttachment.InitVars();
                }
            }
            this.tablevlaRenViewer = ((eDocumentViewerDataTable)(base.Tables["eDocumentViewer"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenViewer != null)) {
                    this.tablevlaRenViewer.InitVars();
                }
            }
            this.tableActionType = ((ActionTypeDataTable)(base.Tables["ActionType"]));
            if ((initTable == true)) {
                if ((this.tableActionType != null)) {
                    this.tableActionType.InitVars();
                }
            }
            this.tableParameter = ((ParameterDataTable)(base.Tables["Parameter"]));
            if ((initTable == true)) {
                if ((this.tableParameter != null)) {
                    this.tableParameter.InitVars();
                }
            }
            this.tableProcessAction = ((ProcessActionDataTable)(base.Tables["ProcessAction"]));
            if ((initTable == true)) {
                if ((this.tableProcessAction != null)) {
                    this.tableProcessAction.InitVars();
                }
            }
            this.tableXsl = ((XslDataTable)(base.Tables["Xsl"]));
            if ((initTable == true)) {
                if ((this.tableXsl != null)) {
                    this.tableXsl.InitVars();
                }
            }
            this.tableResponseItemTypeOnAction = ((ResponseItemTypeOnActionDataTable)(base.Tables["ResponseItemTypeOnAction"]));
            if ((initTable == true)) {
                if ((this.tableResponseItemTypeOnAction != null)) {
                    this.tableResponseItemTypeOnAction.InitVars();
                }
            }
            this.tableResponseItemType = ((ResponseItemTypeDataTable)(base.Tables["ResponseItemType"]));
            if ((initTable == true)) {
                if ((this.tableResponseItemType != null)) {
                    this.tableResponseItemType.InitVars();
                }
            }
            this.tableProcess = ((ProcessDataTable)(base.Tables["Process"]));
            if ((initTable == true)) {
                if ((this.tableProcess != null)) {
                    this.tableProcess.InitVars();
                }
            }
            this.tableFileSystemDirectory = ((FileSystemDirectoryDataTable)(base.Tables["FileSystemDirectory"]));
            if ((initTable == true)) {
                if ((this.tableFileSystemDirectory != null)) {
                    this.tableFileSystemDirectory.InitVars();
                }
            }
            this.tableAction = ((ActionDataTable)(base.Tables["Action"]));
            if ((initTable == true)) {
                if ((this.tableAction != null)) {
                    this.tableAction.InitVars();
                }
            }
            this.tableParameterOnAction = ((ParameterOnActionDataTable)(base.Tables["ParameterOnAction"]));
            if ((initTable == true)) {
                if ((this.tableParameterOnAction != null)) {
                    this.tableParameterOnAction.InitVars();
                }
            }
            this.tableProcessOnEDocumentTemplate = ((ProcessOnEDocumentTemplateDataTable)(base.Tables["ProcessOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tableProcessOnEDocumentTemplate != null)) {
                    this.tableProcessOnEDocumentTemplate.InitVars();
                }
            }
            this.tableSubmitUserOnCodeField = ((SubmitUserOnCodeFieldDataTable)(base.Tables["SubmitUserOnCodeField"]));
            if ((initTable == true)) {
                if ((this.tableSubmitUserOnCodeField != null)) {
                    this.tableSubmitUserOnCodeField.InitVars();
                }
            }
            this.tableMailAddress = ((MailAddressDataTable)(base.Tables["MailAddress"]));
            if ((initTable == true)) {
                if ((this.tableMailAddress != null)) {
                    this.tableMailAddress.InitVars();
                }
            }
            this.tableMailAddressOnMailDistributionList = ((MailAddressOnMailDistributionListDataTable)(base.Tables["MailAddressOnMailDistributionList"]));
            if ((initTable == true)) {
                if ((this.tableMailAddressOnMailDistributionList != null)) {
                    this.tableMailAddressOnMailDistributionList.InitVars();
                }
            }
            this.tableMailDistributionList = ((MailDistributionListDataTable)(base.Tables["MailDistributionList"]));
            if ((initTable == true)) {
                if ((this.tableMailDistributionList != null)) {
                    this.tableMailDistributionList.InitVars();
                }
            }
            this.tablePublishedEDocumentTemplate = ((PublishedEDocumentTemplateDataTable)(base.Tables["PublishedEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tablePublishedEDocumentTemplate != null)) {
                    this.tablePublishedEDocumentTemplate.InitVars();
                }
            }
            this.tableConsumer = ((ConsumerDataTable)(base.Tables["Consumer"]));
            if ((initTable == true)) {
                if ((this.tableConsumer != null)) {
                    this.tableConsumer.InitVars();
                }
            }
            this.tableMimelioBlankett = ((MimelioBlankettDataTable)(base.Tables["MimelioBlankett"]));
            if ((initTable == true)) {
                if ((this.tableMimelioBlankett != null)) {
                    this.tableMimelioBlankett.InitVars();
                }
            }
            this.tableProcessOnSubscription = ((ProcessOnSubscriptionDataTable)(base.Tables["ProcessOnSubscription"]));
            if ((initTable == true)) {
                if ((this.tableProcessOnSubscription != null)) {
                    this.tableProcessOnSubscription.InitVars();
                }
            }
            this.tableAbortedProcess = ((AbortedProcessDataTable)(base.Tables["AbortedProcess"]));
            if ((initTable == true)) {
                if ((this.tableAbortedProcess != null)) {
                    this.tableAbortedProcess.InitVars();
                }
            }
            this.tableAbortedProcesses = ((AbortedProcessesDataTable)(base.Tables["AbortedProcesses"]));
            if ((initTable == true)) {
                if ((this.tableAbortedProcesses != null)) {
                    this.tableAbortedProcesses.InitVars();
                }
            }
            this.tablePkiMethod = ((PkiMethodDataTable)(base.Tables["PkiMethod"]));
            if ((initTable == true)) {
                if ((this.tablePkiMethod != null)) {
                    this.tablePkiMethod.InitVars();
                }
            }
            this.tablePkiMethodOnEDocumentTemplate = ((PkiMethodOnEDocumentTemplateDataTable)(base.Tables["PkiMethodOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tablePkiMethodOnEDocumentTemplate != null)) {
                    this.tablePkiMethodOnEDocumentTemplate.InitVars();
                }
            }
            this.tablePkiMethodOnSubscription = ((PkiMethodOnSubscriptionDataTable)(base.Tables["PkiMethodOnSubscription"]));
            if ((initTable == true)) {
                if ((this.tablePkiMethodOnSubscription != null)) {
                    this.tablePkiMethodOnSubscription.InitVars();
                }
            }
            this.tablevlaRenTemplateOnEDocumentTemplateCategory = ((eDocumentTemplateOnEDocumentTemplateCategoryDataTable)(base.Tables["eDocumentTemplateOnEDocumentTemplateCategory"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateOnEDocumentTemplateCategory != null)) {
                    this.tablevlaRenTemplateOnEDocumentTemplateCategory.InitVars();
                }
            }
            this.tablevlaRenTemplateSubmittedInstanceCountListItem = ((eDocumentTemplateSubmittedInstanceCountListItemDataTable)(base.Tables["eDocumentTemplateSubmittedInstanceCountListItem"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateSubmittedInstanceCountListItem != null)) {
                    this.tablevlaRenTemplateSubmittedInstanceCountListItem.InitVars();
                }
            }
            this.tableSubmittedEDocumentInstanceListItem = ((SubmittedEDocumentInstanceListItemDataTable)(base.Tables["SubmittedEDocumentInstanceListItem"]));
            if ((initTable == true)) {
                if ((this.tableSubmittedEDocumentInstanceListItem != null)) {
                    this.tableSubmittedEDocumentInstanceListItem.InitVars();
                }
            }
            this.tableExecutedProcess = ((ExecutedProcessDataTable)(base.Tables["ExecutedProcess"]));
            if ((initTable == true)) {
                if ((this.tableExecutedProcess != null)) {
                    this.tableExecutedProcess.InitVars();
                }
            }
            this.tableSubmittedEDocumentTemplateVersionListItem = ((SubmittedEDocumentTemplateVersionListItemDataTable)(base.Tables["SubmittedEDocumentTemplateVersionListItem"]));
            if ((initTable == true)) {
                if ((this.tableSubmittedEDocumentTemplateVersionListItem != null)) {
                    this.tableSubmittedEDocumentTemplateVersionListItem.InitVars();
                }
            }
            this.tableZipCode = ((ZipCodeDataTable)(base.Tables["ZipCode"]));
            if ((initTable == true)) {
                if ((this.tableZipCode != null)) {
                    this.tableZipCode.InitVars();
                }
            }
            this.tablevlaRenPreview = ((eDocumentPreviewDataTable)(base.Tables["eDocumentPreview"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenPreview != null)) {
                    this.tablevlaRenPreview.InitVars();
                }
            }
            this.tableEnhetsregisteretConsumer = ((EnhetsregisteretConsumerDataTable)(base.Tables["EnhetsregisteretConsumer"]));
            if ((initTable == true)) {
                if ((this.tableEnhetsregisteretConsumer != null)) {
                    this.tableEnhetsregisteretConsumer.InitVars();
                }
            }
            this.tableImportedEtat = ((ImportedEtatDataTable)(base.Tables["ImportedEtat"]));
            if ((initTable == true)) {
                if ((this.tableImportedEtat != null)) {
                    this.tableImportedEtat.InitVars();
                }
            }
            this.tableImportedKommune = ((ImportedKommuneDataTable)(base.Tables["ImportedKommune"]));
            if ((initTable == true)) {
                if ((this.tableImportedKommune != null)) {
                    this.tableImportedKommune.InitVars();
                }
            }
            this.tableImportedBlankett = ((ImportedBlankettDataTable)(base.Tables["ImportedBlankett"]));
            if ((initTable == true)) {
                if ((this.tableImportedBlankett != null)) {
                    this.tableImportedBlankett.InitVars();
                }
            }
            this.tablevlaRenTemplateCategory = ((eDocumentTemplateCategoryDataTable)(base.Tables["eDocumentTemplateCategory"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateCategory != null)) {
                    this.tablevlaRenTemplateCategory.InitVars();
                }
            }
            this.tableConsumerOnEDocumentTemplateCategory = ((ConsumerOnEDocumentTemplateCategoryDataTable)(base.Tables["ConsumerOnEDocumentTemplateCategory"]));
            if ((initTable == true)) {
                if ((this.tableConsumerOnEDocumentTemplateCategory != null)) {
                    this.tableConsumerOnEDocumentTemplateCategory.InitVars();
                }
            }
            this.tableConsumerOnEDocumentTemplateCategoryListItem = ((ConsumerOnEDocumentTemplateCategoryListItemDataTable)(base.Tables["ConsumerOnEDocumentTemplateCategoryListItem"]));
            if ((initTable == true)) {
                if ((this.tableConsumerOnEDocumentTemplateCategoryListItem != null)) {
                    this.tableConsumerOnEDocumentTemplateCategoryListItem.InitVars();
                }
            }
            this.tablevlaRenInstance = ((eDocumentInstanceDataTable)(base.Tables["eDocumentInstance"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenInstance != null)) {
                    this.tablevlaRenInstance.InitVars();
                }
            }
            this.tableSubscriptionListItem = ((SubscriptionListItemDataTable)(base.Tables["SubscriptionListItem"]));
            if ((initTable == true)) {
                if ((this.tableSubscriptionListItem != null)) {
                    this.tableSubscriptionListItem.InitVars();
                }
            }
            this.tablevlaRenTemplateCategoryListItem = ((eDocumentTemplateCategoryListItemDataTable)(base.Tables["eDocumentTemplateCategoryListItem"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateCategoryListItem != null)) {
                    this.tablevlaRenTemplateCategoryListItem.InitVars();
                }
            }
            this.tableSystemdefinedMailAddress = ((SystemdefinedMailAddressDataTable)(base.Tables["SystemdefinedMailAddress"]));
            if ((initTable == true)) {
                if ((this.tableSystemdefinedMailAddress != null)) {
                    this.tableSystemdefinedMailAddress.InitVars();
                }
            }
            this.tableResponseItemTypeOnActionListItem = ((ResponseItemTypeOnActionListItemDataTable)(base.Tables["ResponseItemTypeOnActionListItem"]));
            if ((initTable == true)) {
                if ((this.tableResponseItemTypeOnActionListItem != null)) {
                    this.tableResponseItemTypeOnActionListItem.InitVars();
                }
            }
            this.tablevlaRenTemplateListItem = ((eDocumentTemplateListItemDataTable)(base.Tables["eDocumentTemplateListItem"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplateListItem != null)) {
                    this.tablevlaRenTemplateListItem.InitVars();
                }
            }
            this.tableReadMore = ((ReadMoreDataTable)(base.Tables["ReadMore"]));
            if ((initTable == true)) {
                if ((this.tableReadMore != null)) {
                    this.tableReadMore.InitVars();
                }
            }
            this.tableReadMoreOnEDocumentTemplateListItem = ((ReadMoreOnEDocumentTemplateListItemDataTable)(base.Tables["ReadMoreOnEDocumentTemplateListItem"]));
            if ((initTable == true)) {
                if ((this.tableReadMoreOnEDocumentTemplateListItem != null)) {
                    this.tableReadMoreOnEDocumentTemplateListItem.InitVars();
                }
            }
            this.tableReadMoreOnSubscriptionListItem = ((ReadMoreOnSubscriptionListItemDataTable)(base.Tables["ReadMoreOnSubscriptionListItem"]));
            if ((initTable == true)) {
                if ((this.tableReadMoreOnSubscriptionListItem != null)) {
                    this.tableReadMoreOnSubscriptionListItem.InitVars();
                }
            }
            this.tableReadMoreOnEDocumentTemplate = ((ReadMoreOnEDocumentTemplateDataTable)(base.Tables["ReadMoreOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tableReadMoreOnEDocumentTemplate != null)) {
                    this.tableReadMoreOnEDocumentTemplate.InitVars();
                }
            }
            this.tableReadMoreOnSusbscription = ((ReadMoreOnSusbscriptionDataTable)(base.Tables["ReadMoreOnSusbscription"]));
            if ((initTable == true)) {
                if ((this.tableReadMoreOnSusbscription != null)) {
                    this.tableReadMoreOnSusbscription.InitVars();
                }
            }
            this.tableAdministrator = ((AdministratorDataTable)(base.Tables["Administrator"]));
            if ((initTable == true)) {
                if ((this.tableAdministrator != null)) {
                    this.tableAdministrator.InitVars();
                }
            }
            this.tableDsfConsumer = ((DsfConsumerDataTable)(base.Tables["DsfConsumer"]));
            if ((initTable == true)) {
                if ((this.tableDsfConsumer != null)) {
                    this.tableDsfConsumer.InitVars();
                }
            }
            this.tableSubmitUserOnCodeFieldColumn = ((SubmitUserOnCodeFieldColumnDataTable)(base.Tables["SubmitUserOnCodeFieldColumn"]));
            if ((initTable == true)) {
                if ((this.tableSubmitUserOnCodeFieldColumn != null)) {
                    this.tableSubmitUserOnCodeFieldColumn.InitVars();
                }
            }
            this.tableCodeFieldColumn = ((CodeFieldColumnDataTable)(base.Tables["CodeFieldColumn"]));
            if ((initTable == true)) {
                if ((this.tableCodeFieldColumn != null)) {
                    this.tableCodeFieldColumn.InitVars();
                }
            }
            this.tableExecutedProcessListItem = ((ExecutedProcessListItemDataTable)(base.Tables["ExecutedProcessListItem"]));
            if ((initTable == true)) {
                if ((this.tableExecutedProcessListItem != null)) {
                    this.tableExecutedProcessListItem.InitVars();
                }
            }
            this.tableAbortedProcessListItem = ((AbortedProcessListItemDataTable)(base.Tables["AbortedProcessListItem"]));
            if ((initTable == true)) {
                if ((this.tableAbortedProcessListItem != null)) {
                    this.tableAbortedProcessListItem.InitVars();
                }
            }
            this.tableFieldRelation = ((FieldRelationDataTable)(base.Tables["FieldRelation"]));
            if ((initTable == true)) {
                if ((this.tableFieldRelation != null)) {
                    this.tableFieldRelation.InitVars();
                }
            }
            this.tableKeyValue = ((KeyValueDataTable)(base.Tables["KeyValue"]));
            if ((initTable == true)) {
                if ((this.tableKeyValue != null)) {
                    this.tableKeyValue.InitVars();
                }
            }
            this.tableDependentValue = ((DependentValueDataTable)(base.Tables["DependentValue"]));
            if ((initTable == true)) {
                if ((this.tableDependentValue != null)) {
                    this.tableDependentValue.InitVars();
                }
            }
            this.tableXmlIntegrationDependentFieldValue = ((XmlIntegrationDependentFieldValueDataTable)(base.Tables["XmlIntegrationDependentFieldValue"]));
            if ((initTable == true)) {
                if ((this.tableXmlIntegrationDependentFieldValue != null)) {
                    this.tableXmlIntegrationDependentFieldValue.InitVars();
                }
            }
            this.tableFlowStatus = ((FlowStatusDataTable)(base.Tables["FlowStatus"]));
            if ((initTable == true)) {
                if ((this.tableFlowStatus != null)) {
                    this.tableFlowStatus.InitVars();
                }
            }
            this.tableFlowObject = ((FlowObjectDataTable)(base.Tables["FlowObject"]));
            if ((initTable == true)) {
                if ((this.tableFlowObject != null)) {
                    this.tableFlowObject.InitVars();
                }
            }
            this.tableFlowProcess = ((FlowProcessDataTable)(base.Tables["FlowProcess"]));
            if ((initTable == true)) {
                if ((this.tableFlowProcess != null)) {
                    this.tableFlowProcess.InitVars();
                }
            }
            this.tableFlowProcessOnEDocumentTemplate = ((FlowProcessOnEDocumentTemplateDataTable)(base.Tables["FlowProcessOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tableFlowProcessOnEDocumentTemplate != null)) {
                    this.tableFlowProcessOnEDocumentTemplate.InitVars();
                }
            }
            this.tableFlowRule = ((FlowRuleDataTable)(base.Tables["FlowRule"]));
            if ((initTable == true)) {
                if ((this.tableFlowRule != null)) {
                    this.tableFlowRule.InitVars();
                }
            }
            this.tableProcessOnFlowRule = ((ProcessOnFlowRuleDataTable)(base.Tables["ProcessOnFlowRule"]));
            if ((initTable == true)) {
                if ((this.tableProcessOnFlowRule != null)) {
                    this.tableProcessOnFlowRule.InitVars();
                }
            }
            this.tableFlowEndpoint = ((FlowEndpointDataTable)(base.Tables["FlowEndpoint"]));
            if ((initTable == true)) {
                if ((this.tableFlowEndpoint != null)) {
                    this.tableFlowEndpoint.InitVars();
                }
            }
            this.tableSubscribedEDocumentTemplate = ((SubscribedEDocumentTemplateDataTable)(base.Tables["SubscribedEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tableSubscribedEDocumentTemplate != null)) {
                    this.tableSubscribedEDocumentTemplate.InitVars();
                }
            }
            this.tableFlowObjectMeta = ((FlowObjectMetaDataTable)(base.Tables["FlowObjectMeta"]));
            if ((initTable == true)) {
                if ((this.tableFlowObjectMeta != null)) {
                    this.tableFlowObjectMeta.InitVars();
                }
            }
            this.tableProcessOnFlowRule_GetWithNamesByFlowProcessID = ((ProcessOnFlowRule_GetWithNamesByFlowProcessIDDataTable)(base.Tables["ProcessOnFlowRule_GetWithNamesByFlowProcessID"]));
            if ((initTable == true)) {
                if ((this.tableProcessOnFlowRule_GetWithNamesByFlowProcessID != null)) {
                    this.tableProcessOnFlowRule_GetWithNamesByFlowProcessID.InitVars();
                }
            }
            this.tableAuthenticationMethodOnConsumerListItem = ((AuthenticationMethodOnConsumerListItemDataTable)(base.Tables["AuthenticationMethodOnConsumerListItem"]));
            if ((initTable == true)) {
                if ((this.tableAuthenticationMethodOnConsumerListItem != null)) {
                    this.tableAuthenticationMethodOnConsumerListItem.InitVars();
                }
            }
            this.tableKommuneSkjema = ((KommuneSkjemaDataTable)(base.Tables["KommuneSkjema"]));
            if ((initTable == true)) {
                if ((this.tableKommuneSkjema != null)) {
                    this.tableKommuneSkjema.InitVars();
                }
            }
            this.tableIsiConsumer = ((IsiConsumerDataTable)(base.Tables["IsiConsumer"]));
            if ((initTable == true)) {
                if ((this.tableIsiConsumer != null)) {
                    this.tableIsiConsumer.InitVars();
                }
            }
            this.tableSavedEDocumentInstance = ((SavedEDocumentInstanceDataTable)(base.Tables["SavedEDocumentInstance"]));
            if ((initTable == true)) {
                if ((this.tableSavedEDocumentInstance != null)) {
                    this.tableSavedEDocumentInstance.InitVars();
                }
            }
            this.tableSubmittedEDocumentInstance = ((SubmittedEDocumentInstanceDataTable)(base.Tables["SubmittedEDocumentInstance"]));
            if ((initTable == true)) {
                if ((this.tableSubmittedEDocumentInstance != null)) {
                    this.tableSubmittedEDocumentInstance.InitVars();
                }
            }
            this.tableDeletedProfileEvent = ((DeletedProfileEventDataTable)(base.Tables["DeletedProfileEvent"]));
            if ((initTable == true)) {
                if ((this.tableDeletedProfileEvent != null)) {
                    this.tableDeletedProfileEvent.InitVars();
                }
            }
            this.tableDeletedInstance = ((DeletedInstanceDataTable)(base.Tables["DeletedInstance"]));
            if ((initTable == true)) {
                if ((this.tableDeletedInstance != null)) {
                    this.tableDeletedInstance.InitVars();
                }
            }
            this.tableSynchronizedTemplate = ((SynchronizedTemplateDataTable)(base.Tables["SynchronizedTemplate"]));
            if ((initTable == true)) {
                if ((this.tableSynchronizedTemplate != null)) {
                    this.tableSynchronizedTemplate.InitVars();
                }
            }
            this.tableTemplateRepository = ((TemplateRepositoryDataTable)(base.Tables["TemplateRepository"]));
            if ((initTable == true)) {
                if ((this.tableTemplateRepository != null)) {
                    this.tableTemplateRepository.InitVars();
                }
            }
            this.tableConsumerDeleteProfile = ((ConsumerDeleteProfileDataTable)(base.Tables["ConsumerDeleteProfile"]));
            if ((initTable == true)) {
                if ((this.tableConsumerDeleteProfile != null)) {
                    this.tableConsumerDeleteProfile.InitVars();
                }
            }
            this.tableConsumerDeleteProfileListItem = ((ConsumerDeleteProfileListItemDataTable)(base.Tables["ConsumerDeleteProfileListItem"]));
            if ((initTable == true)) {
                if ((this.tableConsumerDeleteProfileListItem != null)) {
                    this.tableConsumerDeleteProfileListItem.InitVars();
                }
            }
            this.tableOppadConsumer = ((OppadConsumerDataTable)(base.Tables["OppadConsumer"]));
            if ((initTable == true)) {
                if ((this.tableOppadConsumer != null)) {
                    this.tableOppadConsumer.InitVars();
                }
            }
            this.tableReturnUrlOnSubscription = ((ReturnUrlOnSubscriptionDataTable)(base.Tables["ReturnUrlOnSubscription"]));
            if ((initTable == true)) {
                if ((this.tableReturnUrlOnSubscription != null)) {
                    this.tableReturnUrlOnSubscription.InitVars();
                }
            }
            this.tableReturnUrlOnConsumer = ((ReturnUrlOnConsumerDataTable)(base.Tables["ReturnUrlOnConsumer"]));
            if ((initTable == true)) {
                if ((this.tableReturnUrlOnConsumer != null)) {
                    this.tableReturnUrlOnConsumer.InitVars();
                }
            }
            this.tableXslOnDestinationSystem = ((XslOnDestinationSystemDataTable)(base.Tables["XslOnDestinationSystem"]));
            if ((initTable == true)) {
                if ((this.tableXslOnDestinationSystem != null)) {
                    this.tableXslOnDestinationSystem.InitVars();
                }
            }
            this.tableXslOnTemplate = ((XslOnTemplateDataTable)(base.Tables["XslOnTemplate"]));
            if ((initTable == true)) {
                if ((this.tableXslOnTemplate != null)) {
                    this.tableXslOnTemplate.InitVars();
                }
            }
            this.tableDestinationSystem = ((DestinationSystemDataTable)(base.Tables["DestinationSystem"]));
            if ((initTable == true)) {
                if ((this.tableDestinationSystem != null)) {
                    this.tableDestinationSystem.InitVars();
                }
            }
            this.tableProcessOnDestinationSystem = ((ProcessOnDestinationSystemDataTable)(base.Tables["ProcessOnDestinationSystem"]));
            if ((initTable == true)) {
                if ((this.tableProcessOnDestinationSystem != null)) {
                    this.tableProcessOnDestinationSystem.InitVars();
                }
            }
            this.tableAbortedInstance = ((AbortedInstanceDataTable)(base.Tables["AbortedInstance"]));
            if ((initTable == true)) {
                if ((this.tableAbortedInstance != null)) {
                    this.tableAbortedInstance.InitVars();
                }
            }
            this.tableAbortedInstanceGroup = ((AbortedInstanceGroupDataTable)(base.Tables["AbortedInstanceGroup"]));
            if ((initTable == true)) {
                if ((this.tableAbortedInstanceGroup != null)) {
                    this.tableAbortedInstanceGroup.InitVars();
                }
            }
            this.tableAbortedInstanceListItem = ((AbortedInstanceListItemDataTable)(base.Tables["AbortedInstanceListItem"]));
            if ((initTable == true)) {
                if ((this.tableAbortedInstanceListItem != null)) {
                    this.tableAbortedInstanceListItem.InitVars();
                }
            }
            this.tableFlowHistory = ((FlowHistoryDataTable)(base.Tables["FlowHistory"]));
            if ((initTable == true)) {
                if ((this.tableFlowHistory != null)) {
                    this.tableFlowHistory.InitVars();
                }
            }
            this.tablevlaRenTemplate = ((eDocumentTemplateDataTable)(base.Tables["eDocumentTemplate"]));
            if ((initTable == true)) {
                if ((this.tablevlaRenTemplate != null)) {
                    this.tablevlaRenTemplate.InitVars();
                }
            }
            this.tableEncryptionKey = ((EncryptionKeyDataTable)(base.Tables["EncryptionKey"]));
            if ((initTable == true)) {
                if ((this.tableEncryptionKey != null)) {
                    this.tableEncryptionKey.InitVars();
                }
            }
            this.tableSubscription = ((SubscriptionDataTable)(base.Tables["Subscription"]));
            if ((initTable == true)) {
                if ((this.tableSubscription != null)) {
                    this.tableSubscription.InitVars();
                }
            }
            this.tableSubscribedCategories = ((SubscribedCategoriesDataTable)(base.Tables["SubscribedCategories"]));
            if ((initTable == true)) {
                if ((this.tableSubscribedCategories != null)) {
                    this.tableSubscribedCategories.InitVars();
                }
            }
            this.tableSubTemplate = ((SubTemplateDataTable)(base.Tables["SubTemplate"]));
            if ((initTable == true)) {
                if ((this.tableSubTemplate != null)) {
                    this.tableSubTemplate.InitVars();
                }
            }
            this.tableTemplatesWithDevice = ((TemplatesWithDeviceDataTable)(base.Tables["TemplatesWithDevice"]));
            if ((initTable == true)) {
                if ((this.tableTemplatesWithDevice != null)) {
                    this.tableTemplatesWithDevice.InitVars();
                }
            }
            this.tableFtpConsumer = ((FtpConsumerDataTable)(base.Tables["FtpConsumer"]));
            if ((initTable == true)) {
                if ((this.tableFtpConsumer != null)) {
                    this.tableFtpConsumer.InitVars();
                }
            }
            this.tablePeriodOnSubscription = ((PeriodOnSubscriptionDataTable)(base.Tables["PeriodOnSubscription"]));
            if ((initTable == true)) {
                if ((this.tablePeriodOnSubscription != null)) {
                    this.tablePeriodOnSubscription.InitVars();
                }
            }
            this.relationActionParameterOnAction = this.Relations["ActionParameterOnAction"];
        }
    }
}

#pragma warning restore 1591
