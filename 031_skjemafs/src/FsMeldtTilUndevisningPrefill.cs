/*
 * Fills teaching-subject options on a form from an 11-character birth-and-person number. Trigger
 * uses the inherited Post to ask the remote service for the student's teaching registrations
 * (Undervisningsmelding) in the current year and half-year term. It then starts one Emne lookup
 * per registration at once and waits for all of them. Each subject found becomes an
 * UndervisningsEmner option, with its Bokmål name as the caption and its subject code as the
 * value. The flow matches FsMeldtTilEksamenPrefill except for the query's term and year element
 * names and a caption with no code appended.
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
    [CustomField("FS Underviningsemner på student preutfylling", typeof(FsMeldtTilUndevisningPrefill.PropertyGridObject))]
    public class FsMeldtTilUndevisningPrefill : FsPrefill<FsMeldtTilUndevisningPrefill.PrefillOutput>
    {
        /// <summary>
        /// The one output kind; OutputFields maps it to form fields.
        /// </summary>
        public enum PrefillOutput
        {
            UndervisningsEmner = 1
        }
        private static readonly ILog Log = LogManager.GetLogger<FsMeldtTilUndevisningPrefill>();

        /// <summary>
        /// Localizable text registered when the service finds no teaching registration for the
        /// number and term.
        /// </summary>
        [eDocument.Core.Resources.Localizable]
        public string StudentFagNotFoundMessage { get; set; }

        /// <summary>
        /// Localizable text registered when an Emne lookup has no Emne element.
        /// </summary>
        [eDocument.Core.Resources.Localizable]
        public string EmneNotFound { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            string foPnr = GetInputValue(context);

            // Blank input ends the trigger silently.
            if (string.IsNullOrWhiteSpace(foPnr))
                return;

            // Shorter input than 11 characters is refused with LengthMessage, as in
            // FsProgramKodeNavnPrefill. Digits are not checked, unlike in FsProgramKodeNavnPrefill.
            if (foPnr.Length < 11)
            {
                RegisterValidationError(context, LengthMessage);
                return;
            }
            // Characters 0 to 5 become the birth date and 6 to 10 the person number; anything past
            // the eleventh character is dropped.
            string fnr = foPnr.Substring(0, 6);
            string pnr = foPnr.Substring(6, 5);
            string year = DateTime.Now.ToString("yyyy");
            // Months up to June give VÅR and July onward gives HØST; this and the year both use
            // the server's local time.
            string season = DateTime.Now.Month <= 6 ? "VÅR" : "HØST";
            

            // Unlike the exam query, the term and year elements here are Terminkode and Arstall.
            var xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest", 
                    new XElement(ns + "Undervisningsmelding",
                        new XElement(ns + "Fodselsdato", fnr),
                        new XElement(ns + "Personnr", pnr),
                        new XElement(ns + "Terminkode", season),
                        new XElement(ns + "Arstall", year)))
            );

            // Must finish before the loop, which needs the subject codes from its answer; failures
            // in Post propagate as exceptions.
            var xDoc = await Post(xmlQuery, context);

            var studentFag = xDoc.Root.Elements(ns + "Undervisningsmelding");

            if (!studentFag.Any())
            {
                RegisterValidationError(context, StudentFagNotFoundMessage);
                return;
            }

            // Guarded so that Count(), a second walk over the elements, runs only when debug
            // logging is on.
            if(Log.IsDebugEnabled)
                Log.Debug($"Antall fag {studentFag.Count()}");           

            // Get Course info                                                       
            var emndeKodeTasks = new List<EmndeKodeTask>();
            // Each registration needs an Emnekode child, or reading Value throws; the lookups are
            // started without await so they run concurrently.
            foreach (XElement ele in studentFag)
            {
                var emneKode = ele.Element(ns + "Emnekode").Value;
                
                // The same Emne query as the exam prefill, with the fixed institution number 224.
                xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest",
                    new XElement(ns + "Emne",
                        new XElement(ns + "Emnekode", emneKode),
                        new XElement(ns + "Institusjonsnr", 224)))
                );

                var task = Post(xmlQuery, context);

                emndeKodeTasks.Add( new EmndeKodeTask
                {
                    EmneKode = emneKode,
                    Task = task
                });


            }

            // One failing request makes this rethrow, and the trigger stops before any option is
            // added.
            await Task.WhenAll(emndeKodeTasks.Select(t => t.Task).ToArray());

            // Walks the lookups in registration order; Result returns at once because WhenAll has
            // completed.
            foreach (var emndeKodeTask in emndeKodeTasks)
            {
                XDocument stpxDoc = emndeKodeTask.Task.Result;
                var emne = stpxDoc.Root.Element(ns + "Emne");

                // The first lookup without an Emne registers EmneNotFound and ends the loop;
                // options already added remain.
                if (emne == null)
                {
                    RegisterValidationError(context, EmneNotFound);
                    break;
                }


                // The caption is the Bokmål name alone; a missing Emnenavn_Bokmal throws.
                var emneNavn = emne.Element(ns + "Emnenavn_Bokmal").Value;
                var emneKode = emndeKodeTask.EmneKode;

                AddOutputOption(PrefillOutput.UndervisningsEmner, emneNavn, emneKode, context);
            }
        }


        /// <summary>
        /// Keeps each pending Emne request with the code it asked for, using fields instead of
        /// properties.
        /// </summary>
        private class EmndeKodeTask
        {
            public Task<XDocument> Task;
            public string EmneKode;
        }

        /// <summary>
        /// Designer view whose properties pass straight through to the prefill instance.
        /// </summary>
        public class PropertyGridObject : PropertyGridObjectBase<FsMeldtTilUndevisningPrefill>
        {
            [Category("Feilmelding")]
            [Description("Studenten er ikke meldt opp i noen studieprogram.")]
            public string StudentFagNotFoundMessage
            {
                get { return PrefillIntegration.StudentFagNotFoundMessage; }
                set { PrefillIntegration.StudentFagNotFoundMessage = value; }
            }

            [Category("Feilmelding")]
            [Description("Fant ikke emnene til koden.")]
            public string EmneNotFound
            {
                get { return PrefillIntegration.EmneNotFound; }
                set { PrefillIntegration.EmneNotFound = value; }
            }

            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
                // Any value that is not an IInput becomes null through the as cast.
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
