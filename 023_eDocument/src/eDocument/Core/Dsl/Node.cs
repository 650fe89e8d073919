/*
 * An AST node for the DSL parser that holds a name and an optional caption; the caption falls back
 * to the name when it is unset or empty.
 */
using Irony.Ast;
using Irony.Parsing;

namespace eDocument.Core.Dsl
{
    internal class Node : AstNode
    {
        private string _caption;

        public string Name { get; set; }

        public string Caption
        {
            get { return !string.IsNullOrEmpty(_caption) ? _caption : Name; }
            set
            {
                // The setter drops the first and last character, so a value "Total" that includes
                // its quotes is stored as Total.
                if (value != null)
                    value = value.Substring(1, value.Length - 2);

                _caption = value;
            }
        }

        public Node()
        {
        }
    }
}
