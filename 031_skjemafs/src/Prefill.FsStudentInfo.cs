/*
 * Looks up a student from the number typed into a watched input field and fills the configured
 * output fields with data from two chained XML requests. Trigger checks the number and posts a
 * Student select request. It then uses the birth date and person number from that answer to post a
 * Person select request, and writes seven values through SetOutputValue. The nested
 * PropertyGridObject gives a designer access to the not-found message, the input field and the
 * output mappings by reading and writing the same properties on the wrapped prefill instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using System.Xml.Linq;
using eDocument.Controls;
using eDocument.Core.Resources;
using eDocument.Integration.Prefill;

namespace skjema.fs
{
    [Serializable]
    [CustomField("FS StudentInfo preutfylling", typeof(FsStudentInfoPrefill.PropertyGridObject))]
    public class FsStudentInfoPrefill : FsPrefill<FsStudentInfoPrefill.PrefillOutput>
    {
        /// <summary>
        /// The numeric values identify each output in the OutputFields mapping that
        /// OutputFieldEditor edits; Trigger sets all seven once per successful lookup.
        /// </summary>
        public enum PrefillOutput
        {
            Fødselsnummer = 1,
            Bibsyslanetakerid = 2,
            Land = 3,
            Fornavn = 4,
            Etternavn = 5,
            Email = 6,
            PersonligEmail = 7
        }
        
        /// <summary>
        /// This text becomes the validation error when the Student answer has no Student element.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string StudentNotFoundMessage { get; set; }
        
        public override async Task Trigger(PrefillIntegrationContext context)
        {
            var studentNr = GetInputValue(context);
            // Empty or whitespace input ends the lookup quietly, with no error and no change to
            // the outputs.
            if (string.IsNullOrWhiteSpace(studentNr)) return;
            // Only whether the parse succeeds matters, and the original string is what gets sent.
            // Input with letters, such as "12a", fails, and so does a digit string too large for
            // int, such as "9999999999".
            if (!int.TryParse(studentNr, out int _))
            {
                RegisterValidationError(context, "Ikke et gyldig studentnummer. Studentnummer må bestå av kun tall.");
                return;
            }
            
            var xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest",
                    new XElement(ns + "Student",
                        new XElement(ns + "Studentnr_Tildelt", studentNr))));

            // Post and ns both come from FsPrefill, and ns qualifies every element name in both
            // requests.
            var xDoc = await Post(xmlQuery, context);

            var student = xDoc.Root.Element(ns + "Student");
            if (student == null)
            {
                RegisterValidationError(context, StudentNotFoundMessage);
                return;
            }

            // Both parts are zero-padded before they are used in the second request and joined, so
            // a date "10190" becomes "010190" and a person number "1234" becomes "01234".
            var fnr = student.Element(ns + "Fodselsdato").Value.PadLeft(6, '0');
            var pnr = student.Element(ns + "Personnr").Value.PadLeft(5, '0');

            var xmlPersonQuery = new XDocument(
                new XElement(ns + "doSelectRequest",
                    new XElement(ns + "Person",
                        new XElement(ns + "Fodselsdato", fnr),
                        new XElement(ns + "Personnr", pnr))));

            var xDocPerson = await Post(xmlPersonQuery, context);

            var xDocPersonRoot = xDocPerson.Root.Element(ns + "Person");
            var fornavn = xDocPersonRoot.Element(ns + "Fornavn").Value;
            var etternavn = xDocPersonRoot.Element(ns + "Etternavn").Value;
            var email = xDocPersonRoot.Element(ns + "Emailadresse").Value;
            var persEmail = xDocPersonRoot.Element(ns + "Emailadresse_Privat").Value;

            // When neither padded part is longer than its width, the joined value has 11
            // characters, for example "010190" + "01234" = "01019001234".
            var fopn = fnr + pnr;
            SetOutputValue(PrefillOutput.Fødselsnummer, fopn, context);
            // Bibsyslanetakerid and Land are read from the Student answer, and the remaining
            // values from the Person answer.
            SetOutputValue(PrefillOutput.Bibsyslanetakerid, student.Element(ns + "Bibsyslanetakerid").Value, context);
            SetOutputValue(PrefillOutput.Land, student.Element(ns + "Adresseland_Semadr").Value, context);
            SetOutputValue(PrefillOutput.Fornavn, fornavn, context);
            SetOutputValue(PrefillOutput.Etternavn, etternavn, context);
            SetOutputValue(PrefillOutput.Email, email, context);
            SetOutputValue(PrefillOutput.PersonligEmail, persEmail, context);
        }
        
        /// <summary>
        /// This class keeps no state of its own; each property forwards to PrefillIntegration, so a
        /// designer edit changes the prefill object directly.
        /// </summary>
        public class PropertyGridObject : PropertyGridObjectBase<FsStudentInfoPrefill>
        {
            [Category("Feilmelding")]
            [Description("Tekst som skal vises dersom studenten ikke finnes.")]
            public string StudentNotFoundMessage
            {
                get { return PrefillIntegration.StudentNotFoundMessage; }
                set { PrefillIntegration.StudentNotFoundMessage = value; }
            }

            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
                // The as cast stores null for any value that is not an IInput.
                set { PrefillIntegration.InputField = value as IInput; }
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<PrefillOutput>), typeof(UITypeEditor))]
            public System.Collections.Generic.List<PrefillIntegrationOutputField<PrefillOutput>> OutputFields
            {
                get { return PrefillIntegration.OutputFields; }
                set { PrefillIntegration.OutputFields = value; }
            }
        }
    }
}
