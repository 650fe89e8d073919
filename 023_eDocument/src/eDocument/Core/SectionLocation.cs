namespace eDocument.Core
{
    /// <summary>
    ///     This class stores the section and section path where a ContentControl with a specified ID have been found.
    ///     Table cells have an unlinked path, and therefore, these should only store the section number.
    /// </summary>
    [System.Obsolete("", true)]
    public class SectionLocation
    {
        /// <summary>
        /// Minus one means no section has been recorded yet.
        /// </summary>
        private int sectionIndex = -1;

        public int SectionIndex
        {
            get { return sectionIndex; }
            set { sectionIndex = value; }
        }

        /// <summary>
        /// Minus one means no path was stored, as for table cells, which keep only the section.
        /// </summary>
        private int pathIndex = -1;

        public int PathIndex
        {
            get { return pathIndex; }
            set { pathIndex = value; }
        }
    }
}
