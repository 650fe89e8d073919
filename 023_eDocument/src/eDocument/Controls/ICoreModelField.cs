/*
 * Core contract for fields whose values live in an ICoreModel, not in the field. Every read and
 * write therefore passes the model plus a container identificator, which selects the instance
 * meant, for example a row. Values are exchanged as strings, with a separate presentation form,
 * and each instance can be locked.
 */
using eDocument.Core;
using eDocument.Core.Model;
using System.Collections.Generic;

namespace eDocument.Controls
{
        public interface ICoreModelField : IeDocumentCoreObject, eDocument.Core.ICaptionable, IField
        {
            void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false);
            /// <summary>
            /// Only here does the container identificator default to null.
            /// </summary>
            bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator = null);
            void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false);
            string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator);
            string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator);
            void SetLock(ICoreModel model, IFieldIdentificator containerIdentificator, bool isLocked);
            bool IsLocked(ICoreModel model, IFieldIdentificator containerIdentificator);
            /// <summary>
            /// Returns a list, so one container can resolve to several identificators.
            /// </summary>
            List<IFieldIdentificator> GetRealContainer(ICoreModel model, IFieldIdentificator container);
        }
}
