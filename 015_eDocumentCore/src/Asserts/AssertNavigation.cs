/*
 * Walks an eDocumentIterator over a model and asserts that it visits exactly the expected sections
 * in order, first forward with MoveNext and then back with MovePrevious. At each page,
 * AssertCanMove checks that CanMovePrevious and CanMoveNext are blocked only at the two ends. The
 * visited sections are recorded in navForward and navBack, and GetTrace renders them with
 * StringTemplate into a trail that is appended to failure messages and logged at debug level once
 * the round trip passes. The iterator is moved by these checks and ends back on the first page.
 */
using NUnit.Framework;
using System.Collections.Generic;

using eDocument.Core.Model;

using System;

using DOMSection = eDocument.DOM.Section;
using eDocument.DOM;
using Antlr4.StringTemplate;

namespace eDocument.Core.Asserts {
	public static class AssertNavigation {

		/// <summary>
		/// Passes a null model, so the main overload substitutes a fresh empty CoreModel.
		/// </summary>
		public static void Is(eDocumentIterator iterator, params DOMSection[] pages) {
			Is(iterator, null, pages);
		}
		/// <summary>
		/// Copies any sequence into an array so that the params overload can index the pages by
		/// position.
		/// </summary>
		public static void Is(eDocumentIterator iterator, CoreModel model, IEnumerable<DOMSection> pages) {
			var sections = new List<DOMSection>();
			foreach (var page in pages)
				sections.Add(page);
			Is(iterator, model, sections.ToArray());
		}

		public static void Is(eDocumentIterator iterator, CoreModel model, params DOMSection[] pages) {
			if (iterator == null) throw new ArgumentNullException("iterator");
			// A null model becomes a new CoreModel, so the iterator always has a model to query.
			if (model == null) model = new CoreModel();

			// Null or empty pages means no page may be reached, so both directions must be blocked
			// from the initial state.
			if (pages == null || pages.Length== 0) {
				Assert.IsFalse(iterator.CanMoveNext(model), "Expected no visible pages, should not be able to move next.");
				Assert.IsFalse(iterator.CanMovePrevious(model), "Expected no visible pages, should not be able to move previous.");
			} else {
				var navForward = new List<DOMSection>(pages.Length);
				// pages.Length is at least one here, so the capacity pages.Length - 1 is never
				// negative.
				var navBack = new List<DOMSection>(pages.Length - 1);

				// Before the first MoveNext the iterator sits before any page, so it may only move
				// forward.
				Assert.IsTrue(iterator.CanMoveNext(model), string.Format("Expected {0} pages. Should be able to move next from initial state.", pages.Length));
				Assert.IsFalse(iterator.CanMovePrevious(model), string.Format("Should never be able to move previous from initial state."));

				iterator.MoveNext(model);
				Assert.AreSame(pages[0], iterator.CurrentSection, "Expected first page: {0}, but was {1}", pages[0], iterator.CurrentSection);
				navForward.Add(iterator.CurrentSection);
				if (pages.Length == 1) {
					Assert.IsFalse(iterator.CanMovePrevious(model), string.Format("Expected one page, should not be able to move previous from {0}{1}.", iterator.CurrentSection, GetTrace(navBack,navForward)));
					Assert.IsFalse(iterator.CanMoveNext(model), string.Format("Expected one page, should not be able to move next from {0}{1}.", iterator.CurrentSection, GetTrace(navBack, navForward)));
				} else {
					AssertCanMove(iterator, model, 0, navBack, navForward, pages);
					// In the forward pass the current index is i - 1 before each move; for
					// example, with three pages the moves go 0 to 1 and then 1 to 2, with the edge
					// checks at indexes 0 and 1.
					for (int i = 1; i < pages.Length; ++i) {
						AssertCanMove(iterator, model, i - 1, navBack, navForward, pages);

						iterator.MoveNext(model);
						Assert.AreSame(pages[i], iterator.CurrentSection, "Expected MoveNext {0} -> {1}, but was {0} -> {2}{3}", pages[i - 1], pages[i], iterator.CurrentSection, GetTrace(navBack, navForward));
						navForward.Add(iterator.CurrentSection);
					}

					// The backward pass starts on the last page; with three pages, i runs 1 and
					// then 0, and the edges are checked at index 2 and then index 1 before each
					// MovePrevious.
					for (int i = pages.Length - 2; i >= 0; --i) {
						AssertCanMove(iterator, model, i + 1, navBack, navForward, pages);

						iterator.MovePrevious(model);
						Assert.AreSame(pages[i], iterator.CurrentSection, "Expected MovePrevious {0} <- {1}, but was {2} <- {1}{3}", pages[i], pages[i + 1], iterator.CurrentSection, GetTrace(navBack, navForward));
						navBack.Add(iterator.CurrentSection);
					}
					// Logs the full forward and backward trail only after the whole round trip has
					// passed.
					Log.DebugFormat(GetTrace(navBack, navForward));

				}
			}
		}
		private static readonly Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(AssertNavigation).FullName);

		/// <summary>
		/// pageIndex is the position the iterator should be on. Previous must be blocked only at
		/// index 0 and next only at the last index; for example, with three pages, index 1 allows
		/// both.
		/// </summary>
		static void AssertCanMove(IeDocumentIterator iterator, ICoreModel model, int pageIndex, ICollection<DOMSection> navBack, ICollection<DOMSection> navForward, params DOMSection[] pages) {
			if (pageIndex == 0)
				Assert.IsFalse(iterator.CanMovePrevious(model), "Expected CanMovePrevious false (no more pages), but was true{0}", GetTrace(navBack, navForward));
			else
				Assert.IsTrue(iterator.CanMovePrevious(model), "Expected CanMovePrevious true: {0} <- {1}{2}", pages[pageIndex - 1], iterator.CurrentSection, GetTrace(navBack, navForward));

			if (pageIndex == pages.Length - 1)
				Assert.IsFalse(iterator.CanMoveNext(model), string.Format("Expected CanMoveNext false (no more pages), but was true"));
			else
				Assert.IsTrue(iterator.CanMoveNext(model), "Expected CanMoveNext true: {0} -> {1}{2}", iterator.CurrentSection, pages[pageIndex + 1], GetTrace(navBack, navForward));
		}

		static string GetTrace(ICollection<DOMSection> navBack, ICollection<DOMSection> navForward) {
			// Joins the forward pages with '->' and, when back pages exist, adds '<-' followed by
			// the back pages joined with '<-'; '$' delimits the expressions. For example, forward
			// A,B,C and back B,A render as A->B->C<-B<-A.
			var template = new Template("$forwardPages; separator=\"->\"$$if(backPages)$<-$endif$$backPages; separator=\"<-\"$", '$', '$');
			template.Add("forwardPages", navForward);
			// backPages is set only when it is non-empty, so the $if(backPages)$ arrow is left out
			// during the forward pass.
			if (navBack != null && navBack.Count > 0)
				template.Add("backPages", navBack);

			return "\nTrace: " + template.Render();
		}
	}
}
