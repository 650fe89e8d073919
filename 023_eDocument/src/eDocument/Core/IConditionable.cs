using System.Linq;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Model.Common;
using eDocument.DOM;


namespace eDocument.Core
{
	/// <summary>
	/// Represents a control that has readable state based on rules.
	/// </summary>
	public interface IConditionable : ICaptionable
	{
		/// <summary>
		/// Evaluates whether or not this control is visible based on the rules that determines visiblity, and the form data from the underlying model.
		/// </summary>
		bool EvaluateVisible(ICoreModel model, IFieldIdentificator containerIdentificator = null, bool checkIsHiddenProperty = true, bool checkParentVisible = true);
	}
}
