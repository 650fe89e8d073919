/*
 * Holds the designer-facing settings for KontaktRegisterPrefill, along with plain data classes.
 * The property grid class passes both of its properties straight through to the wrapped
 * integration: one chooses the input field whose value starts prefilling, the other the list of
 * output fields. Root, Personer and Kontaktinformasjon form a nested record: Root holds a list of
 * Personer, and each Personer has one Kontaktinformasjon.
 */
using eDocument.Controls;
using eDocument.Integration.Prefill;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace eDocument.Integration.DifiKontaktregister
{

    public class KontaktregisterPropertyGridObject : PropertyGridObjectBase<KontaktRegisterPrefill>
    {

        /// <summary>
        /// Input trigger field.
        /// </summary>
        [Category("Difi Kontaktregister")]
        [Description("Feltet som utløser preutfylling av data, altså fødselsnummer.")]
        [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
        public object FieldToListenTo
        {
            get
            {

                return PrefillIntegration.InputField;

            }
            set
            {

                // The as cast stores null in InputField, instead of throwing, when the chosen
                // object does not implement IInput.
                PrefillIntegration.InputField = value as IInput;

            }
        }

        /// <summary>
        /// The associated <see cref="KontaktRegisterPrefill.OutputFields"/>.
        /// </summary>
        [Category("Difi Kontaktregister")]
        [Description("Felter som skal preutfylles.")]
        [Editor(typeof(OutputFieldEditor<KontaktregisterOutput>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<KontaktregisterOutput>> OutputFields
        {

            get
            {

                return PrefillIntegration.OutputFields;

            }
            set
            {

                PrefillIntegration.OutputFields = value;

            }

        }

    }

    public class Kontaktinformasjon
    {
        public string epostadresse { get; set; }
        /// <summary>
        /// The DateTime properties are non-nullable, so an unset one holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime epostadresse_oppdatert { get; set; }
        public DateTime epostadresse_sist_verifisert { get; set; }
        public string mobiltelefonnummer { get; set; }
        public DateTime mobiltelefonnummer_oppdatert { get; set; }
        public DateTime mobiltelefonnummer_sist_verifisert { get; set; }
    }

    public class Personer
    {
        public string personidentifikator { get; set; }
        public string reservasjon { get; set; }
        public string status { get; set; }
        public string varslingsstatus { get; set; }
        public Kontaktinformasjon kontaktinformasjon { get; set; }
    }

    public class Root
    {
        public List<Personer> personer { get; set; }
    }

}
