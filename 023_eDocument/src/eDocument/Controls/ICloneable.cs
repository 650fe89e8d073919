/*
 * Cloning contract that yields a Field rather than System.ICloneable's object.
 */
using System;
using eDocument.Core;

namespace eDocument.Controls
{
        public interface ICloneable
        {
            Field Clone();
        }
}
