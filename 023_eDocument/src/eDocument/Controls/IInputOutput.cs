/*
 * Lists a field's input and output fields, and hashes the input for one model and container.
 */
using System.Collections.Generic;
using eDocument.Core.Model;

namespace eDocument.Controls
{
        public interface IInputOutput
        {
            ICollection<Field> Input { get; }
            ICollection<Field> Output { get; }
            int GetInputHash(ICoreModel model, IFieldIdentificator container);
        }
}
