// Stand-in for Irony's AST node (called members only): the node a NonTerminal's node type names.
// Irony 1.5.3's AstBuilder creates the nodes bottom-up and calls IAstNodeInit.Init, which hands
// on to the Init(ParsingContext, ParseTreeNode) that the project's nodes override.
using System.Collections.Generic;
using Irony.Parsing;

namespace Irony.Ast
{
    public interface IAstVisitor
    {
        void BeginVisit(AstNode node);
        void EndVisit(AstNode node);
    }

    public class AstNode : IAstNodeInit
    {
        public readonly List<AstNode> ChildNodes = new List<AstNode>();

        public AstNode Parent { get; set; }
        public string Role { get; set; }
        public BnfTerm Term { get; set; }
        public SourceSpan Span { get; set; }

        private string _asString;

        /// <summary>How the node prints; the term's name unless set.</summary>
        public string AsString
        {
            get { return _asString ?? (Term == null ? GetType().Name : Term.Name); }
            set { _asString = value; }
        }

        void IAstNodeInit.Init(AstContext context, ParseTreeNode treeNode)
        {
            Init(null, treeNode);
        }

        public virtual void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            Term = treeNode.Term;
            Span = treeNode.Span;
            treeNode.AstNode = this;
        }

        /// <summary>Adds the AST node built for a parse tree node as a child; a node without one is skipped.</summary>
        public AstNode AddChild(string role, ParseTreeNode childParseNode)
        {
            var child = childParseNode.AstNode as AstNode;
            if (child == null) return null;
            child.Role = role;
            child.Parent = this;
            ChildNodes.Add(child);
            return child;
        }

        /// <summary>Visits this node, then its children depth first.</summary>
        public virtual void AcceptVisitor(IAstVisitor visitor)
        {
            visitor.BeginVisit(this);
            foreach (var child in ChildNodes)
                child.AcceptVisitor(visitor);
            visitor.EndVisit(this);
        }

        public override string ToString()
        {
            return AsString;
        }
    }
}
