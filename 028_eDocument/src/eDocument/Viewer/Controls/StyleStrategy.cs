/*
 * Names the two ways of styling items, by visited state or by position.
 */
namespace eDocument.Viewer.Controls
{
    public enum StyleStrategy
    {
        VisitedNotVisited,
        PrecedingPostceding
    }
}
