/*
 * Runs the population-register prefills against a register that answers from fixed test data, then
 * reads the filled fields back from the model. Each test builds a form with FormBuilder and binds
 * the prefill's input and outputs through Prefill.Using. It then sets the input value in a
 * CoreModel and triggers the prefill with the Register object as dependency container. The first
 * two tests call Trigger directly. The third saves the form to designer JSON, reads it back and
 * runs it through ExecutionRunner, so the prefill is found the way a loaded form finds it.
 */
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.DOM;
using eDocument.Integration.Dsf;
using eDocument.Integration.Dsf.Freg;
using eDocument.Integration.Dsf.Model;
using Xunit;
using Assert = Xunit.Assert;
using Result = eDocument.Integration.Dsf.Model.Result;

namespace eDocument.Tests.Integrations
{
    public class DsfPrefillTests
    {
        // The population register as the server registers it, answering from what the test gives.
        private sealed class Register : IFregService, IResolver
        {
            /// <summary>
            /// The same Result answers every call, whichever of the two lookups the prefill makes.
            /// </summary>
            public Result Answer;
            /// <summary>
            /// Holds the number from the last call, so a test can check what the prefill sent after
            /// any reformatting.
            /// </summary>
            public string AskedFor;
            public int AskedMaxAge;

            public Task<Result> HentDetaljer(string fødselsnr, bool inkluderEktefelle, IConsumer consumer)
            {
                AskedFor = fødselsnr;
                return Task.FromResult(Answer);
            }

            public Task<Result> HentBarn(string fødselsnr, bool fellesBarnMedEktefelle, int maksAlder, IConsumer consumer)
            {
                AskedFor = fødselsnr;
                AskedMaxAge = maksAlder;
                return Task.FromResult(Answer);
            }

            /// <summary>
            /// Serves as its own dependency container: asking for IFregService or IResolver returns
            /// this object, and any other type gives null.
            /// </summary>
            public T Resolve<T>() where T : class => this as T;
        }

        // The person prefill puts each detail in the field chosen for it; the marital status output
        // 2-or-6 reads the status code.
        [Fact]
        public async Task Person_details_fill_the_chosen_fields()
        {
            TextBox ssn, surname, postalCode, married;
            new FormBuilder().Form().Page().Field(out ssn).Field(out surname).Field(out postalCode).Field(out married);
            var prefill = new DsfPrefill();
            Prefill.Using(prefill).Input(ssn)
                .Output(Output.Etternavn, surname).Output(Output.Postnr, postalCode).Output(Output.SivilstandKode2Eller6, married);
            // The number is given with a space, and the assertion on AskedFor shows the prefill
            // asks without it: "010190 12345" becomes "01019012345".
            CoreModel model = new ModelBuilder().SetValue(ssn, "010190 12345");
            var register = new Register { Answer = new Result { Etternavn = "Nordmann", Postnr = "0150", SivilstandKode = "6" } };

            // Setting DependencyContainer is what routes the prefill's register call to the
            // Register object.
            await prefill.Trigger(new PrefillIntegrationContext(model) { DependencyContainer = register });

            Assert.Equal("01019012345", register.AskedFor);
            Assert.Equal("Nordmann", surname.GetStringValue(model, null));
            Assert.Equal("0150", postalCode.GetStringValue(model, null));
            // Status code "6" comes out as the text "Ja" through the SivilstandKode2Eller6 output.
            Assert.Equal("Ja", married.GetStringValue(model, null));
        }

        // The children prefill adds one row a child to the table chosen as Barn.
        [Fact]
        public async Task Children_fill_one_row_each()
        {
            TextBox ssn;
            DataGrid children;
            TextBox firstName, childSsn;
            new FormBuilder().Form().Page().Field(out ssn).DataGrid(out children).Column(out firstName).Column(out childSsn);
            var prefill = new DsfBarnPrefill { MaksAlder = 16 };
            Prefill.Using(prefill).Input(ssn)
                .Output(BarnOutput.Barn, children).Output(BarnOutput.Fornavn, firstName).Output(BarnOutput.BarnFnr, childSsn);
            CoreModel model = new ModelBuilder().SetValue(ssn, "01019012345");
            // Relies on a new Result already holding an empty BarneListe to add children to.
            var register = new Register { Answer = new Result() };
            register.Answer.BarneListe.Add(new Barn { Fornavn = "Kari", BarnFnr = "01011512345" });
            register.Answer.BarneListe.Add(new Barn { Fornavn = "Ola", BarnFnr = "01011812345" });

            await prefill.Trigger(new PrefillIntegrationContext(model) { DependencyContainer = register });

            // MaksAlder set on the prefill must reach HentBarn unchanged as maksAlder.
            Assert.Equal(16, register.AskedMaxAge);
            // Written out in full because Assert names Xunit.Assert in this file. Each Row call
            // gives the column values in the order the columns were added.
            eDocument.Core.Fluent.Assert.Using(model)
                .That(children).ContainsRows(2)
                .That(children).Row("Kari", "01011512345").Row("Ola", "01011812345");
        }

        // A designer-saved form whose prefill still names an output field since removed from the
        // page runs as the engine runs it: that output is left out and the others are filled.
        [Fact]
        public async Task A_removed_output_field_leaves_the_other_outputs_filled()
        {
            priroRo form;
            TextBox ssn, surname, removed;
            var prefill = new DsfPrefill();
            // Field(prefill) places the prefill on the page, so it is part of what gets
            // serialized.
            new FormBuilder().Form(out form).Page().Field(out ssn).Field(out surname).Field(out removed).Field(prefill);
            Prefill.Using(prefill).Input(ssn).Output(Output.Etternavn, surname).Output(Output.Postnr, removed);
            ((Section)removed.Parent).RemoveField(removed);
            string[] errors;
            // Designer serialization and back gives a new object graph. The errors array is not
            // checked.
            priroRo saved = priroRo.JsonDeserialize(form.JsonSerialize(JsonSerializeContext.Designer), out errors);
            // Fields are looked up by Id in the saved form, since the objects built above are not
            // part of it.
            CoreModel model = new ModelBuilder().SetValue(saved.GetFieldWithId(ssn.Id), "01019012345");
            var register = new Register { Answer = new Result { Etternavn = "Nordmann", Postnr = "0150" } };

            // ExecutionRunner finds and runs the prefill itself. The register is again handed over
            // as dependency container.
            var run = await ExecutionRunner.Run(saved, model, new ExecutionContext { DependencyContainer = register, SecurityLevel = 4 });

            Assert.True(run.IsSuccess);
            // Only the output that still has a field is checked. Postnr had nowhere to go.
            Assert.Equal("Nordmann", ((TextBox)saved.GetFieldWithId(surname.Id)).GetStringValue(model, null));
        }
    }
}
