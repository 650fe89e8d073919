namespace eDocument.Server.Model {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class eDocumentDataSet : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            tableXmlIntegrationDataApdater = ((global::eDocument.Server.Model.eDocumentDataSet.XmlIntegrationDataApdaterDataTable)(base.Tables["XmlIntegrationDataApdater"]));
            if ((initTable == true)) {
                if ((tableXmlIntegrationDataApdater != null)) {
                    tableXmlIntegrationDataApdater.InitVars();
                }
            }
            tableInstanceWithNoExecutedProcessListItem = ((global::eDocument.Server.Model.eDocumentDataSet.InstanceWithNoExecutedProcessListItemDataTable)(base.Tables["InstanceWithNoExecutedProcessListItem"]));
            if ((initTable == true)) {
                if ((tableInstanceWithNoExecutedProcessListItem != null)) {
                    tableInstanceWithNoExecutedProcessListItem.InitVars();
                }
            }
            tableProcessListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessListItemDataTable)(base.Tables["ProcessListItem"]));
            if ((initTable == true)) {
                if ((tableProcessListItem != null)) {
                    tableProcessListItem.InitVars();
                }
            }
            tableDevice = ((global::eDocument.Server.Model.eDocumentDataSet.DeviceDataTable)(base.Tables["Device"]));
            if ((initTable == true)) {
                if ((tableDevice != null)) {
                    tableDevice.InitVars();
                }
            }
            tableProcessOnFlowRuleView = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessOnFlowRuleViewDataTable)(base.Tables["ProcessOnFlowRuleView"]));
            if ((initTable == true)) {
                if ((tableProcessOnFlowRuleView != null)) {
                    tableProcessOnFlowRuleView.InitVars();
                }
            }
            tableFlowProcessOnEDocumentTemplateView = ((global::eDocument.Server.Model.eDocumentDataSet.FlowProcessOnEDocumentTemplateViewDataTable)(base.Tables["FlowProcessOnEDocumentTemplateView"]));
            if ((initTable == true)) {
                if ((tableFlowProcessOnEDocumentTemplateView != null)) {
                    tableFlowProcessOnEDocumentTemplateView.InitVars();
                }
            }
            tableInstanceView = ((global::eDocument.Server.Model.eDocumentDataSet.InstanceViewDataTable)(base.Tables["InstanceView"]));
            if ((initTable == true)) {
                if ((tableInstanceView != null)) {
                    tableInstanceView.InitVars();
                }
            }
            tableFlowRuleView = ((global::eDocument.Server.Model.eDocumentDataSet.FlowRuleViewDataTable)(base.Tables["FlowRuleView"]));
            if ((initTable == true)) {
                if ((tableFlowRuleView != null)) {
                    tableFlowRuleView.InitVars();
                }
            }
            tableFlowStatusView = ((global::eDocument.Server.Model.eDocumentDataSet.FlowStatusViewDataTable)(base.Tables["FlowStatusView"]));
            if ((initTable == true)) {
                if ((tableFlowStatusView != null)) {
                    tableFlowStatusView.InitVars();
                }
            }
            tableFlowHistoryView = ((global::eDocument.Server.Model.eDocumentDataSet.FlowHistoryViewDataTable)(base.Tables["FlowHistoryView"]));
            if ((initTable == true)) {
                if ((tableFlowHistoryView != null)) {
                    tableFlowHistoryView.InitVars();
                }
            }
            tablevlaRenTemplateVersionMeta = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionMetaDataTable)(base.Tables["eDocumentTemplateVersionMeta"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateVersionMeta != null)) {
                    tablevlaRenTemplateVersionMeta.InitVars();
                }
            }
            tablevlaRenTemplateVersion = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateVersionDataTable)(base.Tables["eDocumentTemplateVersion"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateVersion != null)) {
                    tablevlaRenTemplateVersion.InitVars();
                }
            }
            tableCodeField = ((global::eDocument.Server.Model.eDocumentDataSet.CodeFieldDataTable)(base.Tables["CodeField"]));
            if ((initTable == true)) {
                if ((tableCodeField != null)) {
                    tableCodeField.InitVars();
                }
            }
            tableSubmitUser = ((global::eDocument.Server.Model.eDocumentDataSet.SubmitUserDataTable)(base.Tables["SubmitUser"]));
            if ((initTable == true)) {
                if ((tableSubmitUser != null)) {
                    tableSubmitUser.InitVars();
                }
            }
            tablevlaRenInstanceAttachment = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentInstanceAttachmentDataTable)(base.Tables["eDocumentInstanceAttachment"]));
            if ((initTable == true)) {
                if ((tablevlaRenInstanceAttachment != null)) {
                    tablevlaRenInstanceAttachment.InitVars();
                }
            }
            tablevlaRenViewer = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentViewerDataTable)(base.Tables["eDocumentViewer"]));
            if ((initTable == true)) {
                if ((tablevlaRenViewer != null)) {
                    tablevlaRenViewer.InitVars();
                }
            }
            tableActionType = ((global::eDocument.Server.Model.eDocumentDataSet.ActionTypeDataTable)(base.Tables["ActionType"]));
            if ((initTable == true)) {
                if ((tableActionType != null)) {
                    tableActionType.InitVars();
                }
            }
            tableParameter = ((global::eDocument.Server.Model.eDocumentDataSet.ParameterDataTable)(base.Tables["Parameter"]));
            if ((initTable == true)) {
                if ((tableParameter != null)) {
                    tableParameter.InitVars();
                }
            }
            tableProcessAction = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessActionDataTable)(base.Tables["ProcessAction"]));
            if ((initTable == true)) {
                if ((tableProcessAction != null)) {
                    tableProcessAction.InitVars();
                }
            }
            tableXsl = ((global::eDocument.Server.Model.eDocumentDataSet.XslDataTable)(base.Tables["Xsl"]));
            if ((initTable == true)) {
                if ((tableXsl != null)) {
                    tableXsl.InitVars();
                }
            }
            tableResponseItemTypeOnAction = ((global::eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeOnActionDataTable)(base.Tables["ResponseItemTypeOnAction"]));
            if ((initTable == true)) {
                if ((tableResponseItemTypeOnAction != null)) {
                    tableResponseItemTypeOnAction.InitVars();
                }
            }
            tableResponseItemType = ((global::eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeDataTable)(base.Tables["ResponseItemType"]));
            if ((initTable == true)) {
                if ((tableResponseItemType != null)) {
                    tableResponseItemType.InitVars();
                }
            }
            tableProcess = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessDataTable)(base.Tables["Process"]));
            if ((initTable == true)) {
                if ((tableProcess != null)) {
                    tableProcess.InitVars();
                }
            }
            tableFileSystemDirectory = ((global::eDocument.Server.Model.eDocumentDataSet.FileSystemDirectoryDataTable)(base.Tables["FileSystemDirectory"]));
            if ((initTable == true)) {
                if ((tableFileSystemDirectory != null)) {
                    tableFileSystemDirectory.InitVars();
                }
            }
            tableAction = ((global::eDocument.Server.Model.eDocumentDataSet.ActionDataTable)(base.Tables["Action"]));
            if ((initTable == true)) {
                if ((tableAction != null)) {
                    tableAction.InitVars();
                }
            }
            tableParameterOnAction = ((global::eDocument.Server.Model.eDocumentDataSet.ParameterOnActionDataTable)(base.Tables["ParameterOnAction"]));
            if ((initTable == true)) {
                if ((tableParameterOnAction != null)) {
                    tableParameterOnAction.InitVars();
                }
            }
            tableProcessOnEDocumentTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessOnEDocumentTemplateDataTable)(base.Tables["ProcessOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tableProcessOnEDocumentTemplate != null)) {
                    tableProcessOnEDocumentTemplate.InitVars();
                }
            }
            tableSubmitUserOnCodeField = ((global::eDocument.Server.Model.eDocumentDataSet.SubmitUserOnCodeFieldDataTable)(base.Tables["SubmitUserOnCodeField"]));
            if ((initTable == true)) {
                if ((tableSubmitUserOnCodeField != null)) {
                    tableSubmitUserOnCodeField.InitVars();
                }
            }
            tableMailAddress = ((global::eDocument.Server.Model.eDocumentDataSet.MailAddressDataTable)(base.Tables["MailAddress"]));
            if ((initTable == true)) {
                if ((tableMailAddress != null)) {
                    tableMailAddress.InitVars();
                }
            }
            tableMailAddressOnMailDistributionList = ((global::eDocument.Server.Model.eDocumentDataSet.MailAddressOnMailDistributionListDataTable)(base.Tables["MailAddressOnMailDistributionList"]));
            if ((initTable == true)) {
                if ((tableMailAddressOnMailDistributionList != null)) {
                    tableMailAddressOnMailDistributionList.InitVars();
                }
            }
            tableMailDistributionList = ((global::eDocument.Server.Model.eDocumentDataSet.MailDistributionListDataTable)(base.Tables["MailDistributionList"]));
            if ((initTable == true)) {
                if ((tableMailDistributionList != null)) {
                    tableMailDistributionList.InitVars();
                }
            }
            tablePublishedEDocumentTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.PublishedEDocumentTemplateDataTable)(base.Tables["PublishedEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tablePublishedEDocumentTemplate != null)) {
                    tablePublishedEDocumentTemplate.InitVars();
                }
            }
            tableConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.ConsumerDataTable)(base.Tables["Consumer"]));
            if ((initTable == true)) {
                if ((tableConsumer != null)) {
                    tableConsumer.InitVars();
                }
            }
            tableMimelioBlankett = ((global::eDocument.Server.Model.eDocumentDataSet.MimelioBlankettDataTable)(base.Tables["MimelioBlankett"]));
            if ((initTable == true)) {
                if ((tableMimelioBlankett != null)) {
                    tableMimelioBlankett.InitVars();
                }
            }
            tableProcessOnSubscription = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessOnSubscriptionDataTable)(base.Tables["ProcessOnSubscription"]));
            if ((initTable == true)) {
                if ((tableProcessOnSubscription != null)) {
                    tableProcessOnSubscription.InitVars();
                }
            }
            tableAbortedProcess = ((global::eDocument.Server.Model.eDocumentDataSet.AbortedProcessDataTable)(base.Tables["AbortedProcess"]));
            if ((initTable == true)) {
                if ((tableAbortedProcess != null)) {
                    tableAbortedProcess.InitVars();
                }
            }
            tableAbortedProcesses = ((global::eDocument.Server.Model.eDocumentDataSet.AbortedProcessesDataTable)(base.Tables["AbortedProcesses"]));
            if ((initTable == true)) {
                if ((tableAbortedProcesses != null)) {
                    tableAbortedProcesses.InitVars();
                }
            }
            tablePkiMethod = ((global::eDocument.Server.Model.eDocumentDataSet.PkiMethodDataTable)(base.Tables["PkiMethod"]));
            if ((initTable == true)) {
                if ((tablePkiMethod != null)) {
                    tablePkiMethod.InitVars();
                }
            }
            tablePkiMethodOnEDocumentTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.PkiMethodOnEDocumentTemplateDataTable)(base.Tables["PkiMethodOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tablePkiMethodOnEDocumentTemplate != null)) {
                    tablePkiMethodOnEDocumentTemplate.InitVars();
                }
            }
            tablePkiMethodOnSubscription = ((global::eDocument.Server.Model.eDocumentDataSet.PkiMethodOnSubscriptionDataTable)(base.Tables["PkiMethodOnSubscription"]));
            if ((initTable == true)) {
                if ((tablePkiMethodOnSubscription != null)) {
                    tablePkiMethodOnSubscription.InitVars();
                }
            }
            tablevlaRenTemplateOnEDocumentTemplateCategory = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateOnEDocumentTemplateCategoryDataTable)(base.Tables["eDocumentTemplateOnEDocumentTemplateCategory"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateOnEDocumentTemplateCategory != null)) {
                    tablevlaRenTemplateOnEDocumentTemplateCategory.InitVars();
                }
            }
            tablevlaRenTemplateSubmittedInstanceCountListItem = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateSubmittedInstanceCountListItemDataTable)(base.Tables["eDocumentTemplateSubmittedInstanceCountListItem"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateSubmittedInstanceCountListItem != null)) {
                    tablevlaRenTemplateSubmittedInstanceCountListItem.InitVars();
                }
            }
            tableSubmittedEDocumentInstanceListItem = ((global::eDocument.Server.Model.eDocumentDataSet.SubmittedEDocumentInstanceListItemDataTable)(base.Tables["SubmittedEDocumentInstanceListItem"]));
            if ((initTable == true)) {
                if ((tableSubmittedEDocumentInstanceListItem != null)) {
                    tableSubmittedEDocumentInstanceListItem.InitVars();
                }
            }
            tableExecutedProcess = ((global::eDocument.Server.Model.eDocumentDataSet.ExecutedProcessDataTable)(base.Tables["ExecutedProcess"]));
            if ((initTable == true)) {
                if ((tableExecutedProcess != null)) {
                    tableExecutedProcess.InitVars();
                }
            }
            tableSubmittedEDocumentTemplateVersionListItem = ((global::eDocument.Server.Model.eDocumentDataSet.SubmittedEDocumentTemplateVersionListItemDataTable)(base.Tables["SubmittedEDocumentTemplateVersionListItem"]));
            if ((initTable == true)) {
                if ((tableSubmittedEDocumentTemplateVersionListItem != null)) {
                    tableSubmittedEDocumentTemplateVersionListItem.InitVars();
                }
            }
            tableZipCode = ((global::eDocument.Server.Model.eDocumentDataSet.ZipCodeDataTable)(base.Tables["ZipCode"]));
            if ((initTable == true)) {
                if ((tableZipCode != null)) {
                    tableZipCode.InitVars();
                }
            }
            tablevlaRenPreview = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentPreviewDataTable)(base.Tables["eDocumentPreview"]));
            if ((initTable == true)) {
                if ((tablevlaRenPreview != null)) {
                    tablevlaRenPreview.InitVars();
                }
            }
            tableEnhetsregisteretConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.EnhetsregisteretConsumerDataTable)(base.Tables["EnhetsregisteretConsumer"]));
            if ((initTable == true)) {
                if ((tableEnhetsregisteretConsumer != null)) {
                    tableEnhetsregisteretConsumer.InitVars();
                }
            }
            tableImportedEtat = ((global::eDocument.Server.Model.eDocumentDataSet.ImportedEtatDataTable)(base.Tables["ImportedEtat"]));
            if ((initTable == true)) {
                if ((tableImportedEtat != null)) {
                    tableImportedEtat.InitVars();
                }
            }
            tableImportedKommune = ((global::eDocument.Server.Model.eDocumentDataSet.ImportedKommuneDataTable)(base.Tables["ImportedKommune"]));
            if ((initTable == true)) {
                if ((tableImportedKommune != null)) {
                    tableImportedKommune.InitVars();
                }
            }
            tableImportedBlankett = ((global::eDocument.Server.Model.eDocumentDataSet.ImportedBlankettDataTable)(base.Tables["ImportedBlankett"]));
            if ((initTable == true)) {
                if ((tableImportedBlankett != null)) {
                    tableImportedBlankett.InitVars();
                }
            }
            tablevlaRenTemplateCategory = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateCategoryDataTable)(base.Tables["eDocumentTemplateCategory"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateCategory != null)) {
                    tablevlaRenTemplateCategory.InitVars();
                }
            }
            tableConsumerOnEDocumentTemplateCategory = ((global::eDocument.Server.Model.eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryDataTable)(base.Tables["ConsumerOnEDocumentTemplateCategory"]));
            if ((initTable == true)) {
                if ((tableConsumerOnEDocumentTemplateCategory != null)) {
                    tableConsumerOnEDocumentTemplateCategory.InitVars();
                }
            }
            tableConsumerOnEDocumentTemplateCategoryListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryListItemDataTable)(base.Tables["ConsumerOnEDocumentTemplateCategoryListItem"]));
            if ((initTable == true)) {
                if ((tableConsumerOnEDocumentTemplateCategoryListItem != null)) {
                    tableConsumerOnEDocumentTemplateCategoryListItem.InitVars();
                }
            }
            tablevlaRenInstance = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentInstanceDataTable)(base.Tables["eDocumentInstance"]));
            if ((initTable == true)) {
                if ((tablevlaRenInstance != null)) {
                    tablevlaRenInstance.InitVars();
                }
            }
            tableSubscriptionListItem = ((global::eDocument.Server.Model.eDocumentDataSet.SubscriptionListItemDataTable)(base.Tables["SubscriptionListItem"]));
            if ((initTable == true)) {
                if ((tableSubscriptionListItem != null)) {
                    tableSubscriptionListItem.InitVars();
                }
            }
            tablevlaRenTemplateCategoryListItem = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateCategoryListItemDataTable)(base.Tables["eDocumentTemplateCategoryListItem"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateCategoryListItem != null)) {
                    tablevlaRenTemplateCategoryListItem.InitVars();
                }
            }
            tableSystemdefinedMailAddress = ((global::eDocument.Server.Model.eDocumentDataSet.SystemdefinedMailAddressDataTable)(base.Tables["SystemdefinedMailAddress"]));
            if ((initTable == true)) {
                if ((tableSystemdefinedMailAddress != null)) {
                    tableSystemdefinedMailAddress.InitVars();
                }
            }
            tableResponseItemTypeOnActionListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeOnActionListItemDataTable)(base.Tables["ResponseItemTypeOnActionListItem"]));
            if ((initTable == true)) {
                if ((tableResponseItemTypeOnActionListItem != null)) {
                    tableResponseItemTypeOnActionListItem.InitVars();
                }
            }
            tablevlaRenTemplateListItem = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateListItemDataTable)(base.Tables["eDocumentTemplateListItem"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplateListItem != null)) {
                    tablevlaRenTemplateListItem.InitVars();
                }
            }
            tableReadMore = ((global::eDocument.Server.Model.eDocumentDataSet.ReadMoreDataTable)(base.Tables["ReadMore"]));
            if ((initTable == true)) {
                if ((tableReadMore != null)) {
                    tableReadMore.InitVars();
                }
            }
            tableReadMoreOnEDocumentTemplateListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ReadMoreOnEDocumentTemplateListItemDataTable)(base.Tables["ReadMoreOnEDocumentTemplateListItem"]));
            if ((initTable == true)) {
                if ((tableReadMoreOnEDocumentTemplateListItem != null)) {
                    tableReadMoreOnEDocumentTemplateListItem.InitVars();
                }
            }
            tableReadMoreOnSubscriptionListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ReadMoreOnSubscriptionListItemDataTable)(base.Tables["ReadMoreOnSubscriptionListItem"]));
            if ((initTable == true)) {
                if ((tableReadMoreOnSubscriptionListItem != null)) {
                    tableReadMoreOnSubscriptionListItem.InitVars();
                }
            }
            tableReadMoreOnEDocumentTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.ReadMoreOnEDocumentTemplateDataTable)(base.Tables["ReadMoreOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tableReadMoreOnEDocumentTemplate != null)) {
                    tableReadMoreOnEDocumentTemplate.InitVars();
                }
            }
            tableReadMoreOnSusbscription = ((global::eDocument.Server.Model.eDocumentDataSet.ReadMoreOnSusbscriptionDataTable)(base.Tables["ReadMoreOnSusbscription"]));
            if ((initTable == true)) {
                if ((tableReadMoreOnSusbscription != null)) {
                    tableReadMoreOnSusbscription.InitVars();
                }
            }
            tableAdministrator = ((global::eDocument.Server.Model.eDocumentDataSet.AdministratorDataTable)(base.Tables["Administrator"]));
            if ((initTable == true)) {
                if ((tableAdministrator != null)) {
                    tableAdministrator.InitVars();
                }
            }
            tableDsfConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.DsfConsumerDataTable)(base.Tables["DsfConsumer"]));
            if ((initTable == true)) {
                if ((tableDsfConsumer != null)) {
                    tableDsfConsumer.InitVars();
                }
            }
            tableSubmitUserOnCodeFieldColumn = ((global::eDocument.Server.Model.eDocumentDataSet.SubmitUserOnCodeFieldColumnDataTable)(base.Tables["SubmitUserOnCodeFieldColumn"]));
            if ((initTable == true)) {
                if ((tableSubmitUserOnCodeFieldColumn != null)) {
                    tableSubmitUserOnCodeFieldColumn.InitVars();
                }
            }
            tableCodeFieldColumn = ((global::eDocument.Server.Model.eDocumentDataSet.CodeFieldColumnDataTable)(base.Tables["CodeFieldColumn"]));
            if ((initTable == true)) {
                if ((tableCodeFieldColumn != null)) {
                    tableCodeFieldColumn.InitVars();
                }
            }
            tableExecutedProcessListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ExecutedProcessListItemDataTable)(base.Tables["ExecutedProcessListItem"]));
            if ((initTable == true)) {
                if ((tableExecutedProcessListItem != null)) {
                    tableExecutedProcessListItem.InitVars();
                }
            }
            tableAbortedProcessListItem = ((global::eDocument.Server.Model.eDocumentDataSet.AbortedProcessListItemDataTable)(base.Tables["AbortedProcessListItem"]));
            if ((initTable == true)) {
                if ((tableAbortedProcessListItem != null)) {
                    tableAbortedProcessListItem.InitVars();
                }
            }
            tableFieldRelation = ((global::eDocument.Server.Model.eDocumentDataSet.FieldRelationDataTable)(base.Tables["FieldRelation"]));
            if ((initTable == true)) {
                if ((tableFieldRelation != null)) {
                    tableFieldRelation.InitVars();
                }
            }
            tableKeyValue = ((global::eDocument.Server.Model.eDocumentDataSet.KeyValueDataTable)(base.Tables["KeyValue"]));
            if ((initTable == true)) {
                if ((tableKeyValue != null)) {
                    tableKeyValue.InitVars();
                }
            }
            tableDependentValue = ((global::eDocument.Server.Model.eDocumentDataSet.DependentValueDataTable)(base.Tables["DependentValue"]));
            if ((initTable == true)) {
                if ((tableDependentValue != null)) {
                    tableDependentValue.InitVars();
                }
            }
            tableXmlIntegrationDependentFieldValue = ((global::eDocument.Server.Model.eDocumentDataSet.XmlIntegrationDependentFieldValueDataTable)(base.Tables["XmlIntegrationDependentFieldValue"]));
            if ((initTable == true)) {
                if ((tableXmlIntegrationDependentFieldValue != null)) {
                    tableXmlIntegrationDependentFieldValue.InitVars();
                }
            }
            tableFlowStatus = ((global::eDocument.Server.Model.eDocumentDataSet.FlowStatusDataTable)(base.Tables["FlowStatus"]));
            if ((initTable == true)) {
                if ((tableFlowStatus != null)) {
                    tableFlowStatus.InitVars();
                }
            }
            tableFlowObject = ((global::eDocument.Server.Model.eDocumentDataSet.FlowObjectDataTable)(base.Tables["FlowObject"]));
            if ((initTable == true)) {
                if ((tableFlowObject != null)) {
                    tableFlowObject.InitVars();
                }
            }
            tableFlowProcess = ((global::eDocument.Server.Model.eDocumentDataSet.FlowProcessDataTable)(base.Tables["FlowProcess"]));
            if ((initTable == true)) {
                if ((tableFlowProcess != null)) {
                    tableFlowProcess.InitVars();
                }
            }
            tableFlowProcessOnEDocumentTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.FlowProcessOnEDocumentTemplateDataTable)(base.Tables["FlowProcessOnEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tableFlowProcessOnEDocumentTemplate != null)) {
                    tableFlowProcessOnEDocumentTemplate.InitVars();
                }
            }
            tableFlowRule = ((global::eDocument.Server.Model.eDocumentDataSet.FlowRuleDataTable)(base.Tables["FlowRule"]));
            if ((initTable == true)) {
                if ((tableFlowRule != null)) {
                    tableFlowRule.InitVars();
                }
            }
            tableProcessOnFlowRule = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessOnFlowRuleDataTable)(base.Tables["ProcessOnFlowRule"]));
            if ((initTable == true)) {
                if ((tableProcessOnFlowRule != null)) {
                    tableProcessOnFlowRule.InitVars();
                }
            }
            tableFlowEndpoint = ((global::eDocument.Server.Model.eDocumentDataSet.FlowEndpointDataTable)(base.Tables["FlowEndpoint"]));
            if ((initTable == true)) {
                if ((tableFlowEndpoint != null)) {
                    tableFlowEndpoint.InitVars();
                }
            }
            tableSubscribedEDocumentTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.SubscribedEDocumentTemplateDataTable)(base.Tables["SubscribedEDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tableSubscribedEDocumentTemplate != null)) {
                    tableSubscribedEDocumentTemplate.InitVars();
                }
            }
            tableFlowObjectMeta = ((global::eDocument.Server.Model.eDocumentDataSet.FlowObjectMetaDataTable)(base.Tables["FlowObjectMeta"]));
            if ((initTable == true)) {
                if ((tableFlowObjectMeta != null)) {
                    tableFlowObjectMeta.InitVars();
                }
            }
            tableProcessOnFlowRule_GetWithNamesByFlowProcessID = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessOnFlowRule_GetWithNamesByFlowProcessIDDataTable)(base.Tables["ProcessOnFlowRule_GetWithNamesByFlowProcessID"]));
            if ((initTable == true)) {
                if ((tableProcessOnFlowRule_GetWithNamesByFlowProcessID != null)) {
                    tableProcessOnFlowRule_GetWithNamesByFlowProcessID.InitVars();
                }
            }
            tableAuthenticationMethodOnConsumerListItem = ((global::eDocument.Server.Model.eDocumentDataSet.AuthenticationMethodOnConsumerListItemDataTable)(base.Tables["AuthenticationMethodOnConsumerListItem"]));
            if ((initTable == true)) {
                if ((tableAuthenticationMethodOnConsumerListItem != null)) {
                    tableAuthenticationMethodOnConsumerListItem.InitVars();
                }
            }
            tableKommuneSkjema = ((global::eDocument.Server.Model.eDocumentDataSet.KommuneSkjemaDataTable)(base.Tables["KommuneSkjema"]));
            if ((initTable == true)) {
                if ((tableKommuneSkjema != null)) {
                    tableKommuneSkjema.InitVars();
                }
            }
            tableIsiConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.IsiConsumerDataTable)(base.Tables["IsiConsumer"]));
            if ((initTable == true)) {
                if ((tableIsiConsumer != null)) {
                    tableIsiConsumer.InitVars();
                }
            }
            tableSavedEDocumentInstance = ((global::eDocument.Server.Model.eDocumentDataSet.SavedEDocumentInstanceDataTable)(base.Tables["SavedEDocumentInstance"]));
            if ((initTable == true)) {
                if ((tableSavedEDocumentInstance != null)) {
                    tableSavedEDocumentInstance.InitVars();
                }
            }
            tableSubmittedEDocumentInstance = ((global::eDocument.Server.Model.eDocumentDataSet.SubmittedEDocumentInstanceDataTable)(base.Tables["SubmittedEDocumentInstance"]));
            if ((initTable == true)) {
                if ((tableSubmittedEDocumentInstance != null)) {
                    tableSubmittedEDocumentInstance.InitVars();
                }
            }
            tableDeletedProfileEvent = ((global::eDocument.Server.Model.eDocumentDataSet.DeletedProfileEventDataTable)(base.Tables["DeletedProfileEvent"]));
            if ((initTable == true)) {
                if ((tableDeletedProfileEvent != null)) {
                    tableDeletedProfileEvent.InitVars();
                }
            }
            tableDeletedInstance = ((global::eDocument.Server.Model.eDocumentDataSet.DeletedInstanceDataTable)(base.Tables["DeletedInstance"]));
            if ((initTable == true)) {
                if ((tableDeletedInstance != null)) {
                    tableDeletedInstance.InitVars();
                }
            }
            tableSynchronizedTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.SynchronizedTemplateDataTable)(base.Tables["SynchronizedTemplate"]));
            if ((initTable == true)) {
                if ((tableSynchronizedTemplate != null)) {
                    tableSynchronizedTemplate.InitVars();
                }
            }
            tableTemplateRepository = ((global::eDocument.Server.Model.eDocumentDataSet.TemplateRepositoryDataTable)(base.Tables["TemplateRepository"]));
            if ((initTable == true)) {
                if ((tableTemplateRepository != null)) {
                    tableTemplateRepository.InitVars();
                }
            }
            tableConsumerDeleteProfile = ((global::eDocument.Server.Model.eDocumentDataSet.ConsumerDeleteProfileDataTable)(base.Tables["ConsumerDeleteProfile"]));
            if ((initTable == true)) {
                if ((tableConsumerDeleteProfile != null)) {
                    tableConsumerDeleteProfile.InitVars();
                }
            }
            tableConsumerDeleteProfileListItem = ((global::eDocument.Server.Model.eDocumentDataSet.ConsumerDeleteProfileListItemDataTable)(base.Tables["ConsumerDeleteProfileListItem"]));
            if ((initTable == true)) {
                if ((tableConsumerDeleteProfileListItem != null)) {
                    tableConsumerDeleteProfileListItem.InitVars();
                }
            }
            tableOppadConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.OppadConsumerDataTable)(base.Tables["OppadConsumer"]));
            if ((initTable == true)) {
                if ((tableOppadConsumer != null)) {
                    tableOppadConsumer.InitVars();
                }
            }
            tableReturnUrlOnSubscription = ((global::eDocument.Server.Model.eDocumentDataSet.ReturnUrlOnSubscriptionDataTable)(base.Tables["ReturnUrlOnSubscription"]));
            if ((initTable == true)) {
                if ((tableReturnUrlOnSubscription != null)) {
                    tableReturnUrlOnSubscription.InitVars();
                }
            }
            tableReturnUrlOnConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.ReturnUrlOnConsumerDataTable)(base.Tables["ReturnUrlOnConsumer"]));
            if ((initTable == true)) {
                if ((tableReturnUrlOnConsumer != null)) {
                    tableReturnUrlOnConsumer.InitVars();
                }
            }
            tableXslOnDestinationSystem = ((global::eDocument.Server.Model.eDocumentDataSet.XslOnDestinationSystemDataTable)(base.Tables["XslOnDestinationSystem"]));
            if ((initTable == true)) {
                if ((tableXslOnDestinationSystem != null)) {
                    tableXslOnDestinationSystem.InitVars();
                }
            }
            tableXslOnTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.XslOnTemplateDataTable)(base.Tables["XslOnTemplate"]));
            if ((initTable == true)) {
                if ((tableXslOnTemplate != null)) {
                    tableXslOnTemplate.InitVars();
                }
            }
            tableDestinationSystem = ((global::eDocument.Server.Model.eDocumentDataSet.DestinationSystemDataTable)(base.Tables["DestinationSystem"]));
            if ((initTable == true)) {
                if ((tableDestinationSystem != null)) {
                    tableDestinationSystem.InitVars();
                }
            }
            tableProcessOnDestinationSystem = ((global::eDocument.Server.Model.eDocumentDataSet.ProcessOnDestinationSystemDataTable)(base.Tables["ProcessOnDestinationSystem"]));
            if ((initTable == true)) {
                if ((tableProcessOnDestinationSystem != null)) {
                    tableProcessOnDestinationSystem.InitVars();
                }
            }
            tableAbortedInstance = ((global::eDocument.Server.Model.eDocumentDataSet.AbortedInstanceDataTable)(base.Tables["AbortedInstance"]));
            if ((initTable == true)) {
                if ((tableAbortedInstance != null)) {
                    tableAbortedInstance.InitVars();
                }
            }
            tableAbortedInstanceGroup = ((global::eDocument.Server.Model.eDocumentDataSet.AbortedInstanceGroupDataTable)(base.Tables["AbortedInstanceGroup"]));
            if ((initTable == true)) {
                if ((tableAbortedInstanceGroup != null)) {
                    tableAbortedInstanceGroup.InitVars();
                }
            }
            tableAbortedInstanceListItem = ((global::eDocument.Server.Model.eDocumentDataSet.AbortedInstanceListItemDataTable)(base.Tables["AbortedInstanceListItem"]));
            if ((initTable == true)) {
                if ((tableAbortedInstanceListItem != null)) {
                    tableAbortedInstanceListItem.InitVars();
                }
            }
            tableFlowHistory = ((global::eDocument.Server.Model.eDocumentDataSet.FlowHistoryDataTable)(base.Tables["FlowHistory"]));
            if ((initTable == true)) {
                if ((tableFlowHistory != null)) {
                    tableFlowHistory.InitVars();
                }
            }
            tablevlaRenTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateDataTable)(base.Tables["eDocumentTemplate"]));
            if ((initTable == true)) {
                if ((tablevlaRenTemplate != null)) {
                    tablevlaRenTemplate.InitVars();
                }
            }
            tableEncryptionKey = ((global::eDocument.Server.Model.eDocumentDataSet.EncryptionKeyDataTable)(base.Tables["EncryptionKey"]));
            if ((initTable == true)) {
                if ((tableEncryptionKey != null)) {
                    tableEncryptionKey.InitVars();
                }
            }
            tableSubscription = ((global::eDocument.Server.Model.eDocumentDataSet.SubscriptionDataTable)(base.Tables["Subscription"]));
            if ((initTable == true)) {
                if ((tableSubscription != null)) {
                    tableSubscription.InitVars();
                }
            }
            tableSubscribedCategories = ((global::eDocument.Server.Model.eDocumentDataSet.SubscribedCategoriesDataTable)(base.Tables["SubscribedCategories"]));
            if ((initTable == true)) {
                if ((tableSubscribedCategories != null)) {
                    tableSubscribedCategories.InitVars();
                }
            }
            tableSubTemplate = ((global::eDocument.Server.Model.eDocumentDataSet.SubTemplateDataTable)(base.Tables["SubTemplate"]));
            if ((initTable == true)) {
                if ((tableSubTemplate != null)) {
                    tableSubTemplate.InitVars();
                }
            }
            tableTemplatesWithDevice = ((global::eDocument.Server.Model.eDocumentDataSet.TemplatesWithDeviceDataTable)(base.Tables["TemplatesWithDevice"]));
            if ((initTable == true)) {
                if ((tableTemplatesWithDevice != null)) {
                    tableTemplatesWithDevice.InitVars();
                }
            }
            tableFtpConsumer = ((global::eDocument.Server.Model.eDocumentDataSet.FtpConsumerDataTable)(base.Tables["FtpConsumer"]));
            if ((initTable == true)) {
                if ((tableFtpConsumer != null)) {
                    tableFtpConsumer.InitVars();
                }
            }
            tablePeriodOnSubscription = ((global::eDocument.Server.Model.eDocumentDataSet.PeriodOnSubscriptionDataTable)(base.Tables["PeriodOnSubscription"]));
            if ((initTable == true)) {
                if ((tablePeriodOnSubscription != null)) {
                    tablePeriodOnSubscription.InitVars();
                }
            }
            relationActionParameterOnAction = this.Relations["ActionParameterOnAction"];
        }
    }
}
#pragma warning restore 1591
