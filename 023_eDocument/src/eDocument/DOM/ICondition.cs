/*
 * A condition reads its inputs and drives its outputs, the conditionable objects whose state
 * depends on it; either side can be removed one item at a time. Evaluate checks it against the
 * form model within a given container identificator, and JsonSerialize writes it with the parent
 * section id and output type. The EvaluateField delegate evaluates one field in the same model and
 * container terms.
 */
using System.Collections.Generic;
using eDocument.Controls;
using eDocument.Core;
using static eDocument.Core.Fluent.Conditionally;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Model.Common;
using Newtonsoft.Json.Linq;
using System.Web.UI;
using Field = eDocument.Controls.Field;

namespace eDocument.DOM
{
	public interface ICondition
	{
		IEnumerable<IConditionInput> ConditionInputs { get; }
		IEnumerable<IConditionable> ConditionOutputs { get; }
		ConditionType ConditionType { get; set; }
		bool Evaluate(ICoreModel model, IFieldIdentificator container);

		void RemoveConditionOutput(IConditionable conditionOutput);
		void RemoveConditionInput(IConditionInput conditionInput);

		JObject JsonSerialize(
			JsonSerializeContext context,
			string parentSectionId,
			string outputType);
	}

	public delegate bool EvaluateField(Field field, ICoreModel model, IFieldIdentificator container);
}
