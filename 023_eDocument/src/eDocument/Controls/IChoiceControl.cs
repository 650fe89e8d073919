/*
 * Contract for multi-valued choice fields whose options come both from the Options collection and
 * from the core model, always scoped by a container identificator. Lookups return arrays, and
 * GetOptions merges caller-supplied virtual options with the model. Selection is set by index or
 * by option, then read back through GetSelectedOptions and IsSelected. AddModelOption and
 * ClearModelOptions change only the options held in the model.
 */
using System.Collections.Generic;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Core;
using eDocument.Core.Resources;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents an element that can contain values for a multi-valued element
        /// such as a radio-button group, check-box group, list box, ect.
        /// </summary>
        public interface IChoiceControl : ISortableValueContainer, IInputOfType<IEnumerable<IFieldOption>>, IResourceContainer
        {
            FieldOptionCollection Options { get; set; }

            /// <summary>
            /// Reads the options stored in the model for one container.
            /// </summary>
            IFieldOption[] GetModelOptions(ICoreModel model, IFieldIdentificator containerIdentificator);
            IFieldOption[] GetOptions(IFieldOption[] virtualOptions, ICoreModel model, IFieldIdentificator containerIdentificator);

            IFieldOption[] GetSelectedOptions(ICoreModel model, IFieldIdentificator containerIdentificator);
            /// <summary>
            /// Both SetSelected overloads let the container identificator default to null.
            /// </summary>
            void SetSelected(int optionIndex, ICoreModel model, IFieldIdentificator containerIdentificator = null);
            void SetSelected(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator = null);
            /// <summary>
            /// Same signature as IInputOfType's IsEmpty, so one implementation satisfies both
            /// interfaces.
            /// </summary>
            bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator);
            void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false);

            bool IsSelected(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator);
            void AddModelOption(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator);
            void ClearModelOptions(ICoreModel model, IFieldIdentificator containerIdentificator);
        }
}
