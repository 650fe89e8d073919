using System;
using eDocument.Core.Model;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents an Field that contains a DateTime value. 
        /// </summary>
        public interface IDateValueContainer
        {
            /// <summary>
            /// Call ContainsValidDateTimeValue first, because the result for an invalid value is
            /// not defined here.
            /// </summary>
            DateTime GetDateTimeValue(ICoreModel model, IFieldIdentificator container);
            bool ContainsValidDateTimeValue(ICoreModel model, IFieldIdentificator container);            
        }
}
