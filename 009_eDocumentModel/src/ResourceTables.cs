/*
 * Four entities for localized text: a ResourceKey belongs to a ResourceCategory and optionally to
 * a customer, and each ResourceValue gives the text of one key for one culture and customer.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    public class ResourceCulture
    {
        [Key]
        public Guid Id { get; set; }
        public string Value { get; set; }
        public string Caption { get; set; }
    }

    public class ResourceCategory
    {
        /// <summary>
        /// Fixed category id shared in code; being static, it is not part of any row.
        /// </summary>
        public static readonly Guid CategoryId = new Guid("2CDD563B-BC1A-4E02-89B2-E5DB8E008C6F");
        [Key]
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
    }

    public class ResourceValue
    {
        [Key]
        public Guid Id { get; set; }
        [Required]
        public Guid ResourceKeyId { get; set; }
        public string Value { get; set; }
        public Guid CustomerId { get; set; }
        public Guid ResourceCultureId { get; set; }
        public bool IsBaseValue { get; set; }
    }

    public class ResourceKey
    {
        [Key]
        public Guid Id { get; set; }
        public string Key { get; set; }
        public string Description { get; set; }
        public Guid ResourceCategoryId { get; set; }
        /// <summary>
        /// Nullable, unlike ResourceValue.CustomerId, so a key may exist without a customer.
        /// </summary>
        public Guid? CustomerId { get; set; }
    }
}
