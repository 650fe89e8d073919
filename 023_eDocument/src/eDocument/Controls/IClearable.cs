using eDocument.Core.Model;

namespace eDocument.Controls
{
        /// <summary>
        /// Defines an object that can be cleared
        /// </summary>
        public interface IClearable
        {
            /// <summary>
            /// When setEmpty is true the value is recorded as explicitly empty instead of being
            /// removed.
            /// </summary>
            void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false);
        }
}
