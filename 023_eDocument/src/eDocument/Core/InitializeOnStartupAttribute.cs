/*
 * Marks a class with a flag attribute that derived classes do not inherit.
 */
using System;

namespace eDocument.Core
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class InitializeOnStartupAttribute : System.Attribute
    {
    }
}
