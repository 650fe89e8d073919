/*
 * Result of an enterprise synchronization: adds a Recno string to the members inherited from
 * Result.
 */
namespace eDocument.Public360
{
    public class SynchronizeEnterpriseResponse : Result
    {
        public string Recno { get; set; }
    }
}
