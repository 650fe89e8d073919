/*
 * Identifier type and value, written as the nested "eksponertFor" object.
 */
namespace eDocument.Integration.KsFiks
{
    public class EksponertFor
    {
        public string identifikatorType { get; set; }
        public string verdi { get; set; }
    }
}
