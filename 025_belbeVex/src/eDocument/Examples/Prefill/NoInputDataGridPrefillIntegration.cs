/*
 * Fills a data grid with generated employee rows without any input field. Trigger returns early if
 * the Employee grid output is not mapped, then picks a row count. It clears the container's
 * current output values and adds numbered rows with a name, number and salary. The property grid
 * object exposes RowCount and the output mapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Integration.Prefill;

namespace eDocument.Examples.Prefill
{
    [Serializable]
    [CustomField("NoInputDataGridPrefillIntegration", typeof(PropertyGridObject))]
    public class NoInputDataGridPrefillIntegration : NoInputPrefillIntegrationBase<NoInputDataGridPrefillIntegration.Output>
    {
        public enum Output
        {
            Employee,
            Name,
            Number,
            Salary
        }

        public int? RowCount { get; set; }

        public override Task Trigger(PrefillIntegrationContext context)
        {
            if (!IsOutputConfigured(Output.Employee))
                return Task.CompletedTask;

            // With no RowCount set, Random.Next(1, 10) yields 1 to 9 rows because its upper bound
            // is exclusive, so each trigger may produce a different count.
            var rowcount = RowCount ?? new Random().Next(1, 10);

            // Runs before the loop, so the clear never removes the rows added below.
            ClearOutputValues(context.ContainerIdentificator, context.Model);

            for (int i = 1; i <= rowcount; i++)
            {
                IRowInstance instance = AddRow(Output.Employee, context);

                SetOutputValue(Output.Name, "Mr. " + i, context, instance);
                SetOutputValue(Output.Number, i.ToString(), context, instance);
                // Row i holds "Mr. i", i and i*10000, so row 5 gets a salary of "50000".
                SetOutputValue(Output.Salary, (i * 10000).ToString(), context, instance);
                // Set per row, after that row's three cells are filled.
                instance.SetInitialState(context.Model);
            }

            return Task.CompletedTask;
        }

        public class PropertyGridObject : PropertyGridObjectBase<NoInputDataGridPrefillIntegration>
        {
            public int? RowCount
            {
                get => PrefillIntegration.RowCount;
                set => PrefillIntegration.RowCount = value;
            }

            [Editor(typeof(OutputFieldEditor<NoInputDataGridPrefillIntegration.Output>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<NoInputDataGridPrefillIntegration.Output>> OutputFields
            {
                get => PrefillIntegration.OutputFields;
                set => PrefillIntegration.OutputFields = value;
            }
        }
    }
}
