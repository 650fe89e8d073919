/*
 * Typed value read from the model for one container, plus an emptiness check.
 */
using eDocument.Core.Model;

namespace eDocument.Controls
{
        public interface IInputOfType<T>
        {
            T GetValue(ICoreModel model, IFieldIdentificator containerIdentificator);
            bool IsEmpty(ICoreModel model, IFieldIdentificator identificator);
        }
}
