/*
 * Enterprise lookup result, carrying the matched Enterprises alongside Result's status fields.
 */
using System.Collections.Generic;

namespace eDocument.Public360
{
    public class GetEnterprisesResponse : Result
    {
        public List<Enterprise> Enterprises { get; set; }
    }
}
