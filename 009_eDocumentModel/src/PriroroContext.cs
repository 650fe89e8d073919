/*
 * Defines the Entity Framework DbContext that exposes the model's entity types as DbSet
 * properties. Three constructors create it: from an existing DbConnection (the path taken with the
 * Effort in-memory provider in tests), from the fixed name eDocumentConnectionString for the EF
 * tools, or from a caller's connection string. A static flag set by the connection constructor
 * makes the other two throw afterwards. So once any context has been built on a supplied
 * connection, the process can no longer build one from a name or string.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using JetBrains.Annotations;


namespace eDocument.Model
{
	public class PriroroContext : DbContext
	{
		/// <summary>
		/// Static and never reset, so every context in the AppDomain shares it. After the first
		/// DbConnection-based construction it stays true for the rest of the process.
		/// </summary>
		private static bool IsEffort { get; set; }

		/// <summary>
		/// Hands the connection to DbContext; when contextOwnsConnection is true, disposing the
		/// context also disposes the connection. IsEffort is set unconditionally, so any caller of
		/// this overload, not only Effort tests, disables the other two constructors.
		/// </summary>
		public PriroroContext(DbConnection connection, 
			bool contextOwnsConnection)
			: base(connection, contextOwnsConnection)
		{
			// Called when Effort is used.
			// When Effort is used in tests, the base class will
			// use a InMemory connection, and create the database
			// in memory based on the model.
			IsEffort = true;
		}

	    /// <summary>
        /// Used by the EF tools, e.g. when Add-Migration is called.
        /// Must not be used when Effort is used.
        /// </summary>
        public PriroroContext()
			:base("eDocumentConnectionString")
		{
			// If a DbConnection-based context was already built in this process, this fails fast
			// with InvalidOperationException. This keeps the context from being built from the
			// configured name once IsEffort is set.
			if (IsEffort)
				throw new InvalidOperationException("This constructor should not be invoked when Effort is used, is EF trying to apply some migrations, maybe?");
		}

		/// <summary>
		/// NotNull is a JetBrains analysis annotation and adds no runtime check. The same IsEffort
		/// guard as the parameterless constructor applies.
		/// </summary>
		public PriroroContext([NotNull] string connectionString) 
			:base(connectionString)
		{
			if (IsEffort)
				throw new InvalidOperationException("This constructor should not be invoked when Effort is used, is EF trying to apply some migrations, maybe?");
		}

		/// <summary>
		/// Each DbSet property puts an entity type into the model, and queries use the property
		/// name, e.g. context.FormBoxes. The table name comes from the entity's Table attribute or
		/// from EF conventions.
		/// </summary>
		public DbSet<FormBox> FormBoxes { get; set; }
        public DbSet<FileSystemDirectory> FileSystemDirectories { get; set; }

		public DbSet<Customer>	Customers	{ get; set; }

		public DbSet<AdminUser> AdminUsers { get; set; }
		public DbSet<AdminUserOnCustomer> AdminUserOnCustomer { get; set; }

		/// <summary>
		/// Error-level Obsolete: any code that reads or writes this set fails to compile, though
		/// the property is still declared here.
		/// </summary>
		[Obsolete("FormBox is now attached to subscription.", true)]
        public DbSet<TemplateOnFormBox> TemplateOnFormBox { get; set; }
		public DbSet<TemplateVersion>	TemplateVersions	{ get; set; }
		public DbSet<InstanceOnFormBox> InstanceOnFormBox { get; set; }
		public DbSet<InstanceOnBundle> InstanceOnBundles { get; set; }
		public DbSet<AdminUserOnFormBox> AdminUserOnFormBox { get; set; }

		public DbSet<Bundle>			Bundles				{ get; set; }
		

		/// <summary>
		/// Instance rows carry a unique index on their ReferenceNumber column.
		/// </summary>
		public DbSet<Instance>			Instances			{ get; set; }
		
		public DbSet<DestinationSystem> DestinationSystems { get; set; }
		
		/// <summary>
		/// These three Xsl sets belong together. The DestinationSystemOnTemplateOnBox summary says
		/// an Xsl id is kept only once, in XslOnDestinationSystems.
		/// </summary>
		public DbSet<Xsl> Xsl { get; set; }
		public DbSet<XslOnDestinationSystem> XslOnDestinationSystems { get; set; }
		public DbSet<XslOnTemplate> XslOnTemplates { get; set; }

		/// <summary>
		/// Rows keyed on the template, form box and destination system ids together.
		/// </summary>
		public DbSet<DestinationSystemOnTemplateOnBox> DestinationSystemOnTemplateOnBox { get; set; }
		public DbSet<VapourClient> VapourClients { get; set; }
		
		public DbSet<AdminUserOnVapourClient> AdminUserOnVapourClients { get; set; }
		public DbSet<Case> Cases { get; set; }
		public DbSet<AdminUserOnFlowEndpoint> AdminUsersOnFlowEndpoint { get; set; }

		public DbSet<FlowStatus> FlowStatuses { get; set; }

		public DbSet<FlowEndpoint> FlowEndpoints { get; set; }


		public DbSet<Period>			Periods				{ get; set; }

		public DbSet<Template>			Templates			{ get; set; }

		public DbSet<FlowProcess>		FlowProcesses		{ get; set; }

		/// <summary>
		/// Blocked at compile time in the same way as TemplateOnFormBox.
		/// </summary>
		[Obsolete("FlowProcess is now connected to Subscription.", true)]
        public DbSet<FlowProcessOnTemplate> FlowProcessOnTemplates { get; set; }

		public DbSet<Subscription>		Subscriptions		{ get; set; }

		/// <summary>
		/// Transition rules between FlowStatuses rows, each keyed by its Id by convention.
		/// </summary>
		public DbSet<FlowRule>			FlowRules			{ get; set; }

		public DbSet<CaseChange>		CaseChanges			{ get; set; }

		public DbSet<CaseMessage>		CaseMessages		{ get; set; }

		public DbSet<CaseNote>		CaseNotes		{ get; set; }

		public DbSet<InstanceTask>	InstanceTasks		{ get; set; }

		public DbSet<SubmitUser> SubmitUsers { get; set; }
		public DbSet<SubmitUserOnCodeField> SubmitUserOnCodeFields { get; set; }
		public DbSet<SubmitUserOnCodeFieldColumn> SubmitUserOnCodeFieldColumns { get; set; }
		public DbSet<CodeField> CodeFields { get; set; }
		public DbSet<CodeFieldColumn> CodeFieldColumns { get; set; }

		public DbSet<MailAddress> MailAddresses { get; set; }
		public DbSet<MailDistributionList> MailDistributionLists { get; set; }
		public DbSet<MailAddressOnMailDistributionList> MailAddressOnMailDistributionLists { get; set; }

		public DbSet<Process> Processes { get; set; }
		public DbSet<Action> Actions { get; set; }
		public DbSet<ActionType> ActionTypes { get; set; }

		public DbSet<ActionOnProcess> ActionOnProcesses { get; set; }

        /// <summary>
        /// Each list row shares its key with an ExecutedProcess row, so there is at most one row
        /// per run.
        /// </summary>
        public DbSet<ExecutedProcessListItem> ExecutedProcessListItems { get; set; }

		public DbSet<Category> Category { get; set; }

		public DbSet<TemplateOnCategory> TemplateOnCategory { get; set; }

		public DbSet<ReadMore> ReadMores { get; set; }
		public DbSet<ReadMoreOnSubscription> ReadMoreOnSubscriptions { get; set; }
		
		public DbSet<ReturnUrlOnSubscription> ReturnUrlOnSubscriptions { get; set; }
        public DbSet<ReturnUrlOnConsumer> ReturnUrlOnConsumers { get; set; }

        public DbSet<ResponseItemType> ResponseItemTypes { get; set; }
        public DbSet<ResponseItemTypeOnAction> ResponseItemTypeOnActions { get; set; }

		public DbSet<Viewer> Viewers { get; set; }
		
		public DbSet<DeleteProfile> DeleteProfiles { get; set; }

		public DbSet<MailReceipt> MailReceipts { get; set; }
		public DbSet<MailReceiptContent> MailReceiptContents { get; set; }

		public DbSet<FieldRelation> FieldRelations { get; set; }
		public DbSet<KeyValue> KeyValues { get; set; }

		public DbSet<DependentValue> DependentValues { get; set; }

		public DbSet<XmlIntegrationDataApdater> XmlIntegrationDataAdapters { get; set; }

		public DbSet<XmlIntegrationDependentFieldValue> XmlIntegrationDependentFieldValues { get; set; }

		public DbSet<AbortedProcess> AbortedProcesses { get; set; }

		public DbSet<ProcessOnSubscription> ProcessesOnSubscriptions { get; set; }
		/// <summary>
		/// Warning-level Obsolete (false): code using it still compiles, while
		/// ProcessOnSubscription is the named replacement.
		/// </summary>
		[Obsolete("Use ProcessOnSubscription", false)]
		public DbSet<ProcessOnTemplate> ProcessOnTemplate { get; set; }
		public DbSet<ProcessOnDestinationSystem> ProcessesOnDestinationSystems { get; set; }

		public DbSet<Preview> Previews { get; set; }
		public DbSet<PdfTemplate> PdfTemplates { get; set; }
		public DbSet<TemplateCatalog> TemplateCatalog { get; set; }
		public DbSet<TemplateOnTemplateCatalog> TemplateOnTemplateCatalog { get; set; }
		public DbSet<ConsumerOnTemplateCatalog> ConsumerOnTemplateCatalog { get; set; }

		public DbSet<DsfCustomer> DsfCustomers { get; set; }
        public DbSet<LicenseChangeRequest> LicenseChangeRequests { get; set; }
		public DbSet<EnhetsregisteretCustomer> EnhetsregisteretCustomers { get; set; }

		public DbSet<EncryptionKey> EncryptionKeys { get; set; }

		/// <summary>
		/// Any use is a compile error, as with the other error-level obsolete sets.
		/// </summary>
		[Obsolete("No longer in use, templateRepository is based on licenseKey and 1 master.", true)]
		public DbSet<TemplateRepository> TemplateRepositories { get; set; }

		public DbSet<ResourceKey> ResourceKey { get; set; }
		public DbSet<ResourceValue> ResourceValue { get; set; }
		public DbSet<ResourceCategory> ResourceCategory { get; set; }
		public DbSet<ResourceCulture> ResourceCulture { get; set; }
		public DbSet<TemplateNames> TemplateNames { get; set; }
		public DbSet<ExecutedProcess> ExecutedProcess { get; set; }
		public DbSet<DifiSignJob> DifiSignJobs { get; set; }
		public DbSet<FlowHistory> FlowHistory { get; set; }
		public DbSet<FlowObject> FlowObjects { get; set; }
		public DbSet<ParameterOnAction> ParametersOnActions { get; set; }
		public DbSet<Parameter> Parameters { get; set; }
		public DbSet<ZipCode> ZipCodes { get; set; }
		public DbSet<ProcessOnFlowRule> ProcessesOnFlowRules { get; set; }
		public DbSet<FlowObjectMeta> FlowObjectMetas { get; set; } 


		public DbSet<UserManualSection> UserManualSections { get; set; }
		public DbSet<UserManualGroup> UserManualGroups { get; set; }
		public DbSet<UserManual> UserManuals { get; set; }

		public DbSet<RefreshToken> RefreshTokens { get; set; }

		public DbSet<CustomPrefill> CustomPrefill { get; set; }
		public DbSet<CustomPrefillOnTemplate> CustomPrefillOnTemplate { get; set; }

		public DbSet<AdminUserLog> AdminUserLog { get; set; }

		public DbSet<AdminUserInvitation> AdminUserInvitations { get; set; }

		public DbSet<Messages.MessageThread> MessageThreads { get; set; }
		public DbSet<Messages.Message> Messages { get; set; }
		public DbSet<Messages.UserOnMessage> UserOnMessage { get; set; }
		public DbSet<Messages.UserOnMessageThread> UserOnMessageThread { get; set; }
		public DbSet<SectionNote> SectionNotes { get; set; }
		public DbSet<InstanceToken> InstanceToken { get; set; }

		public DbSet<Permission> Permissions { get; set; }
		public DbSet<AdminGroup> AdminGroups { get; set; }
		public DbSet<AdminUser2AdminUserGroup> AdminUser2AdminUserGroup { get; set; }
		public DbSet<AdminUserGroupOnPermission> AdminUserGroupOnPermission { get; set; }
		public DbSet<AdminUserOnCase> AdminUserOnCase { get; set; }
		public DbSet<AdminUserOnCasePermission> AdminUserOnCasePermission { get; set; }
		public DbSet<AdminUserGroupOnUserOnCase> AdminUserGroupOnUserOnCase { get; set; }
		public DbSet<AdminUserGroupOnPermissionOnCase> AdminUserGroupOnPermissionOnCase { get; set; }
	}
}
