/*
 * Row of the Parameter table naming one parameter that belongs to an action type through
 * ActionTypeId; values for it are stored per action in ParameterOnAction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("Parameter")]
    public class Parameter
    {
        [Key]
        [Column("ParameterID")]
        public Guid Id { get; set; }

        [Column("ActionTypeID")]
        public Guid ActionTypeId { get; set; }

        public string Name { get; set; }
    }
}
