/*
 * Integer X and Y pair with an implicit conversion from a string of the form "x,y".
 */
using System;
using System.Xml.Serialization;
using eDocument.Core.JsonSerializer;
using Newtonsoft.Json.Linq;
using eDocument.DOM;

namespace eDocument.Controls
{
    public struct Position
    {
        public int X;
        public int Y;

        public static implicit operator Position(string position)
        {
            if (position == null)
                throw new ArgumentNullException("position");
            // Accepts digits, a comma, at most one whitespace character, then digits. "10,20" and
            // "10, 20" both give X=10 and Y=20, while "10 ,20" or "-1,5" are rejected with
            // ArgumentException. Numbers beyond the int range pass the pattern but make
            // Convert.ToInt32 throw OverflowException.
            if (!System.Text.RegularExpressions.Regex.IsMatch(position, @"^\d+,\s?\d+$"))
                throw new ArgumentException("Invalid position string: " + position);
            string[] xy = position.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return new Position
            {
                X = Convert.ToInt32(xy[0]),
                Y = Convert.ToInt32(xy[1])
            };
        }
    }
}
