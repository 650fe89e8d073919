using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// Tracks one external signing job and where its result is stored.
    /// </summary>
    public class DifiSignJob
    {
        [Key]
        public Guid Id { get; set; }
        
        //The signicat id for the jobid 
        public string RefId { get; set; }
        
        //Refrence to cancel the job by
        public string CancelReference { get; set; }
        
        //The instance id to save the file on
        public Guid InstanceId { get; set; }
                
        public bool IsCompleted { get; set; }

        public bool IsError { get; set; }
        
        // the encrypted key
        public string EncryptionKey { get; set; }
        
        public DateTime JobCreatedDate { get; set; }
        
        /// <summary>
        /// Not mapped, so these two values live only in memory and are lost after a reload.
        /// </summary>
        [NotMapped]
        public string[] XadesInfo { get; set; }
        
        [NotMapped]
        public string SignatureId { get; set; }
    }
}
