/*
 * Result of a private person synchronization: adds a Recno string to the inherited Result members.
 */
namespace eDocument.Public360
{
    public class SynchronizePrivatePersonResponse : Result
    {
        public string Recno { get; set; }
    }
}
