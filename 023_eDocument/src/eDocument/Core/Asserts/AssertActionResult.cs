/*
 * Asserts with NUnit on an ActionResult's IsSuccess flag, putting the result's Action and Message
 * into the failure text; a null result throws ArgumentNullException before any assertion runs.
 */
using eDocument.Core.Fluent;
using NUnit.Framework;


namespace eDocument.Core.Asserts
{
	public static class AssertActionResult
	{
		public static void IsSuccess(ActionResult result)
		{
		    if (result == null)
		        throw new System.ArgumentNullException("result");
			Assert.IsTrue(result.IsSuccess, "Expected action {0} to be successfull, but was failure with details {1}", result.Action, result.Message);
		}

		public static void IsFailure(ActionResult result)
		{
            if (result == null)
                throw new System.ArgumentNullException("result");
            Assert.IsFalse(result.IsSuccess, "Expected action {0} to be failure, but was success with details {1}", result.Action, result.Message);
		}
	}
}
