/*
 * Document-creation result: Recno and DocumentNumber on top of Result's status fields.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class DocumentOperationResponse : Result
    {
        public string Recno { get; set; }
        public string DocumentNumber { get; set; }
    }
}
