/*
 * Row of the FileSystemDirectory table naming a directory path registered for one consumer, with a
 * comment and creation time; the key and consumer id use the column names given in the attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FileSystemDirectory")]
    public class FileSystemDirectory
    {
        [Key]
        [Column("FileSystemDirectoryID")]
        public Guid FileSystemDirectoryID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedOn { get; set; }
        [Column("ConsumerID")]
        public Guid ConsumerID { get; set; }
    }
}
