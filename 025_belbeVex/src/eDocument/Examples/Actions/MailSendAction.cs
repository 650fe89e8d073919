using System;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using eDocument.Core.Actions;

namespace eDocument.Examples.Actions
{
    /// <summary>
    /// This action is created as an example how the belbeVex's actions can be configured to 
    /// run without requiring any user interaction (i.e. configurable options for filling out forms),
    /// and also how to make an action that will run asynchronously. 
    /// </summary>
    [Action(RunForProcessMode = ProcessModes.SendEvent | ProcessModes.FinishWithErrors)]
    public class MailSendAction : ActionAsync<byte[]>
    {
        /// <summary>
        /// Null until InitAsync succeeds; ProcessItemAsync and ExecuteAsync both use it, so
        /// InitAsync must run first.
        /// </summary>
        private MailMessage _mailMessage;
        private readonly MailAddressRepository _mailAddressRepository;
        private readonly ISmtpClient _smtpClient;

        /// <summary>
        /// Each ActionProperty may be given an _ItemsFilterField_ containing a item repository. Select Caption
        /// or Value from menus used with action properties, and press add.
        /// </summary>
        public class MailAddressRepository : ActionPropertyItemRepository
        {
            /// <summary>
            /// Keyed by the integer the To property holds; these keys are the only ids GetAddress
            /// accepts.
            /// </summary>
            private readonly System.Collections.Generic.Dictionary<int, ActionPropertyItem> _addresses = new System.Collections.Generic.Dictionary<int, ActionPropertyItem>();

            public MailAddressRepository()
            {
                // The value AddItem returns is kept by id so GetAddress can look it up without
                // scanning.
                _addresses.Add(1, AddItem(new ActionPropertyItem("1", "recipient1@mail.example")));
                _addresses.Add(2, AddItem(new ActionPropertyItem("2", "recipient2@mail.example")));
            }

            /// <summary>
            /// consumerId and resolver are ignored, so every consumer sees the same two addresses.
            /// </summary>
            public override ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver)
            {
                // Returning the cached items in the items dictionary.
                return GetItems();
            }

            /// <summary>
            /// An id missing from the dictionary throws KeyNotFoundException. It is virtual so
            /// tests can replace it with a partial mock.
            /// </summary>
            public virtual string GetAddress(int id)
            {
                // The address is the item's Caption; its Value holds only the id as a string.
                return _addresses[id].Caption;
            }
        }

        /// <summary>
        /// And we use a ProcessItemXXX terminating action, but it us up to you if you want an 
        /// action to run for each response item, once, or even if these response item methods need
        /// to be asynchronous.
        /// </summary>
        /// <param name="responseItem"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Task<Result> ProcessItemAsync(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            // Each response item becomes one attachment. MemoryStream throws on null data, so
            // items must return an array, even an empty one.
            var data = responseItem.GetData(context);
            var attachment = new System.Net.Mail.Attachment(new MemoryStream(data), "application/octet-stream");
            // Goes through the property, which returns the message built in InitAsync.
            MailMessage.Attachments.Add(attachment);


            return Task.FromResult(Result.Success("Added attachment to message"));
        }

        /// <summary>
        /// And we also define an ExecuteXXX terminating asynchronous action for sending. It is also posible to 
        /// merge this action with the item processing action
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Task<Result> ExecuteAsync(IActionContext context)
        {
            // Sends synchronously and returns an already completed task; any SMTP exception
            // propagates out instead of becoming a failed result.
            _smtpClient.Send(SmtpHost, _mailMessage);
            return Task.FromResult(Result.Success("Sent message using '" + SmtpHost + "'"));
        }

        /// <summary>
        /// Adding an ActionProperty makes it appear selectable for this action. You may also
        /// choose to initialize fields when the action is constructed.
        /// </summary>
        [ActionProperty]
        public MailPriority Priority { get; set; }

        /// <summary>
        /// A property that is marked as required will make it necessary to set its value
        /// before this action can run.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Sender")]
        public string From { get; set; }

        /// <summary>
        /// A property giving the option to select items from a repository. Item repositories are
        /// defined in the MailAddressRepository class.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Recipient", ItemRepository = typeof(MailAddressRepository))]
        public int To { get; set; }

        /// <summary>
        /// The subject of the message.
        /// </summary>
        [ActionProperty]
        public string Subject { get; set; }

        /// <summary>
        /// Any property can make use of a different editor property. Data is converted when entered
        /// in the add/edit action for such properties.
        /// </summary>
        [ActionProperty(Editor = ActionPropertyAttribute.EditorType.Text)]
        public string Body { get; set; }

        /// <summary>
        /// Create links to places where users can learn about the action property by setting the Description attribute.
        /// </summary>
        [ActionProperty(IsRequired = true, DefaultValue = "localhost", Description = "The name of the SMTP host. The SMTP host must be accessible to belbeVex Server.")]
        public string SmtpHost { get; set; }

        //Simplified constructor that uses default implementations of interface and repository
        public MailSendAction()
        {
            // Production defaults: the built-in two-address repository and a real SMTP sender.
            _mailAddressRepository = new MailAddressRepository();
            _smtpClient = new MailSender();
        }

        public virtual MailMessage MailMessage
        {
            get { return _mailMessage; }
        }

        /// <summary>
        /// This constructor is only used for unit-testing actions. This is the recomended way of working
        /// with creating actions for belbeVex.
        /// </summary>
        /// <param name="mailAddressRepository"></param>
        /// <param name="smtpClient"></param>
        public MailSendAction(MailAddressRepository mailAddressRepository, ISmtpClient smtpClient)
        {
            // Null dependencies are rejected here, so the rest of the action never checks them.
            if (mailAddressRepository == null) throw new ArgumentNullException("mailAddressRepository");
            if (smtpClient == null) throw new ArgumentNullException("smtpClient");

            _mailAddressRepository = mailAddressRepository;
            _smtpClient = smtpClient;
        }

        public override Task<Result> InitAsync(IActionContext context)
        {
            // An unknown To id throws here, before the sender is compared.
            string to = _mailAddressRepository.GetAddress(To);

            if (String.Compare(From, to, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return Task.FromResult(Result.Failed("Sender and recipient must be different addresses: '" + From + "'"));
            }

            // MailMessage throws for a null or malformed sender or recipient, so an empty From
            // fails here rather than when sending.
            _mailMessage = new MailMessage(From, to, Subject, Body)
            {               
                Priority = Priority
            };

            return Task.FromResult(Result.Success("Created message from '" + From + "' to '" + to + "'"));
        }

        #region Internals for SendMail

        /// <summary>
        /// Non-private to allow tests
        /// </summary>
        public interface ISmtpClient
        {
            void Send(string smtpHost, MailMessage message);
        }

        /// <summary>
        /// Non-private to allow tests
        /// </summary>
        public class MailSender : ISmtpClient
        {
            public void Send(string smtpHost, MailMessage message)
            {
                // A new client is created for every message, using the host's default port and
                // settings.
                new SmtpClient(smtpHost).Send(message);
            }
        }
        #endregion
    }
}
