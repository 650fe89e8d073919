using eDocument.Core;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents a Field that contains a value (Field or Option) that is sortable
        /// </summary>
        public interface ISortableValueContainer
        {
            /// <summary>
            /// The order in which the contained values or options are sorted.
            /// </summary>
            SortDirection SortDirection { get; set; }
        }
}
