/*
 * Carries a delivery Guid and a numeric process mode as settable properties.
 */
using eDocument.Core.Actions;
using System;

namespace eDocument.Vapour
{
    public class Payload
    {
        public Guid DeliveryId { get; set; }
        public int ProcessMode { get; set; }
    }
}
