using System;
using eDocument.Core.Model;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents an Field that contains a Double value. 
        /// </summary>
        public interface INumericValueContainer
        {
            /// <summary>
            /// Call ContainsValidDoubleValue first to tell a real value apart from a fallback.
            /// </summary>
            double GetDoubleValue(ICoreModel model, IFieldIdentificator container);
            bool ContainsValidDoubleValue(ICoreModel model, IFieldIdentificator container);
        }
}
