/*
 * Whether prefilled values replace or append; Replace is the zero default.
 */
namespace eDocument.Controls
{
        public enum PrefillIntegrationSetMode
        {
            Replace,
            Append
        }
}
