/*
 * Extension methods that give CoreModel and AssertBuilder an Assert entry point into the fluent
 * asserters. The CoreModel overloads start a new chain with Fluent.Assert.Using(model), and the
 * AssertBuilder overloads continue an existing chain through its That. The typed overloads fix the
 * asserter's value type by control: TextBox gives string, NumberBox gives int, CurrencyBox gives
 * double and DateBox gives DateTime. Grids, priroRo forms and options each get their own asserter.
 */
using eDocument.Controls;
using eDocument.DOM;

using eDocument.Core.Model;
using static eDocument.Core.Fluent.Assert;

namespace eDocument.Core.Asserts {

	public static class ModelAssertExtensions {

		/// <summary>
		/// The generic form accepts any IInputOfType&lt;T&gt;, and params lets several inputs of
		/// one value type be checked together.
		/// </summary>
		public static ValueAsserter<T> Assert<T>(this CoreModel model, params IInputOfType<T>[] input) {
			return Fluent.Assert.Using(model).That<T>(input);
		}

		/// <summary>
		/// Fixes the value type from the control type, so callers need not supply T.
		/// </summary>
		public static ValueAsserter<string> Assert(this CoreModel model, params TextBox[] input) {
			return Fluent.Assert.Using(model).That(input);
		}

		public static ValueAsserter<int> Assert(this CoreModel model, params NumberBox[] input) {
			return Fluent.Assert.Using(model).That(input);
		}

		public static ValueAsserter<double> Assert(this CoreModel model, params CurrencyBox[] input) {
			return Fluent.Assert.Using(model).That(input);
		}

		public static ValueAsserter<System.DateTime> Assert(this CoreModel model, params DateBox[] input) {
			return Fluent.Assert.Using(model).That(input);
		}

		public static DataGridAsserter Assert(this CoreModel model, IRowContainer grid) {
			return Fluent.Assert.Using(model).That(grid);
		}

		public static DocumentAsserter Assert(this CoreModel model, priroRo form) {
			return Fluent.Assert.Using(model).That(form);
		}

		public static OptionAsserter Assert(this CoreModel model, params FieldOption[] option) {
			return Fluent.Assert.Using(model).That(option);
		}


		/// <summary>
		/// Uses the same mappings as above, but the chain continues on the given builder instead of
		/// starting from a model.
		/// </summary>
		public static ValueAsserter<T> Assert<T>(this AssertBuilder assertBuilder, params IInputOfType<T>[] input) {
			return assertBuilder.That(input);
		}

		public static ValueAsserter<string> Assert(this AssertBuilder assertBuilder, params TextBox[] input) {
			return assertBuilder.That(input);
		}

		public static ValueAsserter<int> Assert(this AssertBuilder assertBuilder, params NumberBox[] input) {
			return assertBuilder.That(input);
		}

		public static ValueAsserter<double> Assert(this AssertBuilder assertBuilder, params CurrencyBox[] input) {
			return assertBuilder.That(input);
		}

		public static ValueAsserter<System.DateTime> Assert(this AssertBuilder assertBuilder, params DateBox[] input) {
			return assertBuilder.That(input);
		}

		public static DataGridAsserter Assert(this AssertBuilder assertBuilder, IRowContainer grid) {
			return assertBuilder.That(grid);
		}

		public static DocumentAsserter Assert(this AssertBuilder assertBuilder, priroRo form) {
			return assertBuilder.That(form);
		}

		public static OptionAsserter Assert(this AssertBuilder assertBuilder, params FieldOption[] option) {
			return assertBuilder.That(option);
		}
	}
}
