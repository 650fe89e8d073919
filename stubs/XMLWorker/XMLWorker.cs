// Stand-in for iText's XMLWorker (called members only). The pipeline objects carry the CSS and
// the element list; XMLParser.Parse hands the HTML to iTextSharp.LGPLv2.Core's HtmlWorker, which
// turns it into iText elements with the given tag styles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.tool.xml.css;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.pipeline.css;
using iTextSharp.tool.xml.pipeline.end;
using iTextSharp.tool.xml.pipeline.html;

namespace iTextSharp.tool.xml
{
    /// <summary>The elements a parse produced, in document order.</summary>
    public class ElementList : List<IElement>
    {
    }

    public interface IPipeline
    {
    }

    public static class XMLWorkerHelper
    {
        /// <summary>Reads a style sheet: rules of the form "selector { property: value; ... }".</summary>
        public static ICssFile GetCSS(Stream stream)
        {
            string text;
            using (var reader = new StreamReader(stream, Encoding.Default))
                text = reader.ReadToEnd();
            var file = new CssFile();
            foreach (var rule in text.Split('}'))
            {
                var open = rule.IndexOf('{');
                if (open < 0) continue;
                var declarations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var declaration in rule.Substring(open + 1).Split(';'))
                {
                    var colon = declaration.IndexOf(':');
                    if (colon > 0)
                        declarations[declaration.Substring(0, colon).Trim()] = declaration.Substring(colon + 1).Trim();
                }
                foreach (var selector in rule.Substring(0, open).Split(','))
                    if (selector.Trim().Length > 0)
                        file.Rules.Add(new KeyValuePair<string, Dictionary<string, string>>(selector.Trim(), declarations));
            }
            return file;
        }
    }

    public class XMLWorker
    {
        /// <summary>
        /// parseHtml is kept, but Parse never reads it, whereas XMLWorker uses it to read the input
        /// as HTML rather than strict XML.
        /// </summary>
        public XMLWorker(IPipeline pipeline, bool parseHtml)
        {
            Pipeline = pipeline;
            ParseHtml = parseHtml;
        }

        internal IPipeline Pipeline { get; private set; }
        internal bool ParseHtml { get; private set; }
    }
}

namespace iTextSharp.tool.xml.parser
{
    public class XMLParser
    {
        private readonly XMLWorker _worker;

        public XMLParser(XMLWorker worker)
        {
            _worker = worker;
        }

        /// <summary>Parses UTF-8 HTML and adds its elements to the end pipeline's element list.</summary>
        public void Parse(Stream stream)
        {
            string html;
            using (var reader = new StreamReader(stream, Encoding.UTF8))
                html = reader.ReadToEnd();
            var css = _worker.Pipeline as CssResolverPipeline;
            var htmlPipeline = (css != null ? css.Next : _worker.Pipeline) as HtmlPipeline;
            var end = htmlPipeline != null ? htmlPipeline.Next as ElementHandlerPipeline : null;
            if (end == null || end.Elements == null)
                throw new InvalidOperationException("The pipeline has no element list to write to.");
            var style = new StyleSheet();
            if (css != null)
                css.Resolver.Apply(style);
            foreach (var element in HtmlWorker.ParseToList(new StringReader(html), style))
                end.Elements.Add(element);
        }
    }
}

namespace iTextSharp.tool.xml.css
{
    public interface ICssFile
    {
    }

    internal class CssFile : ICssFile
    {
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Rules = new List<KeyValuePair<string, Dictionary<string, string>>>();
    }

    public interface ICSSResolver
    {
        void AddCss(ICssFile file);
        void Apply(StyleSheet style);
    }

    /// <summary>Resolves the added style sheets to HtmlWorker's tag and class styles.</summary>
    public class StyleAttrCSSResolver : ICSSResolver
    {
        private readonly List<CssFile> _files = new List<CssFile>();

        public void AddCss(ICssFile file)
        {
            var cssFile = file as CssFile;
            if (cssFile != null) _files.Add(cssFile);
        }

        public void Apply(StyleSheet style)
        {
            foreach (var file in _files)
                foreach (var rule in file.Rules)
                    foreach (var declaration in rule.Value)
                        foreach (var pair in Translate(declaration.Key, declaration.Value))
                        {
                            // Only bare tag names and .class selectors take effect here; a
                            // selector such as "div p" is stored as a tag style under that whole
                            // string, where XMLWorker's resolver matches it against nested
                            // elements.
                            if (rule.Key.StartsWith("."))
                                style.LoadStyle(rule.Key.Substring(1), pair.Key, pair.Value);
                            else
                                style.LoadTagStyle(rule.Key, pair.Key, pair.Value);
                        }
        }

        // "font: 9px arial" becomes HtmlWorker's size and face; other properties pass unchanged.
        private static IEnumerable<KeyValuePair<string, string>> Translate(string property, string value)
        {
            if (!property.Equals("font", StringComparison.OrdinalIgnoreCase))
            {
                yield return new KeyValuePair<string, string>(property.ToLowerInvariant(), value);
                yield break;
            }
            var face = new List<string>();
            foreach (var part in value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Char.IsDigit(part[0]))
                    yield return new KeyValuePair<string, string>("size", part.EndsWith("px") ? part.Substring(0, part.Length - 2) + "pt" : part);
                else
                    face.Add(part);
            }
            if (face.Count > 0)
                yield return new KeyValuePair<string, string>("face", String.Join(" ", face));
        }
    }
}

namespace iTextSharp.tool.xml.html
{
    public interface ITagProcessorFactory
    {
    }

    public static class Tags
    {
        private class HtmlTagProcessorFactory : ITagProcessorFactory
        {
        }

        /// <summary>The HTML tags HtmlWorker knows.</summary>
        public static ITagProcessorFactory GetHtmlTagProcessorFactory()
        {
            // The factory holds no tag processors and Parse never uses it, so the tags handled are
            // those HtmlWorker knows, unlike XMLWorker, where this factory maps each tag to its
            // processor.
            return new HtmlTagProcessorFactory();
        }
    }

    public abstract class CssAppliers
    {
    }

    public class CssAppliersImpl : CssAppliers
    {
        public CssAppliersImpl(FontFactoryImp fontProvider)
        {
            FontProvider = fontProvider;
        }

        public FontFactoryImp FontProvider { get; private set; }
    }
}

namespace iTextSharp.tool.xml.pipeline.html
{
    public class HtmlPipelineContext
    {
        public HtmlPipelineContext(CssAppliers cssAppliers)
        {
            CssAppliers = cssAppliers;
        }

        public CssAppliers CssAppliers { get; private set; }
        public ITagProcessorFactory TagFactory { get; private set; }
        public bool Bookmarks { get; private set; }

        public HtmlPipelineContext SetTagFactory(ITagProcessorFactory factory)
        {
            TagFactory = factory;
            return this;
        }

        /// <summary>
        /// Bookmarks is stored but never read, so no bookmarks are made, whereas XMLWorker's
        /// AutoBookmark(true) creates them from headings.
        /// </summary>
        public HtmlPipelineContext AutoBookmark(bool autoBookmark)
        {
            Bookmarks = autoBookmark;
            return this;
        }
    }

    public class HtmlPipeline : IPipeline
    {
        public HtmlPipeline(HtmlPipelineContext context, IPipeline next)
        {
            Context = context;
            Next = next;
        }

        public HtmlPipelineContext Context { get; private set; }
        public IPipeline Next { get; private set; }
    }
}

namespace iTextSharp.tool.xml.pipeline.css
{
    public class CssResolverPipeline : IPipeline
    {
        public CssResolverPipeline(ICSSResolver resolver, IPipeline next)
        {
            Resolver = resolver;
            Next = next;
        }

        public ICSSResolver Resolver { get; private set; }
        public IPipeline Next { get; private set; }
    }
}

namespace iTextSharp.tool.xml.pipeline.end
{
    public class ElementHandlerPipeline : IPipeline
    {
        public ElementHandlerPipeline(ElementList elements, IPipeline next)
        {
            Elements = elements;
            Next = next;
        }

        public ElementList Elements { get; private set; }
        public IPipeline Next { get; private set; }
    }
}
