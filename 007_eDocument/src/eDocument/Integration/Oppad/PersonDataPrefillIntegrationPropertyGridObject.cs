/*
 * Exposes a PersonDataPrefillIntegration to a property grid, where each visible property reads and
 * writes straight through to the wrapped object in _coreObject, with no copy or buffering.
 * CoreObject must be set before any other accessor is used, because each one dereferences that
 * field. Two properties name custom UITypeEditor classes that the grid uses to edit them.
 */
using eDocument.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace eDocument.Integration.Oppad
{
    public sealed class PersonDataPrefillIntegrationPropertyGridObject : IPropertyGridObject
    {
        /// <summary>
        /// Assigned only through CoreObject, and null until then or when the assigned object is
        /// another type.
        /// </summary>
        private PersonDataPrefillIntegration _coreObject;

        [Category("Oppad"), Browsable(true), Description("Bestemmer hvorvidt de preutfylte feltene skal være redigerbare. Denne egenskapen kan overstyres på feltnivå.")]
        public PrefillIntegrationLockMode LockMode
        {
            get
            {
                return _coreObject.LockMode;
            }
            set
            {
                _coreObject.LockMode = value;
            }
        }

        [Category("Oppad"), Browsable(true), Description("Bestemmer hvilket sikkerhetsnivå en bruker må være innlogget med for at preutfyllingen skal finne sted.")]
        public int? RequiredSecurityLevel
        {
            get
            {
                return _coreObject.RequiredSecurityLevel;
            }
            set
            {
                _coreObject.RequiredSecurityLevel = value;
            }
        }

        /// <summary>
        /// The getter returns the core object's own list instance, so additions or removals made
        /// through the editor change the integration directly.
        /// </summary>
        [Category("Oppad"), Browsable(true), Description("Angir hvilke felter som skal preutfylles og med hvilke data"), Editor(typeof(OutputFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<OppadPrefillData>> OutputFields
        {
            get
            {
                return _coreObject.OutputFields;
            }
            set
            {
                _coreObject.OutputFields = value;
            }
        }

        [Category("Oppad"), Browsable(true), Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet)."), Editor(typeof(SourceFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Field FieldToListenTo
        {
            get
            {
                return _coreObject.FieldToListenTo;
            }
            set
            {
                _coreObject.FieldToListenTo = value;
            }
        }

        /// <summary>
        /// Hidden from the grid so the wrapped object is not listed as an editable property.
        /// </summary>
        [Browsable(false)]
        public Core.IeDocumentCoreObject CoreObject
        {
            get
            {
                return _coreObject;
            }
            set
            {
                // The as cast stores null rather than throwing when value is not a
                // PersonDataPrefillIntegration.
                _coreObject = value as PersonDataPrefillIntegration;
            }
        }
    }
}
