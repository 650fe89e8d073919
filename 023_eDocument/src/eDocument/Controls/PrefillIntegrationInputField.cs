/*
 * Pairs a value of the enum T with the input field that supplies it. A prefill integration uses
 * such pairs to find which field holds which piece of input. Caption uses the field's caption and
 * falls back to the enum value's name while no field is bound.
 */
using System.ComponentModel;
using eDocument.Core;

namespace eDocument.Controls
{
    // Used in collectors to link prefill Enum
    [System.Serializable]
    public sealed class PrefillIntegrationInputField<T>  : IeDocumentCoreObject, ICaptionable  where T : struct
    {
        private T _prefillData;
        private InputField _field;

        [Browsable(true)]
        public T PrefillData
        {
            get { return _prefillData; }
            set { _prefillData = value; }
        }

        [Browsable(false)]
        public string Caption
        {
            get
            {
                // The setter below discards assignments, so the caption always follows the bound
                // field or the enum value.
                return Field != null ? Field.Caption : string.Format("{0}", PrefillData);
            }
            set
            {
            }
        }

        [Browsable(false)]
        public InputField Field
        {
            get
            {
                return _field;
            }
            set { _field = value; }
        }
    }
}
