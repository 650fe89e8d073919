/*
 * Extends a path and section position with a field Id and an optional container Id, parsed from
 * and printed as comma-separated text.
 */
using System;
using System.Globalization;

namespace eDocument.Core.Model
{
	public class FieldLocation : IteratorLocation, IEquatable<FieldLocation>
    {
		/// <summary>
		/// Sentinel value with both indexes at -1 and no Ids.
		/// </summary>
		public static readonly FieldLocation Unknown =
			new FieldLocation { ContainerId = null, Id = null, PathIndex = -1, SectionIndex = -1 };

		public string Id { get; set; }
        public string ContainerId { get; set; }

		public static implicit operator FieldLocation(string location)
		{
			// "3,1,f1,row7" gives PathIndex 3, SectionIndex 1, Id "f1" and ContainerId "row7"; the
			// third and fourth parts are optional, and any further parts are ignored.
			string[] parts = location.Split(',');
			if (parts == null || parts.Length < 2)
				throw new ArgumentException(
					"Expected string in format <path index>,<section index>,<field id>,[container id].", "location");

			FieldLocation iteratorLocation = new FieldLocation();
			int value;
			if (!int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				throw new ArgumentException("Expected path index to be a value integer value", "location");
			iteratorLocation.PathIndex = value;

			if (!int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				throw new ArgumentException("Expected section index to be a value integer value", "location");
			iteratorLocation.SectionIndex = value;

			if (parts.Length >= 3)
				iteratorLocation.Id = parts[2];

			if (parts.Length >= 4)
				iteratorLocation.ContainerId = parts[3];

			return iteratorLocation;
		}

		public bool Equals(FieldLocation other)
		{
			if (other == null)
				throw new ArgumentNullException("other");

			// Base equality compares the two indexes, and the two Ids are then matched by ordinal
			// string equality.
			return base.Equals(other) && this.Id == other.Id && this.ContainerId == other.ContainerId;
		}

		public override string ToString()
		{
			// Produces "path,section,id" without ContainerId, so parsing this text back leaves
			// ContainerId null.
			return string.Format("{0}," +
				"{1}",
				base.ToString(), Id);
		}
    }
}
