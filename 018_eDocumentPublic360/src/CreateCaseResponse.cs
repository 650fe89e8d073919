/*
 * Case-creation result: Recno and CaseNumber on top of Result's status fields.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class CreateCaseResponse : Result
    {
        public string Recno { get; set; }
        public string CaseNumber { get; set; }
    }
}
