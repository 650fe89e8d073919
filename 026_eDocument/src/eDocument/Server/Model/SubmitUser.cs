/*
 * Identifies a submitting user by username and converts to the eDocument.Model form of that user.
 */
namespace eDocument.Server.Model
{
    using System;
    using System.Xml.Serialization;

    public sealed class SubmitUser : IEquatable<SubmitUser>
    {
        public string Username { get; set; }

        /// <summary>
        /// Obsolete with error set to true, so any use fails to compile; the getter turns a null
        /// field into an empty string.
        /// </summary>
        [Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
        public string Namespace { 
            get { return this._namespace ?? string.Empty; } 
            set { this._namespace = value; } 
        }

        private string _namespace;

        public SubmitUser() { }

        public SubmitUser(string username, string _namespace)
        {
            this.Username = username;
            // Writes the field directly because assigning the obsolete property would not compile.
            this._namespace = _namespace;
        }

        public override string ToString()
        {
            return string.Format(" SubmitUser.Username={0}", Username);
        }

        /// <summary>
        /// The model's submit user of the same username, as InstanceAccessHelper compares it.
        /// </summary>
        public static implicit operator global::eDocument.Model.SubmitUser(SubmitUser value)
        {
            // Reads the field rather than the property, so a null namespace stays null; a null
            // source gives null.
            return value == null ? null : new global::eDocument.Model.SubmitUser { Username = value.Username, Namespace = value._namespace };
        }

        /// <summary>
        /// Only Username is compared, case-sensitively, so users differing only in namespace are
        /// equal.
        /// </summary>
        public bool Equals(SubmitUser other)
        {
            if (other == null)
                return false;

            return this.Username == other.Username;
        }
    }
}
