/*
 * Checks that an eDocument iterator walks exactly the given sections: forward with MoveNext to the
 * last page, then back with MovePrevious to the first. At each stop it checks that CanMovePrevious
 * and CanMoveNext match the position. The other overloads funnel into the array form. Visited
 * sections go into forward and back lists, which GetTrace renders into failure messages and a
 * final debug line. The iterator is left moved when the checks end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core.Model;
using eDocument.DOM;
using NUnit.Framework;
using Antlr4.StringTemplate;
using log4net;

namespace eDocument.Core.Asserts
{
    public static class AssertNavigation
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AssertNavigation).FullName);

        public static void Is(eDocumentIterator iterator, params Section[] pages)
        {
            Is(iterator, null, pages);
        }

        /// <summary>
        /// Copies the sequence into an array so the params overload can index it.
        /// </summary>
        public static void Is(eDocumentIterator iterator, CoreModel model, IEnumerable<Section> pages)
        {
            List<Section> pagesList = new List<Section>();

            foreach (Section section in pages)
                pagesList.Add(section);

            Is(iterator, model, pagesList.ToArray());
        }

        public static void Is(eDocumentIterator iterator, CoreModel model, params Section[] pages)
        {
            if (iterator == null)
                throw new ArgumentNullException("iterator");

            if (pages == null)
                throw new ArgumentNullException("pages");

            if (pages.Length == 0)
                throw new ArgumentException("You must specify at least one page", "pages");

            // A null model becomes an empty CoreModel, which CanMoveNext, MoveNext and
            // MovePrevious then receive.
            if (model == null)
                model = new CoreModel();

            List<Section> navForward = new List<Section>(pages.Length);
            List<Section> navBack = new List<Section>(pages.Length - 1);

            Section expectedFirstPage = pages[0];
            Section currentSection = iterator.CurrentSection;
            // AreSame compares references, so the iterator must return the very Section objects
            // passed in, not equal copies.
            Assert.AreSame(expectedFirstPage, currentSection, "Expected first page: {0}, but was {1}", pages[0], iterator.CurrentSection);
            navForward.Add(iterator.CurrentSection);

            // A single page is both first and last, so neither direction may be possible.
            if (pages.Length == 1)
            {
                Assert.IsFalse(iterator.CanMovePrevious, String.Format("Expected one page, should not be able to move previous from {0}{1}.", iterator.CurrentSection, GetTrace(navBack, navForward)));
                Assert.IsFalse(iterator.CanMoveNext(model), String.Format("Expected one page, should not be able to move next from {0}{1}.", iterator.CurrentSection, GetTrace(navBack, navForward)));
                return;
            }
            AssertCanMove(iterator, model, 0, navBack, navForward, pages);

            // MovingForward
            for (int i = 1; i < pages.Length; i++)
            {
                // Checks the flags at the page the iterator stands on before it moves; with three
                // pages, i = 1 checks page 0 and i = 2 checks page 1.
                AssertCanMove(iterator, model, i - 1, navBack, navForward, pages);
                var expectedNextSection = pages[i];
                var nextSection = iterator.MoveNext(model);
                Assert.AreSame(expectedNextSection, nextSection, "Expected MoveNext {0} -> {1}, but was {0} -> {2}{3}", pages[i - 1], pages[i], iterator.CurrentSection, GetTrace(navBack, navForward));
                navForward.Add(iterator.CurrentSection);
            }

            // MovingBack
            for (int i = pages.Length - 2; i >= 0; i--)
            {
                // Starts at the last page, index i + 1 = pages.Length - 1, where CanMoveNext must
                // be false; with three pages the loop runs i = 1 then 0 and ends on page 0.
                AssertCanMove(iterator, model, i + 1, navBack, navForward, pages);
                var expectedPreviousSection = pages[i];
                var previousSection = iterator.MovePrevious(model);
                Assert.AreSame(expectedPreviousSection, previousSection, "Expected MovePrevious {0} <- {1}, but was {2} <- {1}{3}", pages[i], pages[i + 1], iterator.CurrentSection, GetTrace(navBack, navForward));
                navBack.Add(iterator.CurrentSection);
            }

            // Logs the whole round trip; for pages A, B, C the trace reads A->B->C<-B<-A.
            Log.DebugFormat(GetTrace(navBack, navForward));
        }

        /// <summary>
        /// Moving previous is expected to be impossible only at index 0, and moving next only at
        /// the last index; every other index must allow both.
        /// </summary>
        private static void AssertCanMove(IeDocumentIterator iterator, ICoreModel model,
            int pageIndex, ICollection<Section> navBack, ICollection<Section> navForward, params Section[] pages)
        {
            if (pageIndex == 0)
                Assert.IsFalse(iterator.CanMovePrevious, "Expected CanMovePrevious false (no more pages), but was true{0}", GetTrace(navBack, navForward));
            else
                Assert.IsTrue(iterator.CanMovePrevious, "Expected CanMovePrevious true: {0} <- {1}{2}", pages[pageIndex - 1], iterator.CurrentSection, GetTrace(navBack, navForward));

            if (pageIndex == pages.Length - 1)
                Assert.IsFalse(iterator.CanMoveNext(model), String.Format("Expected CanMoveNext false (no more pages), but was true"));
            else
                Assert.IsTrue(iterator.CanMoveNext(model), "Expected CanMoveNext true: {0} -> {1}{2}", iterator.CurrentSection, pages[pageIndex + 1], GetTrace(navBack, navForward));
        }

        private static string GetTrace(ICollection<Section> navBack, ICollection<Section> navForward)
        {
            // The template uses $ as its delimiters; forward pages are joined with ->, and the <-
            // joint plus the back pages appear only when backPages is set.
            Template t = new Template("$forwardPages; separator=\"->\"$$if(backPages)$<-$endif$$backPages; separator=\"<-\"$", '$', '$');

            t.Add("forwardPages", navForward);
            // backPages is left unset while the list is empty, so the $if$ drops the joining
            // arrow.
            if (navBack != null && navBack.Count != 0) t.Add("backPages", navBack);
            return "\nTrace: " + t.Render();
        }
    }
}
