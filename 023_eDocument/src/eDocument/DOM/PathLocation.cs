/*
 * Path position holder whose PathIndex starts at -1, matching IndexOf's not-found result.
 */
namespace eDocument.DOM
{
    [System.Serializable()]
    public class PathLocation : eDocumentLocation
    {
        public int PathIndex;

        public PathLocation()
        {
            PathIndex = -1;
        }
    }
}
