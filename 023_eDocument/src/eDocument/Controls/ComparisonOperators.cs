/*
 * Comparison operators; Undefined, value zero, is the default when none is set.
 */
namespace eDocument.Controls
{
        public enum ComparisonOperators
        {
            Undefined, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, EqualTo, NotEqualTo
        }
}
