/*
 * Wraps a serializable Hashtable whose values are expected to be IField objects, and writes its
 * contents to a debug log by delegating each field's details to that field's own Log method.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using Common.Logging;

namespace eDocument.Core.Model
{
    [Serializable]
    public sealed class FieldHashtable : Hashtable
    {
        public FieldHashtable() { }
        /// <summary>
        /// The deserialization constructor lets base Hashtable state be restored when an instance
        /// is deserialized.
        /// </summary>
        public FieldHashtable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public FieldHashtable(int size) : base(size) { }

        #region ** logging **

        public void Log(ILog log)
        {
            // Enumeration happens only with debug logging enabled.
            if (log.IsDebugEnabled)
            {
                if (this.Count > 0)
                {
                    IDictionaryEnumerator e = this.GetEnumerator();
                    while (e.MoveNext())
                    {
                        DictionaryEntry entry = e.Entry;
                        // Values that are null or not IField are both logged as "= null".
                        IField o = entry.Value as IField;
                        if (o != null)
                        {
                            log.Debug("FieldHashtable['" + entry.Key + "']: ");
                            o.Log(log);
                        }
                        else
                            log.Debug("FieldHashtable['" + entry.Key + "'] = null ");
                    }
                }
                else
                    log.Debug("FieldHashtable.Count = 0");
            }
        }

        #endregion
    }
}
