/*
 * Runs every NUnit test of the assembly holding ExampleValidator as an xUnit theory: NUnitTests
 * yields one case per [Test] method in each [TestFixture] type, and the theory finds and calls it
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using eDocument.Examples.Validation;
using Xunit;

namespace eDocument.Tests.Examples
{
    public class ExampleTests
    {
        // The SDK examples carry their own NUnit tests; each runs here as NUnit would: a new fixture, its
        // [SetUp], then the [Test] method, awaited when it is async.
        public static IEnumerable<object[]> NUnitTests()
        {
            return typeof(ExampleValidator).Assembly.GetTypes()
                .Where(t => t.IsDefined(typeof(NUnit.Framework.TestFixtureAttribute), true))
                .SelectMany(t => t.GetMethods().Where(m => m.IsDefined(typeof(NUnit.Framework.TestAttribute), true)))
                .Select(m => new object[] { m.DeclaringType.FullName, m.Name });
        }

        [Theory]
        [MemberData(nameof(NUnitTests))]
        public async Task Example_test_passes(string fixture, string test)
        {
            Type type = typeof(ExampleValidator).Assembly.GetType(fixture);
            object instance = Activator.CreateInstance(type);
            // Every public method marked [SetUp], inherited ones included, runs before the test.
            foreach (MethodInfo setUp in type.GetMethods().Where(m => m.IsDefined(typeof(NUnit.Framework.SetUpAttribute), true)))
                setUp.Invoke(instance, null);
            try
            {
                // An async test returns a Task that is awaited so its failure surfaces here; a
                // void test returns null and is done.
                if (type.GetMethod(test).Invoke(instance, null) is Task task) await task;
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the test's own exception with its stack, so xUnit reports the assertion
                // failure rather than TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
