/*
 * Property bags for one payment request: an EasyObject holds the Order, with its Item lines, and
 * the Checkout settings, and has no logic of its own.
 */
using System.Collections.Generic;

namespace eDocument.Integration.Dibs
{
    /// <summary>A Nets Easy payment request: the order and the checkout, as DibsController builds it.</summary>
    public class EasyObject
    {
        /// <summary>
        /// Member names are lower-case as they stand, so a serializer that keeps member names
        /// writes them exactly like this.
        /// </summary>
        public Order order { get; set; }
        public Checkout checkout { get; set; }
    }

    public class Order
    {
        /// <summary>
        /// One entry per order line.
        /// </summary>
        public List<Item> items { get; set; }
        /// <summary>
        /// Amounts are whole numbers, since int has no fractions; any scaling to a money unit is up
        /// to whoever fills the object.
        /// </summary>
        public int amount { get; set; }
        public string currency { get; set; }
        public string reference { get; set; }
    }

    public class Item
    {
        public string reference { get; set; }
        public string name { get; set; }
        public int quantity { get; set; }
        public string unit { get; set; }
        public int unitPrice { get; set; }
        public int taxRate { get; set; }
        /// <summary>
        /// Line totals are stored as given. Nothing here checks them against quantity, unitPrice or
        /// taxRate, or checks that the lines add up to the order amount.
        /// </summary>
        public int taxAmount { get; set; }
        public int grossTotalAmount { get; set; }
        public int netTotalAmount { get; set; }
    }

    public class Checkout
    {
        /// <summary>
        /// Plain flags; their effect depends entirely on how the receiver reads them.
        /// </summary>
        public bool charge { get; set; }
        public string integrationType { get; set; }
        public string url { get; set; }
        public string termsUrl { get; set; }
        public bool merchantHandlesConsumerData { get; set; }
    }
}
