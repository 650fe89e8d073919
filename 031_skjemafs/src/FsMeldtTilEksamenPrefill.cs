/*
 * Fills exam-subject options on a form from an 11-character birth-and-person number read from the
 * input field. Trigger splits the number and uses the inherited Post to ask the remote service for
 * the exam registrations (Vurdkombmelding) made in the current year and half-year term. It then
 * starts one Emne lookup per registration, runs them all at once and waits for every one. Each
 * answered lookup becomes an EksamensEmner option whose caption is the subject's Bokmål name plus
 * the registration's Vurdkombkode and whose value is the subject code. PropertyGridObject lets the
 * form designer edit the two messages, the input field and the output mapping on the same
 * instance.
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
using Newtonsoft.Json.Linq;

namespace skjema.fs
{

    [Serializable]
    [CustomField("FS Eksamensemner på student preutfylling", typeof(FsMeldtTilEksamenPrefill.PropertyGridObject))]
    public class FsMeldtTilEksamenPrefill : FsPrefill<FsMeldtTilEksamenPrefill.PrefillOutput>
    {
        /// <summary>
        /// The output kind this prefill can fill; OutputFields maps its single member to form
        /// fields.
        /// </summary>
        public enum PrefillOutput
        {
            EksamensEmner = 1
        }
        private static readonly ILog Log = LogManager.GetLogger<FsMeldtTilEksamenPrefill>();
        
        /// <summary>
        /// Registered when the service returns no exam registration for the number and term; marked
        /// localizable so each language can carry its own text.
        /// </summary>
        [eDocument.Core.Resources.Localizable]
        public string StudentFagNotFoundMessage { get; set; }

        /// <summary>
        /// Registered when an Emne lookup returns no Emne element; it is reported once, and the
        /// remaining lookups are then skipped.
        /// </summary>
        [eDocument.Core.Resources.Localizable]
        public string EmneNotFound { get; set; }
        public override async Task Trigger(PrefillIntegrationContext context)
        {
            // Empty or whitespace input does nothing: no request is sent and no error is
            // registered.
            string foPnr = GetInputValue(context);
            if (string.IsNullOrWhiteSpace(foPnr))
                return;

            // There is no check on digits here. Input shorter than 11 characters is refused with
            // LengthMessage, as in FsProgramKodeNavnPrefill. For "12345678901", fnr is "123456"
            // and pnr is "78901".
            if (foPnr.Length < 11)
            {
                RegisterValidationError(context, LengthMessage);
                return;
            }
            // Only the first 11 characters are used, so longer input passes the length check and
            // its tail is ignored.
            string fnr = foPnr.Substring(0, 6);
            string pnr = foPnr.Substring(6, 5);
            string year = DateTime.Now.ToString("yyyy");
            // Months 1 to 6 map to VÅR and 7 to 12 to HØST, so a lookup in June asks for the
            // spring term and one in July for the autumn term; both the year and the term come
            // from the server's local clock.
            string season = DateTime.Now.Month <= 6 ? "VÅR" : "HØST";
            


            // Every element is qualified with ns, the same namespace used below to read the
            // answer.
            var xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest", 
                    new XElement(ns + "Vurdkombmelding",
                        new XElement(ns + "Fodselsdato", fnr),
                        new XElement(ns + "Personnr", pnr),
                        new XElement(ns + "Terminkode_Meld_Foretatt", season),
                        new XElement(ns + "Arstall_Meld_Foretatt", year)))
            );

            
           

            // Awaited on its own because the subject codes for the follow-up requests come from
            // its answer; an HTTP failure or missing configuration in Post surfaces here as an
            // exception.
            XDocument xDoc = await Post(xmlQuery, context);

            // Only direct children of the root named Vurdkombmelding count as registrations.
            IEnumerable<XElement> studentFag = xDoc.Root.Elements(ns + "Vurdkombmelding");

            if (!studentFag.Any())
            {
                RegisterValidationError(context, StudentFagNotFoundMessage);
                return;
            }

            // Requests are started inside the loop but not awaited, so all Emne lookups run at the
            // same time; each is kept with the fields it needs so the results can be paired back
            // in order.
            var studentFagTasks = new List<StudentFagTask>();
            foreach (XElement ele in studentFag)
            {
                // Each registration must carry Emnekode and Vurdkombkode; Element returns null for
                // a missing child, and reading Value then throws.
                var emneKode = ele.Element(ns + "Emnekode").Value;


                // Looks up one subject by its code with the institution number fixed at 224, the
                // same value the teaching prefill uses.
                xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest",
                    new XElement(ns + "Emne",
                        new XElement(ns + "Emnekode", emneKode),
                        new XElement(ns + "Institusjonsnr", 224)))
                );

                var task = Post(xmlQuery, context);

                var field = new StudentFagTask()
                {
                    Task = task,
                    Kode = emneKode,
                    Vurdkombkode = ele.Element(ns + "Vurdkombkode").Value
                };

                studentFagTasks.Add(field);

            }

            // If any request throws, this await rethrows and no option is added; otherwise every
            // task has completed, so Result below returns without blocking.
            await Task.WhenAll(studentFagTasks.Select(t=> t.Task).ToArray());
            
            // Options are added in the order the service listed the registrations, not in the
            // order the lookups finished.
            foreach (var studentFagTask in studentFagTasks)
            {
                XDocument stpxDoc = studentFagTask.Task.Result;
                var emne = stpxDoc.Root.Element(ns + "Emne");

                // break rather than continue: options already added for earlier subjects stay, the
                // error is registered once, and later subjects are not added.
                if (emne == null)
                {
                    RegisterValidationError(context, EmneNotFound);
                    break;
                }
                
                // Example: the name Matematikk 1 with the code EKS gives the caption "Matematikk 1
                // EKS", while the stored value is the subject code; a missing Emnenavn_Bokmal
                // throws.
                var emneNavn = emne.Element(ns + "Emnenavn_Bokmal").Value + " " + studentFagTask.Vurdkombkode;
                Log.Debug($"Caption: {emneNavn} Value: {studentFagTask.Kode}");
                AddOutputOption(PrefillOutput.EksamensEmner, emneNavn, studentFagTask.Kode, context);
            }

        }


        /// <summary>
        /// Pairs a pending Emne request with the registration fields that are needed once it
        /// completes.
        /// </summary>
        private class StudentFagTask
        {
            public string Kode { get; set; }
            public Task<XDocument> Task { get; set; }
            public string Vurdkombkode { get; set; }
        }

        /// <summary>
        /// Designer-facing view whose properties read and write straight through to the prefill
        /// instance, so an edit changes the prefill's own properties.
        /// </summary>
        public class PropertyGridObject : PropertyGridObjectBase<FsMeldtTilEksamenPrefill>
        {
            [Category("Feilmelding")]
            [Description("Studenten er ikke meldt opp til eksamener.")]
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
                // The as cast turns any value that is not an IInput into null instead of throwing.
                set { PrefillIntegration.InputField = value as IInput; }
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<PrefillOutput>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<PrefillOutput>> OutputFields
            {
                // Hands out the prefill's own list, so editing it in place changes the mapping;
                // the setter replaces the list outright.
                get { return PrefillIntegration.OutputFields; }
                set { PrefillIntegration.OutputFields = value; }
            }



        }

    }
}
