/*
 * Row of the ParameterOnAction table giving the value of one Parameter on one action.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ParameterOnAction")]
    public class ParameterOnAction
    {
        [Key]
        [Column("ParameterOnActionID")]
        public Guid Id { get; set; }

        [Column("ParameterID")]
        public Guid ParameterId { get; set; }

        [Column("ActionID")]
        public Guid ActionId { get; set; }
        
        /// <summary>
        /// The value column is varchar(MAX), so values have no fixed length limit but are stored as
        /// non-Unicode text.
        /// </summary>
        [Column(TypeName = "varchar(MAX)")]
        public string ParameterValue { get; set; }
    }
}
