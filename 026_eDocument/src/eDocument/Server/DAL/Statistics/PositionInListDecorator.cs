/*
 * Wraps each element of an array together with its index so a StringTemplate can ask whether an
 * element is first or last. The statistics queries use this to put OR between repeated conditions.
 * Rendering a wrapper yields the element's own text through ToString.
 */
namespace eDocument.Server.DAL.Statistics
{
    using System;
    using System.Collections.Generic;

    internal sealed class PositionInListDecorator<T> where T : IEquatable<T>
    {
        private T _inner;
        /// <summary>
        /// The whole source array, shared by every wrapper made in one Convert call. Only its
        /// length is read, by IsLast.
        /// </summary>
        private T[] _array;
        private int _index;

        //-- Properties -------------------------------------------
        // Gets whether the element is the first in the array.
        public bool IsFirst { get { return _index == 0; } }

        // Gets whether the element is the last in the array.
        public bool IsLast { get { return _index == _array.Length - 1; } }

        //-- Constructors -----------------------------------------
        public PositionInListDecorator(T inner, T[] array, int index)
        {
            _inner = inner;
            _array = array;
            _index = index;
        }

        //-- Overrides --------------------------------------------
        public override string ToString()
        {
            return _inner.ToString();
        }

        //-- Public methods
        public static PositionInListDecorator<T>[] Convert(T[] array)
        {
            // Null or empty input yields an empty array. Otherwise wrapper i holds element i and
            // index i, so for three elements only the first reports IsFirst and only the third
            // reports IsLast.
            List<PositionInListDecorator<T>> retVal = new List<PositionInListDecorator<T>>();

            if (array != null && array.Length > 0)
            {
                int index = 0;
                foreach (var item in array)
                {
                    retVal.Add(new PositionInListDecorator<T>(item, array, index++));
                }
            }

            return retVal.ToArray();
        }
    }
}
