// Stand-in for Rhino Mocks: a repository of mocks that records the calls made on them in Record, answers them in
// Playback and, when Playback ends, fails for each recorded call that was not made. A strict mock fails on a call
// that was not recorded; a partial mock runs the class's own code for it. Proxies come from Castle DynamicProxy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;

namespace Rhino.Mocks
{
    public class MockRepository
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        [ThreadStatic] internal static Expectation LastExpectation;

        private readonly List<Expectation> _expectations = new List<Expectation>();
        private bool _replaying;

        public T StrictMock<T>(params object[] argumentsForConstructor) where T : class
        {
            var interceptor = new Interceptor(this, false);
            return typeof(T).IsInterface
                ? (T)Generator.CreateInterfaceProxyWithoutTarget(typeof(T), interceptor)
                : (T)Generator.CreateClassProxy(typeof(T), argumentsForConstructor, interceptor);
        }

        public T PartialMock<T>(params object[] argumentsForConstructor) where T : class
        {
            return (T)Generator.CreateClassProxy(typeof(T), argumentsForConstructor, new Interceptor(this, true));
        }

        public IDisposable Record()
        {
            _replaying = false;
            return new Scope(() => _replaying = true);
        }

        public IDisposable Playback()
        {
            _replaying = true;
            return new Scope(VerifyAll);
        }

        public void VerifyAll()
        {
            var missed = _expectations.Where(e => !e.Met).ToList();
            if (missed.Count > 0)
                throw new ExpectationViolationException("Expected calls not made: " + string.Join(", ", missed));
        }

        private sealed class Scope : IDisposable
        {
            private Action _onDispose;
            public Scope(Action onDispose) { _onDispose = onDispose; }
            public void Dispose()
            {
                var onDispose = _onDispose;
                _onDispose = null;
                onDispose?.Invoke();
            }
        }

        private sealed class Interceptor : IInterceptor
        {
            private readonly MockRepository _repository;
            private readonly bool _partial;

            public Interceptor(MockRepository repository, bool partial)
            {
                _repository = repository;
                _partial = partial;
            }

            public void Intercept(IInvocation invocation)
            {
                if (!_repository._replaying)
                {
                    var expectation = new Expectation(invocation.Proxy, invocation.Method, invocation.Arguments);
                    _repository._expectations.Add(expectation);
                    LastExpectation = expectation;
                    // A recorded call always gets the default of its return type here, whereas
                    // Rhino Mocks throws when a call that returns a value is left without Return
                    // or Throw before the next call or replay.
                    invocation.ReturnValue = DefaultOf(invocation.Method.ReturnType);
                    return;
                }

                var match = _repository._expectations.FirstOrDefault(e => !e.Met && e.Matches(invocation.Proxy, invocation.Method, invocation.Arguments));
                if (match != null)
                {
                    match.Met = true;
                    invocation.ReturnValue = match.ReturnValue ?? DefaultOf(invocation.Method.ReturnType);
                }
                else if (_partial && !invocation.Method.IsAbstract)
                    invocation.Proceed();
                else
                    throw new ExpectationViolationException(Expectation.Describe(invocation.Method, invocation.Arguments) + " was not expected.");
            }

            private static object DefaultOf(Type type)
            {
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }

    internal sealed class Expectation
    {
        private readonly object _mock;
        private readonly MethodInfo _method;
        private readonly object[] _arguments;

        public Expectation(object mock, MethodInfo method, object[] arguments)
        {
            _mock = mock;
            _method = method;
            _arguments = (object[])arguments.Clone();
        }

        public object ReturnValue { get; set; }
        public bool Met { get; set; }

        public bool Matches(object mock, MethodInfo method, object[] arguments)
        {
            return ReferenceEquals(mock, _mock) && method == _method && _arguments.SequenceEqual(arguments);
        }

        public override string ToString() => Describe(_method, _arguments);

        internal static string Describe(MethodInfo method, object[] arguments)
        {
            return method.DeclaringType.Name + "." + method.Name + "(" + string.Join(", ", arguments.Select(a => a ?? "null")) + ")";
        }
    }

    public static class Expect
    {
        /// <summary>The options of the call just recorded, whose value is passed here.</summary>
        public static IMethodOptions<T> Call<T>(T ignored)
        {
            var expectation = MockRepository.LastExpectation ?? throw new InvalidOperationException("No call was recorded on a mock.");
            return new MethodOptions<T>(expectation);
        }
    }

    public interface IMethodOptions<T>
    {
        /// <summary>
        /// Only Return is offered here; Rhino Mocks' method options also give Throw, Repeat,
        /// IgnoreArguments and constraints. So each expectation here matches its exact arguments,
        /// compared with Equals, and is met by one call.
        /// </summary>
        IMethodOptions<T> Return(T objToReturn);
    }

    internal sealed class MethodOptions<T> : IMethodOptions<T>
    {
        private readonly Expectation _expectation;
        public MethodOptions(Expectation expectation) { _expectation = expectation; }

        public IMethodOptions<T> Return(T objToReturn)
        {
            _expectation.ReturnValue = objToReturn;
            return this;
        }
    }

    public class ExpectationViolationException : Exception
    {
        public ExpectationViolationException(string message) : base(message) { }
    }
}
