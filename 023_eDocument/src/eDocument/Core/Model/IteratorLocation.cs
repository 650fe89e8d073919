/*
 * Holds a position as a path index and a section index, parsed from and printed as "path,section"
 * text. Locations are compared by path first and by section second, and they can write both
 * indexes to a debug log.
 */
using System;
using System.Globalization;
using eDocument.DOM;
using eDocument.Core.Model.Common;
using Common.Logging;
namespace eDocument.Core.Model
{
    using SectionLocation = eDocument.DOM.SectionLocation;
	[Serializable]
	public class IteratorLocation : ILoggable, IEquatable<IteratorLocation>
	{
		#region Constructors (2)
		public static readonly IteratorLocation Unknown = new IteratorLocation(-1, -1);

		/// <summary>
		/// Setting both indexes to -1 matches Unknown.
		/// </summary>
		public IteratorLocation()
		{
			this.SectionIndex = -1;
			this.PathIndex = -1;
		}

		/// <summary>
		/// Takes the section before the path, which is the reverse of the text order used by
		/// ToString and the string conversion.
		/// </summary>
		public IteratorLocation(int sectionIndex, int pathIndex)
		{
			this.SectionIndex = sectionIndex;
			this.PathIndex = pathIndex;
		}
		#endregion


		private int _sectionIndex;
        public int SectionIndex
        {
            get { return _sectionIndex; }
            set { _sectionIndex = value; }
        }

		private int _pathIndex;
        public int PathIndex
        {
            get { return _pathIndex; }
            set { _pathIndex = value; }
        }

		public bool Equals(IteratorLocation other)
		{
			if (other == null)
				throw new ArgumentNullException("other");

			// Equality covers only the two indexes; FieldLocation adds its Ids on top of this
			// check.
			return this.SectionIndex == other.SectionIndex && this.PathIndex == other.PathIndex;
		}

		#region Constructors
		public IteratorLocation(SectionLocation sectionLocation)
		{
			this.SectionIndex=sectionLocation.SectionIndex;
			this.PathIndex=sectionLocation.PathIndex;
		}


		#endregion

		public override string ToString()
		{
			return string.Format("{0}," +
				"{1}",
				PathIndex, SectionIndex);
		}

		public static implicit operator IteratorLocation(string location)
		{
			// "2,5" gives PathIndex 2 and SectionIndex 5; a part that is not an integer throws
			// ArgumentException, and extra parts are ignored.
			string[] parts = location.Split(',');
			if (parts == null || parts.Length < 2)
				throw new ArgumentException(
					"Expected string in format <path index>,<section index>.", "location");

			IteratorLocation iteratorLocation=new IteratorLocation();
			int value;
			if (!int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				throw new ArgumentException("Expected path index to be a value integer value", "location");
			iteratorLocation.PathIndex = value;

			if (!int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				throw new ArgumentException("Expected section index to be a value integer value", "location");
			iteratorLocation.SectionIndex = value;

			return iteratorLocation;
		}

		public static bool operator <(IteratorLocation left, IteratorLocation right)
		{
			// The path index decides first and the section only breaks ties, so (path 1, section
			// 9) < (path 2, section 0), and (path 2, section 3) < (path 2, section 4).
			if (left.PathIndex == right.PathIndex)
				return left.SectionIndex < right.SectionIndex;
			else
				return left.PathIndex < right.PathIndex;
		}

		public static bool operator >(IteratorLocation left, IteratorLocation right)
		{
			return !(left < right);
		}

		public void Log(ILog log)
		{
			// Skips building the log strings when debug logging is off.
			if (log.IsDebugEnabled)
			{
				log.Debug("PathIndex = " + this.PathIndex, null);
				log.Debug("SectionIndex = " + this.SectionIndex, null);
			}
		}
	}
}
