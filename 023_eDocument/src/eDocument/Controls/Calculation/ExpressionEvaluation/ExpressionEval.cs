/*
 * Parses and computes an arithmetic expression by recursive descent over one string. Sum handles +
 * and -, Product handles * and /, and Unary handles signs and parentheses, calling back into Sum
 * for a bracketed part; Number reads a literal. All of them share the cursor into the text, which
 * EvaluateDouble resets before each run and checks afterwards, so trailing text is rejected.
 */
using System;
using System.Globalization;

namespace eDocument.Controls.Calculation.ExpressionEvaluation
{
    /// <summary>
    /// Evaluates the arithmetic expression a calculation builds: numbers (written in the current
    /// culture, as the calculation units print them, or with a point), + - * /, unary signs and
    /// parentheses, with the usual precedence. A malformed expression throws.
    /// </summary>
    public class ExpressionEval : IExpression
    {
        /// <summary>
        /// The parse state is the text being read and the index of the next unread character.
        /// EvaluateDouble resets both, so one instance can be evaluated again.
        /// </summary>
        private string _text;
        private int _position;

        public ExpressionEval(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; set; }

        public object Evaluate()
        {
            return EvaluateDouble();
        }

        public double EvaluateDouble()
        {
            // A null Expression is read as empty, which then fails in Number with "A number was
            // expected at 0".
            _text = Expression ?? String.Empty;
            _position = 0;
            // Example: for "2 + 3 * 4", Sum takes 2 from Product, accepts '+', and Product returns
            // 3 * 4 = 12, giving 14. For "2 3", parsing stops after 2 and the check below throws
            // Unexpected '3' at 2.
            var result = Sum();
            SkipSpace();
            if (_position != _text.Length)
                throw new FormatException("Unexpected '" + _text[_position] + "' at " + _position + " in expression: " + _text);
            return result;
        }

        private double Sum()
        {
            var result = Product();
            while (true)
            {
                SkipSpace();
                if (Accept('+')) result += Product();
                else if (Accept('-')) result -= Product();
                else return result;
            }
        }

        private double Product()
        {
            var result = Unary();
            while (true)
            {
                SkipSpace();
                // Division uses double arithmetic, so dividing by zero yields infinity or NaN
                // instead of throwing.
                if (Accept('*')) result *= Unary();
                else if (Accept('/')) result /= Unary();
                else return result;
            }
        }

        private double Unary()
        {
            SkipSpace();
            // Signs recurse, so "--2" is 2, and they bind tighter than * and /: in "-2*3", -2 is
            // read first.
            if (Accept('-')) return -Unary();
            if (Accept('+')) return Unary();
            if (Accept('('))
            {
                var result = Sum();
                SkipSpace();
                if (!Accept(')'))
                    throw new FormatException("Missing ')' in expression: " + _text);
                return result;
            }
            return Number();
        }

        private double Number()
        {
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int start = _position;
            while (_position < _text.Length)
            {
                var c = _text[_position];
                // Both '.' and the culture's separator are accepted; with a comma culture, "1,5"
                // becomes "1.5" below and parses as 1.5. A second separator, as in "1.2.3", is
                // still consumed, and Double.Parse then throws a FormatException.
                if (Char.IsDigit(c) || c == '.')
                    _position++;
                else if (String.CompareOrdinal(_text, _position, decimalSeparator, 0, decimalSeparator.Length) == 0)
                    _position += decimalSeparator.Length;
                else if ((c == 'E' || c == 'e') && _position > start)
                {
                    // An exponent marker counts only after some characters of the number, so
                    // "1e-3" is 0.001, while a leading 'e' ends the number at once.
                    _position++;
                    if (_position < _text.Length && (_text[_position] == '+' || _text[_position] == '-'))
                        _position++;
                }
                else
                    break;
            }
            if (start == _position)
                throw new FormatException("A number was expected at " + start + " in expression: " + _text);
            var number = _text.Substring(start, _position - start).Replace(decimalSeparator, ".");
            return Double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private bool Accept(char c)
        {
            if (_position < _text.Length && _text[_position] == c)
            {
                _position++;
                return true;
            }
            return false;
        }

        private void SkipSpace()
        {
            while (_position < _text.Length && Char.IsWhiteSpace(_text[_position]))
                _position++;
        }
    }
}
