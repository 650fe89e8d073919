/*
 * Holds one consumer's identity, contact details, callback address and configuration strings as
 * plain settable properties that implement IConsumer. No property is validated, derived or linked
 * to another, so each value is stored exactly as assigned and reads back unchanged.
 */
namespace eDocument.Core
{
    using System;
    using eDocument.Core.Actions;

    public class Consumer : IConsumer
    {
        /// <summary>
        /// Guid is a value type, so Id is Guid.Empty until it is assigned, not null.
        /// </summary>
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Username { get; set; }

        public string PropertyBag { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string EmailAddress { get; set; }

        public string EmailAddressAbortedProcess { get; set; }

        public string Telefax { get; set; }

        public string Url { get; set; }

        public string ImageUrl { get; set; }

        public string Telephone { get; set; }

        /// <summary>
        /// Zip is held as a string rather than a number, so leading zeros and letters are kept.
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// http post callback url
        /// </summary>
        public string HttpPostUrl { get; set; }

        /// <summary>
        /// Norwegian organisation number
        /// </summary>
        public string OrgNo { get; set; }

        /// <summary>
        /// Aditional modules like doffen, eksternclient etc.
        /// </summary>
        public string AdditionalModules { get; set; }

        /// <summary>
        /// Avialable cultures sepreated by ;
        /// </summary>
        public string AvailableCultures { get; set; }

      /// <summary>
      /// JsonProperties, like PropertyBag, is a plain string that this class neither parses nor
      /// checks.
      /// </summary>
      public string JsonProperties { get; set; }
    }
}
