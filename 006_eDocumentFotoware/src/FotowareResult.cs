/*
 * Base for every deserialized reply type, holding a success flag and the raw reply text.
 * AssertSuccess throws with the raw JSON pretty-printed when the flag is false.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Fotoware
{
    public abstract class FotowareResult
    {
        public bool Successful
        {
            get;
            set;
        }

        public string RawResponse
        {
            get;
            set;
        }

        public void AssertSuccess()
        {
            if (!this.Successful)
            {
                var json = JObject.Parse(this.RawResponse);

                throw new Exception("FotoWeb response:\n" + json.ToString(Formatting.Indented));
            }
        }


    }
}
