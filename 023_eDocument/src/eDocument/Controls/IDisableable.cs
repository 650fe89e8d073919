using eDocument.Core.Model;

namespace eDocument.Controls
{    
        /// <summary>
        /// Defines an object that can be disabled
        /// </summary>
        public interface IDisableable
        {
            /// <summary>
            /// The static setting, which EvaluateEnabled may override for each row.
            /// </summary>
            bool Enabled { get; set; }
            /// <summary>
            /// Should return the current state of the enabled property
            /// </summary>
            bool EvaluateEnabled(ICoreModel model, IFieldIdentificator container);
            }
}
