/*
 * Nullable width, so implementers may leave it unset.
 */
namespace eDocument.Controls
{
        public interface IWidth
        {
            int? Width { get; }
        }
}
