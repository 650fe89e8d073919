/*
 * Wraps NUnit checks on an ActionResult: a null result throws ArgumentNullException, otherwise the
 * IsSuccess flag is asserted, and a failing check reports the result's Action and Message.
 */
using NUnit.Framework;
using eDocument.Core.Fluent;
using System;

namespace eDocument.Core.Asserts {
	public static class AssertActionResult {

		public static void IsSuccess(ActionResult result) {
			if (result == null) throw new ArgumentNullException("result");
			NUnit.Framework.Assert.IsTrue(result.IsSuccess, "Expected action {0} to be successfull, but was failure with details {1}", result.Action, result.Message);
		}

		public static void IsFailure(ActionResult result) {
			if (result == null) throw new ArgumentNullException("result");
			NUnit.Framework.Assert.IsFalse(result.IsSuccess, "Expected action {0} to be failure, but was success with details {1}", result.Action, result.Message);
		}
	}
}
