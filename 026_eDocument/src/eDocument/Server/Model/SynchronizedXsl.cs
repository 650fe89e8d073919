using System;
using System.Collections.Generic;

namespace eDocument.Server.Model
{
    /// <summary>
    /// A class that transports XSL data for synchronization of systems 
    /// on a network
    /// </summary>
    public sealed class SynchronizedXsl
    {
        /// <summary>
        /// The ID of the system that Xsl is destined to . 
        /// </summary>
        public Guid DestinationSystemID { get; set; }

        /// <summary>
        /// The IDs of the system that Xsl is destined to . 
        /// </summary>
        private List<Guid> _destinationSystemIDs = new List<Guid>();

        /// <summary>
        /// Starts as an empty list so readers can add or iterate without a null check. The setter
        /// stores the given reference as is, so assigning null makes the getter return null.
        /// </summary>
        public List<Guid> DestinationSystemIDs
        {
            get { return _destinationSystemIDs; }
            set { _destinationSystemIDs = value; }
        }

        /// <summary>
        /// The ID of the XSL. 
        /// </summary>
        public Guid XslID { get; set; }

        /// <summary>
        /// The name of the XSL. 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The description. 
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The binary containing the XSL data. 
        /// </summary>
        public byte[] Binary
        {
            get;
            set;
        }
    }
}
