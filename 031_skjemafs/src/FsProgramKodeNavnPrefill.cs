/*
 * Fills study-programme options from an 11-digit birth-and-person number. Trigger checks that the
 * input is all digits and exactly 11 characters long. It then uses the inherited Post to ask for
 * active programme rights in the current year's autumn intake and looks up each programme by code,
 * all at once. Each programme found becomes a StudieprogramFelt option, with the programme name as
 * the caption and its code as the value. Validation is stricter than in the two registration
 * prefills, which check only a minimum length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Common.Logging;
using eDocument.Controls;
using eDocument.Core.Resources;
using eDocument.Integration.Prefill;

namespace skjema.fs
{
    [Serializable]
    [CustomField("FS Studieprogramnavn og kode preutfylling", typeof(FsProgramKodeNavnPrefill.PropertyGridObject))]
    public class FsProgramKodeNavnPrefill : FsPrefill<FsProgramKodeNavnPrefill.PrefillOutput>
    {
        /// <summary>
        /// Single output kind, mapped to form fields through OutputFields.
        /// </summary>
        public enum PrefillOutput
        {
            StudieprogramFelt = 1
        }
        private static readonly ILog Log = LogManager.GetLogger<FsProgramKodeNavnPrefill>();

        /// <summary>
        /// Localizable text registered when the service returns no matching programme right.
        /// </summary>
        [eDocument.Core.Resources.Localizable]
        public string StudentFagNotFoundMessage { get; set; }

        /// <summary>
        /// Localizable text registered when a programme lookup has no Studieprogram element.
        /// </summary>
        [eDocument.Core.Resources.Localizable]
        public string StudieprogramNotFoundMessage { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            string foPnr = GetInputValue(context);
            // Blank input ends the trigger without an error, so the digit check below never sees
            // an empty string.
            if (string.IsNullOrWhiteSpace(foPnr))
                return;

            // Checked before the length, so an input such as 12a gets this message rather than
            // LengthMessage.
            if (!foPnr.All(char.IsDigit))
            {
                RegisterValidationError(context, $"Ikke et gyldig fødsels og personnummer. fødsel og personnummer må bestå av kun tall.");
                return;
            }

            // Both shorter and longer input are refused here.
            if (foPnr.Length != 11)
            {
                RegisterValidationError(context, LengthMessage);
                return;
            }


            // Example: 12345678901 splits into 123456 and 78901.
            string fnr = foPnr.Substring(0, 6);
            string pnr = foPnr.Substring(6, 5);
            // Only the year is taken from the clock; the term in the query is always HØST,
            // whatever the month.
            string year = DateTime.Now.ToString("yyyy");


            // Filters on the split number, the autumn intake of the current year and the status
            // AKTIV.
            var xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest", 
                    new XElement(ns + "Studieprogramstudent",
                        new XElement(ns + "Fodselsdato", fnr),
                        new XElement(ns + "Personnr", pnr),
                        new XElement(ns + "Terminkode_Kull", "HØST"),
                        new XElement(ns + "Arstall_Kull", year),
                        new XElement(ns + "StudentStatKode", "AKTIV")))
            );

            // Awaited first because the programme codes for the follow-up lookups come from its
            // answer; failures in Post propagate.
            var xDoc = await Post(xmlQuery, context);

            // Direct root children named Studieprogramstudent are the programme rights.
            var studentFag = xDoc.Root.Elements(ns + "Studieprogramstudent");

            if (!studentFag.Any())
            {
                RegisterValidationError(context, StudentFagNotFoundMessage);
                return;
            }

            // Lookups start without await so they run together; each is kept with its code so the
            // results pair back in the answer's order.
            var programKodeNavnTasks = new List<ProgramKodeNavnTask>();
            foreach (var ele in studentFag)
            {
                // An entry without Studieprogramkode makes Value throw.
                var studieprogKode = ele.Element(ns + "Studieprogramkode").Value;

                
                // Programme lookup by code only, with no institution number.
                xmlQuery = new XDocument(
                    new XElement(ns + "doSelectRequest",
                        new XElement(ns + "Studieprogram",
                            new XElement(ns + "Studieprogramkode", studieprogKode))));


                var task = Post(xmlQuery, context);

                programKodeNavnTasks.Add(new ProgramKodeNavnTask
                {
                    Kode = studieprogKode,
                    Task= task
                });
            }
            // A single failed request makes this rethrow, and no option is added.
            await Task.WhenAll(programKodeNavnTasks.Select(t => t.Task).ToArray());

            foreach (var programKodeNavnTask in programKodeNavnTasks)
            {
                // Result returns at once because WhenAll has finished.
                XDocument stpxDoc = programKodeNavnTask.Task.Result;
                var studieprogram = stpxDoc.Root.Element(ns + "Studieprogram");
                // On the first missing programme, StudieprogramNotFoundMessage is registered and
                // the loop stops; options for earlier programmes remain.
                if (studieprogram == null)
                {
                    RegisterValidationError(context, StudieprogramNotFoundMessage);
                    break;
                }

                // A missing Studieprognavn makes Value throw.
                var studieprogNavn = studieprogram.Element(ns + "Studieprognavn").Value;

                AddOutputOption(PrefillOutput.StudieprogramFelt, studieprogNavn, programKodeNavnTask.Kode, context);
            }
        }

        /// <summary>
        /// Pairs a pending programme request with the code it asked for.
        /// </summary>
        private class ProgramKodeNavnTask
        {
            public string Kode { get; set; }
            public Task<XDocument> Task { get; set; }
        }

        /// <summary>
        /// Designer view that forwards each property to the prefill instance.
        /// </summary>
        public class PropertyGridObject : PropertyGridObjectBase<FsProgramKodeNavnPrefill>
        {
            [Category("Feilmelding")]
            [Description("Studenten er ikke meldt opp i noen studieprogram.")]
            public string StudentFagNotFoundMessage
            {
                get { return PrefillIntegration.StudentFagNotFoundMessage; }
                set { PrefillIntegration.StudentFagNotFoundMessage = value; }
            }

            [Category("Feilmelding")]
            [Description("Fant ikke studieprogrammet til koden.")]
            public string StudieprogramNotFoundMessage
            {
                get { return PrefillIntegration.StudieprogramNotFoundMessage; }
                set { PrefillIntegration.StudieprogramNotFoundMessage = value; }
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
            public List<PrefillIntegrationOutputField<PrefillOutput>> OutputFields
            {
                get { return PrefillIntegration.OutputFields; }
                set { PrefillIntegration.OutputFields = value; }
            }


           
        }

    }
}
