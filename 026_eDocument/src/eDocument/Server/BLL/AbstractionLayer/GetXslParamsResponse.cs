/*
 * Returns the chosen stylesheet's parameters; the array is left null when none apply.
 */
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetXslParamsResponse : Response
    {
        public XslParam[] Params { get; set; }
    }
}
