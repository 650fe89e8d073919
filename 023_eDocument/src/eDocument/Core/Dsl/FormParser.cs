/*
 * Turns form DSL text into a document by parsing it with an Irony grammar whose form and page
 * keywords come from localized resources. The AST nodes capture names, types and captions. A
 * visitor then replays them into an IFormWriter. Because the visitor acts only on entry to each
 * node, in depth-first order, the writer receives the form first, then each page followed by that
 * page's fields. FormWriter turns those calls into FormBuilder calls and keeps the current form
 * and page contexts as state. Each field therefore attaches to the most recently written page.
 */
using Autofac;
using Antlr4.StringTemplate;
using eDocument.Controls;
using eDocument.Core.Fluent;
using Irony.Ast;
using Irony.Parsing;
using System;
using System.Globalization;
using System.Threading;

namespace eDocument.Core.Dsl
{
    public class FormParser
    {
        /// <summary>
        /// The culture passed here reaches only the writer's field factory. The grammar's keywords
        /// come from the current thread's UI culture, because Parse below uses the parameterless
        /// FormGrammar constructor.
        /// </summary>
        public DOM.priroRo Parse(string text, CultureInfo culture)
        {
            return Parse(text, new FormWriter(culture));
        }

        /// <summary>
        /// A new grammar and parser are built on every call. Any parse error is reported as a
        /// single generic exception, without the parser's messages. On success the root AST node is
        /// visited and the writer's document is returned.
        /// </summary>
        public DOM.priroRo Parse(string text, IFormWriter writer)
        {
            var grammar = new FormGrammar();
            var parser = new Parser(grammar);
            var parseTree = parser.Parse(text);
            if (parser.Context.HasErrors)
            {
                throw new Exception("parse exception");
            }
            // The root is a ProgramNode because the grammar's root non-terminal is declared with
            // that node type and CreateAst is set.
            var program = (ProgramNode)parseTree.Root.AstNode;
            var visitor = new FormVisitor(writer);
            program.AcceptVisitor(visitor);
            return visitor.Form;
        }
    }

    /// <summary>
    /// Forwards every AST node that implements IFormNode to the writer when the node is entered.
    /// Nodes without that interface, such as the pages and fields lists, are skipped silently.
    /// </summary>
    internal class FormVisitor : IAstVisitor
    {
        private readonly IFormWriter _writer;

        public DOM.priroRo Form
        {
            get { return _writer.Form; }
        }

        public FormVisitor(IFormWriter writer)
        {
            _writer = writer;
        }

        public void BeginVisit(AstNode node)
        {
            var formNode = node as IFormNode;
            if (formNode != null)
            {
                formNode.BeginWrite(_writer);
            }
        }

        /// <summary>
        /// Nothing closes a form or page here; the writer moves to a new page simply by replacing
        /// its current page context.
        /// </summary>
        public void EndVisit(AstNode node)
        {
        }
    }


    [LanguageAttribute("Form", "0.1", "A DSL for Form construction")]
    internal class FormGrammar : Grammar
    {
        public FormGrammar()
            : this(Thread.CurrentThread.CurrentUICulture)
        {
        }

        public FormGrammar(CultureInfo culture)
            : base(false)
        {
            LanguageFlags = LanguageFlags.CreateAst;

            // Node types attached to the non-terminals decide which AstNode class Irony creates
            // for each parsed rule.
            var program = new NonTerminal("program",typeof (ProgramNode));
            Root = program;

            var form = new NonTerminal("form", typeof (FormNode));
            program.Rule = form;

            var pages = new NonTerminal("pages");
            var page = new NonTerminal("page", typeof (PageNode));
            var fields = new NonTerminal("fields");
            var field = new NonTerminal("field",typeof (FieldNode));
            var caption = new NonTerminal("captionOptional");

            var identifier = new IdentifierTerminal("identifier");
            var stringLiteral = new StringLiteral("stringLiteral", "\"");

            // The second ToTerm argument fixes the terminal's name as "form" whatever localized
            // keyword text is used. This is why the form's identifier sits at child index 1 in
            // FormNode.Init.
            form.Rule = ToTerm(Terminals.ResourceManager.GetString("form",culture),"form")
                        + identifier + caption + pages;
            // An absent caption leaves the caption node with zero children, which the node Init
            // methods test before reading a caption.
            caption.Rule = Empty | stringLiteral;
            pages.Rule = MakePlusRule(pages, null, page);
            page.Rule = ToTerm(Terminals.ResourceManager.GetString("page",culture),"page")
                        + identifier + caption + fields;
            fields.Rule = MakePlusRule(fields, null, field);
            // The first identifier is the field type passed to the factory and the second is the
            // field name; for example, "text city" has type text and name city.
            field.Rule = identifier + identifier + caption;
        }
    }

    internal interface IFormNode
    {
        void BeginWrite(IFormWriter form);
    }

    /// <summary>
    /// Reads its type, name and optional caption from the field rule's three children by position.
    /// </summary>
    internal class FieldNode : Node, IFormNode
    {
        public string Type;

        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            Type = treeNode.ChildNodes[0].Token.Text;
            Name = treeNode.ChildNodes[1].Token.Text;
            if (treeNode.ChildNodes[2].ChildNodes.Count != 0)
                Caption = treeNode.ChildNodes[2].ChildNodes[0].Token.Text;
            AsString = String.Format("field {0} {1} \"{2}\"", Type, Name, Caption);
        }

        public void BeginWrite(IFormWriter form)
        {
            form.WriteField(Type, Name, Caption);
        }
    }

    internal class ProgramNode : AstNode, IFormNode
    {
        /// <summary>
        /// Adds only the form node as a child, so visiting proceeds straight to the form.
        /// </summary>
        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            AddChild(String.Empty, treeNode.ChildNodes[0]);
        }

        public void BeginWrite(IFormWriter form)
        {
        }
    }

    internal class FormNode : Node, IFormNode
    {
        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            Name = treeNode.ChildNodes[1].Token.Text;
            if (treeNode.ChildNodes[2].ChildNodes.Count != 0)
                Caption = treeNode.ChildNodes[2].ChildNodes[0].Token.Text;
            // Child index 3 is the pages list, and each page is added directly so the visitor
            // reaches pages without an intermediate list node.
            foreach (var node in treeNode.ChildNodes[3].ChildNodes)
            {
                AddChild(String.Empty, node);
            }
            AsString = String.Format("form {0} \"{1}\"", Name, Caption);
        }

        public void BeginWrite(IFormWriter form)
        {
            form.WriteForm(Name, Caption);
        }
    }

    internal class PageNode : Node, IFormNode
    {
        public override void Init(ParsingContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            Name = treeNode.ChildNodes[1].Token.Text;
            if (treeNode.ChildNodes[2].ChildNodes.Count != 0)
                Caption = treeNode.ChildNodes[2].ChildNodes[0].Token.Text;
            // Child index 3 is the fields list of this page.
            foreach (var node in treeNode.ChildNodes[3].ChildNodes)
            {
                AddChild(null, node);
            }
            AsString = String.Format("page {0} \"{1}\"", Name, Caption);
        }

        /// <summary>
        /// WritePage rejects a null caption, so this call depends on Caption holding a value when
        /// the source gave no caption.
        /// </summary>
        public void BeginWrite(IFormWriter form)
        {
            form.WritePage(Name, Caption);
        }
    }

    /// <summary>
    /// Adapts the sequential write calls to FormBuilder. WriteForm must come once, before any page,
    /// and WritePage must come before any field.
    /// </summary>
    public class FormWriter : IFormWriter
    {
        private readonly FormBuilder _builder;
        private readonly IFieldFactory _factory;
        private IFormContext _formContext;
        private IPageContext _pageContext;

        public FormWriter(CultureInfo culture)
        {
            // Models are identified by field name in this mode.
            _builder = new FormBuilder(FormBuilder.ModelIdentifier.FieldName);
            _factory = new FieldFactory(culture);
        }

        internal FormWriter(FormBuilder builder, IFieldFactory factory)
        {
            if (builder == null) throw new ArgumentNullException("builder");
            if (factory == null) throw new ArgumentNullException("factory");
            _builder = builder;
            _factory = factory;
        }

        public DOM.priroRo Form
        {
            get { return _builder.Document; }
        }

        public void WriteForm(String name)
        {
            WriteForm(name, name);
        }

        public void WriteForm(String name, string caption)
        {
            if (name == null) throw new ArgumentNullException("name");
            // A second form on the same writer is refused, because a writer holds one builder
            // document.
            if (_formContext != null) throw new InvalidOperationException("Cannot invoke WriteForm more than once on the same writer.");
            _formContext = _builder.Form(name, caption);
        }

        public void WritePage(String name)
        {
            WritePage(name, name);
        }

        public void WritePage(String name, string caption)
        {
            if (name == null) throw new ArgumentNullException("name");
            if (caption == null) throw new ArgumentNullException("caption");
            if (_formContext == null) throw new InvalidOperationException("Invoke WriteForm first.");
            // Each new page replaces the previous page context, and later fields go to this page.
            _pageContext = _formContext.Page(name, caption);
        }

        public void WriteField(string type, String name)
        {
            WriteField(type, name, name);
        }

        public void WriteField(string type, String name, string caption)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (name == null) throw new ArgumentNullException("name");
            if (_pageContext == null) throw new InvalidOperationException("Invoke WritePage first.");

            // The factory turns the type text into a control. The name becomes its resource key.
            var field = _factory.Create(type);
            field.ResourceKey = name;
            var input = field as InputField;
            // Input fields receive their caption through the page context. Other fields carry the
            // caption on the field itself.
            if (input != null)
                _pageContext.AddFieldInput(name, caption, input);
            else
            {
                field.Caption = caption;
                _pageContext.AddField(field);
            }
        }

        /// <summary>
        /// Unlike the string overload, this one makes no null or ordering checks. It gives input
        /// fields an empty caption, leaves other fields' captions unset, and returns the created
        /// field to the caller.
        /// </summary>
        public Controls.Field WriteField(Type type, String name)
        {
            var field = _factory.Create(type);
            field.ResourceKey = name;
            var input = field as InputField;
            if (input != null)
                _pageContext.AddFieldInput(name, String.Empty, input);
            else
                _pageContext.AddField(field);
            return field;
        }
    }
}
