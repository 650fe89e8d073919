/*
 * A condition of a field, a LogicalOperator and a compared value; IsConfigured reports readiness.
 */
namespace eDocument.Controls
{
        public interface IConditionInput
        {
            Field ConditionField { get; set; }
            LogicalOperator LogicalOperator { get; set; }
            object ConditionValue { get; set; }
            bool IsConfigured();
        }
}
