/*
 * Creates form Field controls from either a type name or a Type.
 */
using System;
using eDocument.Controls;

namespace eDocument.Core.Dsl
{
    public interface IFieldFactory
    {
        eDocument.Controls.Field Create(string type);
        eDocument.Controls.Field Create(Type type);
    }
}
