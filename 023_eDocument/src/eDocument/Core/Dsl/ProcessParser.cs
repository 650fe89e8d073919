/*
 * Parses process DSL text into a Process through an Irony grammar and a visitor that replays the
 * AST into an IProcessWriter. A source may start with an optional "process name" declaration,
 * followed by either one bare action or a series of "do" actions. Each action can take an optional
 * parenthesized item list and any number of name/value properties. ProcessNode flattens both
 * action shapes into its children. The pre-order visit then calls WriteProcess, then for each
 * action WriteAction, its items and its properties, in source order.
 */
using System;
using eDocument.Core.Fluent;
using Irony.Ast;
using Irony.Parsing;
using System.Text;

namespace eDocument.Core.Dsl
{
    public class ProcessParser
    {
        /// <summary>
        /// The same writer instance serves every Parse call on this parser, and Parse returns its
        /// Process.
        /// </summary>
        private readonly IProcessWriter _writer;

        public ProcessParser(IProcessWriter writer)
        {
            _writer = writer;
        }

        public ProcessParser()
        {
            _writer = new ProcessWriter();
        }



        public Process Parse(string text)
        {
            var parser = new Parser(new ProcessGrammar());
            var root = parser.Parse(text);
            var tree = parser.Context.CurrentParseTree;

            // All error-level messages are collected with their locations into one exception.
            // Warnings and informational messages do not stop the parse.
            var errors = new StringBuilder();
            foreach (var msg in tree.ParserMessages)
            {
                if (msg.Level == Irony.ErrorLevel.Error)
                {
                    errors.AppendLine(String.Format("{0}: {1}", msg.Location, msg.Message));
                }
            }

            if (errors.Length > 0)
                throw new ApplicationException(errors.ToString());

            var program = (ProcessNode)root.Root.AstNode;

            var visitor = new ProcessVisitor(_writer);
            program.AcceptVisitor(visitor);
            return _writer.Process;
        }
    }

    [LanguageAttribute("Process", "1.0", "A DSL for Process construction")]
    internal class ProcessGrammar : Grammar
    {
        public ProcessGrammar()
            : base(false)
        {

            LanguageFlags = LanguageFlags.CreateAst;

            var program = new NonTerminal("process", typeof(ProcessNode));
            Root = program;

            var processDeclarationOptional = new NonTerminal("processDeclarationOptional");
            var singleActionOrActionList = new NonTerminal("singleActionOrActionList");
            var actions = new NonTerminal("actions");
            var actionWithoutDoPrefix = new NonTerminal("actionWithoutDoPrefix", typeof(ActionWithoutDoPrefixNode));
            var actionWithDoPrefix = new NonTerminal("actionWithDoPrefix", typeof (ActionWithDoPrefixNode)); 
            var items = new NonTerminal("items");
            var item = new NonTerminal("item", typeof(ItemNode));
            var itemsOptional = new NonTerminal("itemsOptional");
            var properties = new NonTerminal("properties");
            var property = new NonTerminal("property", typeof(PropertyNode));
            var propertyNameValueSeparator = new NonTerminal("propertyNameValueSeparator");

            var identifier = new IdentifierTerminal("identifier");
            // Doubled quotes and line breaks are allowed inside property values.
            var stringLiteral = new StringLiteral("stringLiteral", "\"", StringOptions.AllowsDoubledQuote | StringOptions.AllowsLineBreak);
            var lparen = ToTerm("(", "lparen");
            var rparen = ToTerm(")", "rparen");
            var comma = ToTerm(",", "comma");
            var colon = ToTerm(":", "colon");
            var equals = ToTerm("=", "equals");
            var is1 = ToTerm("is", "is");


            var do1 = ToTerm("do", "do");
            var process = ToTerm("process", "process");

            program.Rule = processDeclarationOptional + singleActionOrActionList;
            processDeclarationOptional.Rule = Empty | (process + identifier);
            singleActionOrActionList.Rule = actionWithoutDoPrefix | actions;
            actionWithoutDoPrefix.Rule = identifier + itemsOptional + properties;
            // The star rule permits the list of "do" actions to be empty.
            actions.Rule = MakeStarRule(actions,null,actionWithDoPrefix);
            actionWithDoPrefix.Rule = do1 + actionWithoutDoPrefix;
            itemsOptional.Rule = Empty | (lparen + items + rparen);
            items.Rule = MakePlusRule(items, comma, item);
            item.Rule = identifier;
            properties.Rule = MakeStarRule(properties,null,property);
            property.Rule = identifier + propertyNameValueSeparator + stringLiteral;
            // The separator may be omitted, so "role \"x\"", "role: \"x\"", "role = \"x\"" and
            // "role is \"x\"" all parse the same.
            propertyNameValueSeparator.Rule = Empty | colon | equals | is1;

            



            // Punctuation is dropped from the tree and the separator node is transient. As a
            // result, a property's children are just its identifier and literal, and an action's
            // item list has no parentheses or commas. The Init methods index children by position
            // on that basis.
            MarkPunctuation(lparen, rparen, comma, colon, equals, is1);
            MarkTransient(propertyNameValueSeparator);

        }
    }

    #region Nodes

    internal class ProcessVisitor : IAstVisitor
    {
        private readonly IProcessWriter _writer;

        public ProcessVisitor(IProcessWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            _writer = writer;
        }

        /// <summary>
        /// Only nodes that implement IProcessNode produce writer calls.
        /// </summary>
        public void BeginVisit(AstNode node)
        {
            var processNode = node as IProcessNode;
            if (processNode != null)
            {
                processNode.Write(_writer);
            }
        }

        public void EndVisit(AstNode node)
        {
        }
    }

    internal class ProcessNode : AstNode, IProcessNode
    {
        string _name;
        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // When the declaration is present, child 0 is the "process" keyword and child 1 is the
            // name.
            if (treeNode.ChildNodes[0].ChildNodes.Count != 0)
                _name = treeNode.ChildNodes[0].ChildNodes[1].Token.Text;
            AsString = String.Format("process: {0}", _name);
            if (treeNode.ChildNodes[1].ChildNodes.Count == 0) return;
            var node = treeNode.ChildNodes[1].ChildNodes[0].AstNode;
            // A single bare action is added as is. Otherwise each "do" entry contributes its last
            // child, the inner ActionWithoutDoPrefixNode, so the "do" keyword and the wrapper node
            // are never visited.
            if (node != null && node.GetType() == typeof (ActionWithoutDoPrefixNode))
            {
                AddChild(String.Empty, treeNode.ChildNodes[1].ChildNodes[0]);
            }
            else
            {
                foreach (var child in treeNode.ChildNodes[1].ChildNodes[0].ChildNodes)
                {
                    AddChild(String.Empty, child.ChildNodes[child.ChildNodes.Count - 1]);
                }
            }


        }

        public void Write(IProcessWriter writer)
        {
            // An undeclared process name produces no WriteProcess call, so the writer first hears
            // of the process through an action.
            if (!String.IsNullOrEmpty(_name))
                writer.WriteProcess(_name);
        }
    }

    /// <summary>
    /// Has no writer behaviour; ProcessNode bypasses it by adding the inner action instead.
    /// </summary>
    internal class ActionWithDoPrefixNode : AstNode
    {
    }

    /// <summary>
    /// Child 0 is the action name, child 1 the optional item list and child 2 the properties. Items
    /// are added before properties, so for do sign (contract) role: "manager", the writer receives
    /// WriteAction(sign), WriteItem(contract) and WriteProperty(role, manager) in that order.
    /// </summary>
    internal class ActionWithoutDoPrefixNode : AstNode, IProcessNode
    {
        string _name;
        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            _name = treeNode.ChildNodes[0].Token.Text;
            AsString = String.Format("action: {0}", _name);

            if (treeNode.ChildNodes[1].ChildNodes.Count > 0)
            {
                // Add children starting at top of items node
                foreach (var child in treeNode.ChildNodes[1].ChildNodes[0].ChildNodes)
                {
                    AddChild(null, child);
                } 
            }
            foreach (var child in treeNode.ChildNodes[2].ChildNodes)
            {
                AddChild(null, child);
            }
        }

        public void Write(IProcessWriter writer)
        {
            writer.WriteAction(_name);
        }

    }

    internal class ItemNode : AstNode, IProcessNode
    {
        string _name;
        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            _name = treeNode.ChildNodes[0].Token.Text;
            AsString = String.Format("item: {0}", _name);
        }

        public void Write(IProcessWriter writer)
        {
            writer.WriteItem(_name);
        }
    }

    internal class PropertyNode : AstNode, IProcessNode
    {
        string _name;
        string _value;

        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            _name = treeNode.ChildNodes[0].Token.Text;
            _value = treeNode.ChildNodes[1].Token.Text;
            // Drops the first and last characters of the literal's text. For example, "\"on\""
            // (four characters) becomes on.
            if (!String.IsNullOrEmpty(_value))
                _value = _value.Substring(1, _value.Length - 2);
            AsString = String.Format("prop: {0}={1}", _name,_value);
        }

        public void Write(IProcessWriter writer)
        {
            writer.WriteProperty(_name, _value);
        }
    }

    #endregion
}
