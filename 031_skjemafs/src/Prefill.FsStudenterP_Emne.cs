/*
 * Collects the students registered on a subject code in the current term and adds them as
 * caption/value options to one output. Trigger posts an Undervisningsmelding select request for
 * the code, season and year, then starts one Person request per returned row without awaiting each
 * one. It waits for all of them together and then adds an option for each answer in the original
 * row order. Each pending request stays paired with its joined birth date and person number in
 * StudentPåEmneTask, so each option value matches the row that produced it. The nested
 * PropertyGridObject forwards the input field and the output mapping to the designer.
 */
using System;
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
    [CustomField("FS Studenter på emne", typeof(FsStudenterPåEmnePrefill.PropertyGridObject))]
    public class FsStudenterPåEmnePrefill : FsPrefill<FsStudenterPåEmnePrefill.PrefillOutput>
    {
        /// <summary>
        /// Logging here is one debug line for each option added.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger<FsStudenterPåEmnePrefill>();

        public enum PrefillOutput
        {
            Students = 1,
        }
        
        /// <summary>
        /// The Person answer is not read for the number, so the combined number from the source row
        /// is kept beside the task.
        /// </summary>
        private class StudentPåEmneTask
        {
            public Task<XDocument> Task;
            public string Fnr;
        }
        
        /// <summary>
        /// This message is registered when the term query returns no Undervisningsmelding rows.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string StudentFagNotFoundMessage { get; set; }
        
        /// <summary>
        /// This message is registered when a Person answer has no Person element.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string StudieprogramNotFoundMessage { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            var emne = GetInputValue(context);
            if (string.IsNullOrWhiteSpace(emne)) return;

            // The term comes from the server's local clock, so months 1 to 6 give "VÅR" and 7 to
            // 12 give "HØST". A run in June asks for VÅR of the current year, and a run in July
            // asks for HØST.
            var year = DateTime.Now.ToString("yyyy");
            var season = DateTime.Now.Month <= 6 ? "VÅR" : "HØST";
            
            var xmlQuery = new XDocument(
                new XElement(ns + "doSelectRequest",
                    new XElement(ns + "Undervisningsmelding",
                        new XElement(ns + "Emnekode", emne),
                        new XElement(ns + "Terminkode", season),
                        new XElement(ns + "Arstall", year))));

            var xDoc = await Post(xmlQuery, context);
            var studenterPåEmne = xDoc.Root.Elements(ns + "Undervisningsmelding");
            if (!studenterPåEmne.Any())
            {
                RegisterValidationError(context, StudentFagNotFoundMessage);
                return;
            }
            
            var studentPåEmneTasks = new System.Collections.Generic.List<StudentPåEmneTask>();
            foreach (var ele in studenterPåEmne)
            {
                // Both parts go into the Person request unchanged and are concatenated without
                // padding to form the option value.
                var fodselNr = ele.Element(ns + "Fodselsdato").Value;
                var PersonNr = ele.Element(ns + "Personnr").Value;
                var fnr = fodselNr+PersonNr;
                
                xmlQuery = new XDocument(
                    new XElement(ns + "doSelectRequest",
                        new XElement(ns + "Person",
                            new XElement(ns + "Fodselsdato", fodselNr),
                            new XElement(ns + "Personnr",  PersonNr))));
                
                // The task is not awaited here, so all Person requests run at the same time while
                // the loop only collects them.
                var task = Post(xmlQuery, context);
                
                studentPåEmneTasks.Add(new StudentPåEmneTask
                {
                    Fnr = fnr, Task = task
                });
            }
            
            // This waits for every request. If any of them faults, the await throws and no option
            // is added, because options are only added after this point.
            await Task.WhenAll(studentPåEmneTasks.Select(t => t.Task).ToArray());

            foreach (var studentPåEmneTask in studentPåEmneTasks)
            {
                // Result does not block here, because WhenAll has already completed every task.
                var stpxDoc = studentPåEmneTask.Task.Result;

                var studentPåEmne = stpxDoc.Root.Element(ns + "Person");
                if (studentPåEmne == null)
                {
                    RegisterValidationError(context, StudieprogramNotFoundMessage);
                    // break ends the loop, so options already added for earlier rows stay and the
                    // remaining rows are skipped.
                    break;
                }
                
                // The caption is the first name, one space, then the last name.
                var navn = studentPåEmne.Element(ns + "Fornavn").Value + " " + studentPåEmne.Element(ns + "Etternavn").Value;
                
                Log.Debug("Caption: " + navn + " Value: " + studentPåEmneTask.Fnr);
                // The option shows the name as its caption and carries the combined number as its
                // value.
                AddOutputOption(PrefillOutput.Students, navn, studentPåEmneTask.Fnr, context);
            }
        }
        
        /// <summary>
        /// Like the other prefill's grid object, this class holds no state and forwards both
        /// properties to PrefillIntegration; the as cast turns a value that is not an IInput into
        /// null.
        /// </summary>
        public class PropertyGridObject : PropertyGridObjectBase<FsStudenterPåEmnePrefill>
        {
            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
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
