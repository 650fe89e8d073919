/*
 * Extends IWebMethodResult with a CurrentIndex cursor over Length values.
 */
namespace eDocument.ValnoTec.Schemes
{
    public interface IWebMethodMultivalueResult : IWebMethodResult
    {
        int CurrentIndex { get; set; }
        int Length { get; }        
    }

}
