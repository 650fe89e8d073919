/*
 * Holds a string Value alongside a keyed map of output entries, each carrying a lock flag; the map
 * starts empty and cannot be replaced.
 */
using System.Collections.Generic;

namespace eDocument.Controls
{
    public class ExecutableState
    {
        public class OutputInfo
        {
            public bool IsLocked { get; set; }
        }
            

        public IDictionary<string, OutputInfo> Output
        {
            get;
        }

        public string Value { get; set; }

        public ExecutableState()
        {
            Output = new Dictionary<string, OutputInfo>();
        }

        public override string ToString()
        {
            // Returns null when Value was never set.
            return Value;
        }
    }
}
