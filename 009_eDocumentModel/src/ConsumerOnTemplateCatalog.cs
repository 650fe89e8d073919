/*
 * Link row pairing a consumer with a template catalog; the two ids together form the key, in the
 * declared column order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class ConsumerOnTemplateCatalog
    {
        [Key,Column(Order = 1)]
        public Guid ConsumerId { get; set; }
        [Key, Column(Order = 2)]
        public Guid CatalogId { get; set; }
    }
}
