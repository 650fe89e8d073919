/*
 * Maps a row of the eDocumentPreview table, which records when a preview was uploaded and by which
 * administrator.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("eDocumentPreview")]
    public class Preview
    {
        /// <summary>
        /// PK
        /// </summary>
        [Key]
        [Column("eDocumentPreviewID")]
        public Guid Id { get; set; }


        public DateTime UploadedOn { get; set; }
        public Guid UploadedByAdministratorID { get; set; }


    }
}
