using eDocument.Controls;
using System;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Class that implements the fluent API for <see cref="ValueTransferer"/>.
    /// </summary>
    public class Transfer
    {
        /// <summary>
        /// From the specified input.
        /// </summary>
        /// <param name="from">From whence to transfer.</param>
        public static TransferBuilder From(IInput from)
        {
            // The source must already sit on a page, because each To call adds the transferer to
            // that same page.
            if (from == null)
                throw new ArgumentNullException(nameof(from));
            // The cast assumes every IInput passed in is a Field.
            if (((Field)from).Parent == null)
                throw new InvalidOperationException("The from field must be added to a page before transfer can be set up.");

            return new TransferBuilder(from);
        }

        /// <summary>
        /// Builds a <see cref="ValueTransferer"/>.
        /// </summary>
        public class TransferBuilder
        {
            private readonly IInput _from;

            internal TransferBuilder(IInput transferer)
            {
                _from = transferer;
            }

            /// <summary>
            /// Transfers data to the specified field.
            /// </summary>
            /// <param name="to">Where to transfer data to.</param>
            public TransferBuilder To(IInput to)
            {
                if (to == null)
                    throw new ArgumentNullException(nameof(to));
                
                // Each To call creates a separate transferer, so chaining To(a).To(b) copies one
                // source into both a and b.
                ValueTransferer transferer = new ValueTransferer() { SourceField = _from, DestinationField = to };
                // A destination that can be disabled is switched off so the user cannot edit a
                // value that is copied into it. Destinations that cannot be disabled stay
                // editable.
                IDisableable disableableTo = to as IDisableable;
                if (disableableTo != null)
                    disableableTo.Enabled = false;

                ((Field)_from).Parent.AddField(transferer);
                return this;
            }
        }
    }
}
