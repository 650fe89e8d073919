/*
 * Holds a template's name in one culture, with TemplateId and CultureCode identifying that
 * translation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class TemplateNames
    {
        [Key]
        public Guid Id { get; set; }
        public Guid TemplateId { get; set; }
        public string CultureCode { get; set; }
        public string Name { get; set; }
    }
}
