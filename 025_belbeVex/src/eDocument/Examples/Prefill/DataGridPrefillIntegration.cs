/*
 * Fills a data grid with generated employee rows. Trigger reads a row count, adds that many rows
 * to the Employee output and sets the name, number and salary cells on each row. The nested
 * PropertyGridObject exposes RowCount, the listened-to input field and the output mapping to the
 * designer's property grid. Each of its setters writes straight through to the integration
 * instance.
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
	[CustomField("DataGridPrefillIntegration", typeof(PropertyGridObject))]
    public class DataGridPrefillIntegration : SingleInputPrefillIntegrationBase<DataGridPrefillIntegration.Output>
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
            // Without a mapped Employee grid there is nowhere to add rows, so the trigger does
            // nothing.
            if (!IsOutputConfigured(Output.Employee))
                return Task.CompletedTask;

			// A configured RowCount takes precedence; otherwise the input field's value is read as
			// an int. A count of zero or less adds no rows.
			var rowcount = RowCount ?? GetInputValue<int>(context);

			for(int i=1; i<= rowcount; i++)
            {
                IRowInstance instance =AddRow(Output.Employee, context);

                // Row i gets "Mr. i", i and i*10000, so row 3 holds "Mr. 3", "3" and "30000".
                SetOutputValue(Output.Name, "Mr. "+i, context, instance);
                SetOutputValue(Output.Number, i.ToString(), context, instance);
                SetOutputValue(Output.Salary, (i*10000).ToString(), context, instance);
                // Called once per row, after that row's three cells have been set.
                instance.SetInitialState(context.Model);
            }

            return Task.CompletedTask;
        }

		public class PropertyGridObject : PropertyGridObjectBase<DataGridPrefillIntegration>
		{
			public int? RowCount
			{
				get => PrefillIntegration.RowCount;
                set => PrefillIntegration.RowCount = value;
			}

			[Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
			public object FieldToListenTo
			{
                get => PrefillIntegration.InputField;
				set => PrefillIntegration.InputField = value as IInput;
			}

			[Editor(typeof(OutputFieldEditor<Output>), typeof(UITypeEditor))]
			public List<PrefillIntegrationOutputField<Output>> OutputFields
			{
				get => PrefillIntegration.OutputFields;
				set => PrefillIntegration.OutputFields = value;
			}
		}
	}
}
