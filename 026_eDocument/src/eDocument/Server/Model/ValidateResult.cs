/*
 * A validity flag with a message. It converts to bool, so a result can be tested directly in an
 * if.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public class ValidateResult
    {
        /// <summary>
        /// Shared success value: valid, with an empty message rather than null.
        /// </summary>
        [IgnoreDataMember] public static readonly ValidateResult Success = new ValidateResult(true, string.Empty);

        [DataMember]
        public bool IsValid { get; set; }

        [DataMember]
        public string InvalidMessage { get; set; }


        public ValidateResult(bool isValid, string invalidMessage)
        {
            this.IsValid = isValid;
            this.InvalidMessage = invalidMessage;
        }

        public ValidateResult()
        {          
        }

        public static implicit operator bool(ValidateResult result)
        {
            // A null result throws NullReferenceException here, since IsValid is read without a
            // check.
            return result.IsValid;
        }
    }
}
