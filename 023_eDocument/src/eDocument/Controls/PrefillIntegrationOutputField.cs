/*
 * Pairs a value of the enum T with the model field that the prefill result is written to. It also
 * carries a lock mode and a set mode for that output. Caption shows the field's caption, or the
 * enum value's name while no field is bound.
 */
using System.ComponentModel;
using eDocument.Core;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    [System.Serializable]
    public sealed class PrefillIntegrationOutputField<T>  : IeDocumentCoreObject, ICaptionable  where T : struct
    {
        private T _prefillData;
        private ICoreModelField _field;
        /// <summary>
        /// Nullable, so leaving the lock mode unset can be told apart from choosing any
        /// PrefillIntegrationLockMode value.
        /// </summary>
        private PrefillIntegrationLockMode? _lockMode;
        private PrefillIntegrationSetMode _setMode;
        public PrefillIntegrationOutputField() { }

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
        public ICoreModelField Field
        {
            get { return _field; }
            set { _field = value; }
        }


        [Browsable(true)]
        public PrefillIntegrationLockMode? LockMode
        {
            get { return _lockMode; }
            set { _lockMode = value; }
        }

        [Browsable(true)]
        public PrefillIntegrationSetMode SetMode
        {
            get { return _setMode; }
            set { _setMode = value; }
        }

    }
}
