// Stand-in for PostSharp's aspect types (called members only). No weaver runs here: an aspect's
// OnEntry is called by the code at the place where PostSharp used to weave it in.
using System;
using System.Reflection;

namespace PostSharp.Aspects
{
    /// <summary>What the woven method does after OnEntry.</summary>
    public enum FlowBehavior
    {
        Default,
        Continue,
        RethrowException,
        Return,
        ThrowException,
        Yield
    }

    /// <summary>The arguments of the method an aspect runs on.</summary>
    public class Arguments
    {
        private readonly object[] _values;

        public Arguments(params object[] values)
        {
            _values = values ?? new object[0];
        }

        public object this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }

        public int Count
        {
            get { return _values.Length; }
        }
    }

    /// <summary>The call an OnMethodBoundaryAspect sees.</summary>
    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments)
        {
            Instance = instance;
            Arguments = arguments;
        }

        public object Instance { get; set; }
        public Arguments Arguments { get; private set; }
        public MethodBase Method { get; set; }
        public object ReturnValue { get; set; }
        public FlowBehavior FlowBehavior { get; set; }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, AllowMultiple = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }
    }
}

namespace PostSharp.Extensibility
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class MulticastAttributeUsageAttribute : Attribute
    {
        public bool PersistMetaData { get; set; }
    }
}

namespace PostSharp.Patterns.Diagnostics
{
    /// <summary>The logging aspect; with AttributeExclude it only marks code as not logged.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class LogAttribute : Attribute
    {
        public bool AttributeExclude { get; set; }
    }
}
