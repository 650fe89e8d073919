/*
 * SectionLocation adds a section index to a path location and gives value equality on both
 * indexes, plus an ordering test. A new instance starts with SectionIndex -1.
 */
using System;

namespace eDocument.DOM
{
    [Serializable]
    public class SectionLocation : PathLocation
    {
        public int SectionIndex;

        public SectionLocation()
            : base()
        {
            this.SectionIndex = -1;
        }

        /// <summary>
        /// Written as "PathIndex,SectionIndex", e.g. "2,5".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0},{1}", PathIndex, SectionIndex);
        }

        public override bool Equals(object o)
        {
            // A null or non-SectionLocation argument returns false.
            SectionLocation pl = o as SectionLocation;
            if (pl != null && pl.PathIndex == this.PathIndex && pl.SectionIndex == this.SectionIndex)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Compares by PathIndex first and then by SectionIndex: (1,3) is before (1,4), and (0,9)
        /// is before (1,0). Equal locations give false.
        /// </summary>
        internal bool IsBeforeSectionLocation(SectionLocation sectionLocation)
        {
            if (sectionLocation == null)
            {
                throw new ArgumentNullException("Argument sectionLocation cannot be null.");
            }

            bool pass = false;

            if (PathIndex == sectionLocation.PathIndex)
            {
                pass = SectionIndex < sectionLocation.SectionIndex;
            }
            else
            {
                pass = PathIndex < sectionLocation.PathIndex;
            }
            return pass;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
