/*
 * Moves through a document's sections step by step. The CanMove and Move methods take the form
 * model, so which sections can be reached may depend on entered data, while MoveTo jumps to a
 * given location without it. Step number and total are also computed against the model.
 * SortDirection lists sort options, including a specific sequence.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.DOM;
using eDocument.Core;
using eDocument.Core.Model;


namespace eDocument.Core
{
	public interface IeDocumentIterator
	{
		priroRo Document { get; }

		IteratorLocation SectionLocation
		{
			get;
			set;
		}
		bool CanMovePrevious(ICoreModel model);
		Section CurrentSection { get; }
		Path CurrentPath { get; }
		bool CanMoveNext(ICoreModel model);
		DOM.Section GetSection(DOM.SectionLocation sectionLocation);
		bool MoveNext(ICoreModel model);
		bool MovePrevious(ICoreModel model);
		void MoveFirst(ICoreModel model);
		void MoveTo(IteratorLocation sectionLocation);

		int GetCurrentStepNumber(ICoreModel model);
		int GetTotalNumberOfSteps(ICoreModel model);
	}
	public enum SortDirection
	{
		NoSort,
		Ascending,
		Descending,
		SpecificSequence
	}
}
