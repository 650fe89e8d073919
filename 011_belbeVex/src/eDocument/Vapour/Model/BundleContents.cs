/*
 * Data carrier for one bundle's contents. ActionContext parses its ActionState text into the
 * action-state JSON object; the other members are plain values with no logic.
 */
using Newtonsoft.Json.Linq;
using eDocument.Core.Actions;

namespace eDocument.Vapour.Model
{
    public class BundleContents
    {
        public string CustomerId { get; set; }
        public JObject Models;
        public eDocument.Core.Consumer Customer { get; set; }
        public string ActionState { get; set; }
        public ProcessModes ProcessMode { get; set; }
        public string Processing;
        public string InstanceId;
        public string FormId;
        public string RefId;
        public string BundleId;
        public string ModelMetaXml;
    }
}
