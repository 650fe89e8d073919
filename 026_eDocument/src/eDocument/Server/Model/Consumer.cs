/*
 * Holds one consumer's settings as settable properties: login, contact and address details, test
 * and parent settings, available cultures, authentication methods, and encryption and integration
 * settings. Most properties read and write a private backing field and the rest are
 * auto-properties; none of them validate or convert their values. The class implements IConsumer
 * and is marked obsolete, so any use of it outside obsolete code draws a compiler warning.
 */
namespace eDocument.Server.Model
{
    using J = Newtonsoft.Json.JsonPropertyAttribute;
    using System;

    [Obsolete("Brukes av winforms-designer")]
    public sealed class Consumer : eDocument.Core.Actions.IConsumer
    {
        //-- Fields 

        private Guid consumerID;
        /// <summary>
        /// Backing fields for the full properties below; each is read and written only through its
        /// matching property.
        /// </summary>
        private string comment;
        private string username;
        private string password;
        private DateTime createdOn;
        private Guid? createdByConsumerID;
        private string name;
        private string address1;
        private string address2;
        private string city;
        private string zip;
        private string telephone;
        private string telefax;
        private string emailAddress;
        private string url;
        private string frontpage;
        private string vpn;
        private bool isTest;
        private Guid? parentConsumerID;
        private int installationTypeCode;

        //-- Properties 

        public string AvailableCultures { get; set;}
        /// <summary>The ids of the consumer's authentication methods, each followed by ';'.</summary>
        public string AuthenticationMethods { get; set; }

        public bool IsSubscriber { get; set; }
        
        /// <summary>
        /// Id is backed by consumerID, so a new instance starts with Guid.Empty.
        /// </summary>
        public Guid Id
        {
            get { return this.consumerID; }
            set { this.consumerID = value; }
        }
        
        public string Comment
        {
            get { return this.comment; }
            set { this.comment = value; }
        }
        
        public string Username
        {
            get { return this.username; }
            set { this.username = value; }
        }
        
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }
        
        public DateTime CreatedOn
        {
            get { return this.createdOn; }
            set { this.createdOn = value; }
        }
        
        /// <summary>
        /// Nullable, so unlike Id it can hold null.
        /// </summary>
        public Guid? CreatedByConsumerID
        {
            get { return this.createdByConsumerID; }
            set { this.createdByConsumerID = value; }
        }
        
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        
        public string OrgNo { get; set; }
        
        public string Address1
        {
            get { return this.address1; }
            set { this.address1 = value; }
        }

        public string Address2
        {
            get { return this.address2; }
            set { this.address2 = value; }
        }

        public string City
        {
            get { return this.city; }
            set { this.city = value; }
        }

        public string Zip
        {
            get { return this.zip; }
            set { this.zip = value; }
        }

        public string Telephone
        {
            get { return this.telephone; }
            set { this.telephone = value; }
        }
        
        public string EmailAddressAbortedProcess { get; set; }
        
        public string Telefax
        {
            get { return this.telefax; }
            set { this.telefax = value; }
        }

        public string EmailAddress
        {
            get { return this.emailAddress; }
            set { this.emailAddress = value; }
        }

        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
        
        public string ImageUrl { get; set; }

        public string Frontpage
        {
            get { return this.frontpage; }
            set { this.frontpage = value; }
        }

        public string Vpn
        {
            get { return this.vpn; }
            set { this.vpn = value; }
        }

        public bool IsTest
        {
            get { return this.isTest; }
            set { this.isTest = value; }
        }

        /// <summary>
        /// Nullable like CreatedByConsumerID, so a consumer can carry no parent ID.
        /// </summary>
        public Guid? ParentConsumerID
        {
            get { return this.parentConsumerID; }
            set { this.parentConsumerID = value; }
        }

        /// <summary>
        /// Still stored and returned through its field, but marked obsolete so callers get a
        /// compiler warning.
        /// </summary>
        [Obsolete("No longer in use")]
        public int InstallationTypeCode
        {
            get { return this.installationTypeCode; }
            set { this.installationTypeCode = value; }
        }
        
        /// <summary>
        /// The auto-properties from here on have no backing fields above. The numeric ones start at
        /// 0 and EncryptionKeyId at Guid.Empty.
        /// </summary>
        public int OperationModel { get; set; }
        public string AdditionalModules { get; set; }
        public string JsonProperties { get; set; }
        public int EncryptionMode { get; set; }
        public Guid EncryptionKeyId { get; set; }
        public string EncryptionKey { get; set; }
        public string CssUrl { get; set; }
        public string PropertyBag { get; set; }
        public string HttpPostUrl { get; set; }

        /// <summary>
        /// An empty constructor, so every property starts at its type default: null for strings and
        /// nullable IDs, false for flags, 0 for numbers and Guid.Empty for Id.
        /// </summary>
        public Consumer()
        {
        }
    }
}
