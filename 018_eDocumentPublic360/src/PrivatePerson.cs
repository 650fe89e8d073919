/*
 * One private person entry from a lookup, identified only by its Recno string.
 */
namespace eDocument.Public360
{
    public class PrivatePerson
    {
        public string Recno { get; set; }
    }
}
