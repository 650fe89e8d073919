/*
 * Checks how ItemComparer orders a field relation's integration items by caption, start date, a
 * dependent field's value, or sequence number. Each test gets a fresh HttpContext with an
 * in-process session and an anonymous user, and runs under the nb-NO culture; Dispose clears the
 * context and restores the culture. Item builds an item with one dependent value named "kommune",
 * and Sorted sorts the items with the comparer and returns their captions in the resulting order.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Solnozo.Administrator.Controls.FieldRelation;
using Xunit;

namespace eDocument.Tests.Admin
{
	/// <summary>How the customer administrator orders a field relation's integration items by a column.</summary>
	[Collection("AdminApi")]
	public class FieldRelationSortTests : IDisposable
	{
		/// <summary>
		/// The thread's culture is captured here because the constructor replaces it; Dispose puts
		/// this value back.
		/// </summary>
		private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

		public FieldRelationSortTests()
		{
			// HttpContext.Current is static, so it must be cleared in Dispose. The AdminApi
			// collection keeps these tests from running at the same time as others that set it.
			var context = new HttpContext(new HttpRequest("ShowFieldRelation.aspx", "http://localhost/Solnozo.Administrator/ShowFieldRelation.aspx", ""), new HttpResponse(new StringWriter()));
			SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
				new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			context.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
			HttpContext.Current = context;
			// Under nb-NO, "02.10.2020" is read as day.month.year, so Oslo's start date (2
			// October) comes before bergen's (1 November).
			Thread.CurrentThread.CurrentCulture = new CultureInfo("nb-NO");
		}

		public void Dispose()
		{
			HttpContext.Current = null;
			Thread.CurrentThread.CurrentCulture = _culture;
		}

		/// <summary>
		/// Only the caption identifies an item in the assertions; the sequence, start date and
		/// "kommune" value are the keys the comparer can sort by.
		/// </summary>
		private static IntegrationItem Item(string caption, int sequence, string from, string kommune)
		{
			return new IntegrationItem
			{
				KeyValue = new KeyValue { FieldCaption = caption, Sequence = sequence, StartDate = from },
				DependentValue = new[] { new DependentValue { FieldName = "kommune", FieldValue = kommune } }
			};
		}

		/// <summary>
		/// ArrayList.Sort takes the comparer as a non-generic IComparer. The captions come back in
		/// sorted order for the assertions.
		/// </summary>
		private static string[] Sorted(string column, bool ascending, params IntegrationItem[] items)
		{
			var list = new ArrayList(items);
			list.Sort(new ItemComparer { SortColumn = column, Ascending = ascending });
			return list.Cast<IntegrationItem>().Select(item => item.KeyValue.FieldCaption).ToArray();
		}

		[Fact]
		public void Sorts_by_caption_dates_and_dependent_values_and_by_number_in_sequence_mode()
		{
			var oslo = Item("Oslo", 10, "02.10.2020", "0301");
			var bergen = Item("bergen", 9, "01.11.2020", "4601");
			var alta = Item("Alta", 2, "", "5601");

			// Captions compare without case; descending turns the order round.
			Assert.Equal(new[] { "Alta", "bergen", "Oslo" }, Sorted("keyfieldcaption", true, oslo, bergen, alta));
			Assert.Equal(new[] { "Oslo", "bergen", "Alta" }, Sorted("keyfieldcaption", false, oslo, bergen, alta));

			// Start dates compare as dates of the current culture (2 October before 1 November);
			// an empty date comes first.
			Assert.Equal(new[] { "Alta", "Oslo", "bergen" }, Sorted("___from", true, oslo, bergen, alta));
			// Descending reverses the date order, so the empty date of Alta moves to the end.
			Assert.Equal(new[] { "bergen", "Oslo", "Alta" }, Sorted("___from", false, oslo, bergen, alta));

			// Any other column is a dependent field's value.
			Assert.Equal(new[] { "Oslo", "bergen", "Alta" }, Sorted("kommune", true, oslo, bergen, alta));

			// In sequence mode the sequence numbers compare as numbers, whatever the direction.
			Solnozo.Administrator.SessionData.UseSpecificSortSequence = true;
			// With sequences Alta 2, bergen 9 and Oslo 10, the result is ascending even though
			// descending was asked for. Comparing as text would have put "10" before "2".
			Assert.Equal(new[] { "Alta", "bergen", "Oslo" }, Sorted("sequence", false, oslo, bergen, alta));
		}
	}
}
