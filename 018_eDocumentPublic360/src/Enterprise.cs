/*
 * One enterprise entry from a lookup, identified only by its Recno string.
 */
namespace eDocument.Public360
{
    public class Enterprise
    {
        public string Recno { get; set; }
    }
}
