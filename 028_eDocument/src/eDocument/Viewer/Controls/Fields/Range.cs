/*
 * Wraps an integer in a window of five either side, so values match approximately but still sort
 * by their exact value; plain ints convert to it implicitly.
 */
using System;

namespace eDocument.Viewer.Controls.Fields {
    class Range : IEquatable<Range>, IComparable<Range> {
        public Range(int exact)
        {
            _exact = exact;
            _min = _exact - 5;
            _max = _exact + 5;
        }

        public bool Equals(Range other)
        {
            // Two values match when their windows touch or overlap: 10 ([5,15]) and 20 ([15,25])
            // match, 10 and 21 do not.
            if (_exact < other._exact)
                return _max >= other._min;

            return _min <= other._max;
        }

        public static implicit operator Range(int value)
        {
            return new Range(value);
        }

        public int CompareTo(Range other)
        {
            return _exact.CompareTo(other._exact);
        }

        public override string ToString()
        {
            return string.Format("[{0},{1}] ({2})", _min, _max, _exact);
        }

        private readonly int _exact;
        private readonly int _min;
        private readonly int _max;
    }
}
