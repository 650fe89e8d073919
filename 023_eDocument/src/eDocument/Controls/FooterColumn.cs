/*
 * Links a column of a grid row template to an output field, and builds a calculation that adds
 * that column's values across every row instance of the grid. The result is written to the output
 * field. Clone copies both parts and attaches the copied column to a new parent template.
 */
using System;
using System.Data;
using System.Web;
using System.Xml.Schema;
using eDocument.Controls.Calculation;
using eDocument.Core.Model;

namespace eDocument.Controls
{
	[Serializable]
    public class FooterColumn
    {
        private RowColumn rowColumn;
        private Field field;

        public RowColumn RowColumn { get => rowColumn; set => rowColumn = value; }
        public Field Field { get => field; set => field = value; }

        public FooterColumn Clone(RowTemplate parent)
        {
            FooterColumn copy = new FooterColumn();

            // Both rowColumn and field must be non-null here. The column is re-parented to the
            // given template.
            copy.rowColumn = rowColumn.Clone(parent);
            copy.field = this.field.Clone();

            return copy;
        }

        public Calculation.Calculation GetCalculation(ICoreModel model, IFieldIdentificator container)
        {
            Calculation.Calculation calculation = new Calculation.Calculation();
            // This walks RowColumn, then ParentRowTemplate, then ParentDataGrid, so all three must
            // be set before calling.
            calculation.Parent = this.RowColumn.ParentRowTemplate.ParentDataGrid.Parent;
            calculation.CalculationUnits = new System.Collections.ArrayList();

            #region Calculation append Rows
            if(model!=null)
            {
                RowInstance[] rowInstances = RowColumn.ParentRowTemplate.ParentDataGrid.GetRowInstances(model, container, true);

                // Each row adds a Number bound to the column's field for that row's instance ID,
                // then a plus sign. For example, three rows give N1 + N2 + N3 + (six units), and
                // removing the trailing operator leaves five. With no rows the list stays empty.
                foreach (RowInstance row in rowInstances)
                {
                    calculation.CalculationUnits.Add(new Number(RowColumn.Field as IInput, new FieldIdentificator(row.RowInstanceID)));
                    calculation.CalculationUnits.Add(new AdditionOperator());
                }

                // Remove the last AdditionOperator
                if (calculation.CalculationUnits.Count > 1)
                {
                    calculation.CalculationUnits.RemoveAt(calculation.CalculationUnits.Count - 1);
                }
            }
            #endregion
            
            // The output field is added even when model is null and the calculation has no units.
            calculation.OutputFields.Add(this.Field);

            return calculation;
        }

		public FooterColumn()
		{
		}
	}
}
